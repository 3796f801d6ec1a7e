/*
 * Moves the runner and any chasing combine, giant or hordes forward one course tile at a time, and
 * handles per-frame pickups, hits, jumps and step moves. CheckBackgroundLoop watches each actor's
 * newTrack flag. At 1 it runs the matching switch routine and sets the flag to 2, and after one
 * second at 2 it resets the flag to 0, so one tile crossing causes one switch. SwitchLoop slides
 * the four-slot trackCurrent window forward through trackLoopsALL, retires zombies on the tile
 * just left and spawns zombies ahead. It then rebinds waypoints, stepping stones and stopping
 * points from trackCurrent[1], the tile now being run. Route counters wrap at the length of
 * courseData.course.trackRouteTile. The coin, hit and step methods share coinCount, the saved
 * profile and the UI, and move athleteAnimGO with LeanTween.
 */
using UnityEngine;
using System;
using UnityEngine.Advertisements;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;

public partial class SelraRaZombieIsland : MonoBehaviour {

	/// <summary>
	/// Returns true only for the tile ids listed here; callers then load a new WayPointsFollow path
	/// from trackCurrent[1]. Any other id returns false and the previous waypoint list stays in
	/// use, so a new tile with a path must have its id added here.
	/// </summary>
	private bool TrackContainsWaypoint(int index) {		
		if(index == 0 || index == 1 || index == 2 || index == 3 || index == 4 || index == 124 ||
		index == 54 || index == 5 || index == 123 || index == 6 || index == 11 || index == 12 || index == 13 ||
		index == 14 || index == 15 || index == 59 || index == 16 || index == 35 || index == 83 || index == 38 || index == 131 || index == 132 || index == 40 || index == 41 || index == 49 || index == 44 || index == 47 || index == 48 || index == 50  || index == 51 || index == 57 ||
		index == 17 || index == 18 || index == 19 || index == 20 || index == 21 || index == 58 || index == 25 || index == 26 || index == 27 || index == 53 || index == 22 || index == 52 || index == 23 || index == 24 || index == 55 || index == 56 || 
		index == 7 || index == 9 || index == 36 || index == 42 || index == 45 || index == 8 || index == 10 || index == 37 || index == 43 || index == 46 || index == 63 || index == 64 || 
		index == 62 || index == 85 || index == 81 || index == 82 || 
		index == 65 || index == 66 || index == 67 || index == 68 || index == 60 || index == 61 || index == 69 || index == 70 || index == 71 || index == 72 || index == 73 || index == 74 || index == 75 || index == 76 || index == 77 || index == 78 || index == 84 ||
		index == 79 || index == 80 ||
		index == 92 || index == 93 || index == 116 || index == 117 || index == 94 || index == 95 ||
		index == 122 || index == 125 ||
		index == 96 || index == 97 ||
		index == 120 || index == 121 ||
		index == 98 || index == 99 ||
		index == 101 || index == 102 || index == 100 || index == 104 || index == 105 || index == 103 || index == 109 || index == 108 || index == 106 || index == 107 || index == 110 || index == 119 || index == 111 || index == 115 ||
		index == 90 || index == 91 || index == 118) {
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// Advances the giant's own route counters, separate from the player's. Index and num wrap to 0
	/// at the route length: with 20 route tiles, index 19 becomes 20 and then 0.
	/// giantCurrentTrackNum is never wrapped. On a waypoint tile the giant's path is copied from
	/// trackCurrent[1], the player's current slot, and restarts at waypoint 0.
	/// </summary>
	private void GiantSwitchLoop() {
		giantCurrentTrackNum++;
		giantCurrentRaceTrackIndex++;
		giantCurrentRaceTrackNum++;
		if (giantCurrentRaceTrackNum >= courseData.course.trackRouteTile.Length) {
			giantCurrentRaceTrackNum = 0;
		}
		if (giantCurrentRaceTrackIndex >= courseData.course.trackRouteTile.Length) {
			giantCurrentRaceTrackIndex = 0;
		}
		giantCurrentRaceTrackOn = courseData.course.trackRouteTile[giantCurrentRaceTrackIndex];

		if (TrackContainsWaypoint(giantCurrentRaceTrackOn)) {
			GameObject[] newWaypoints = trackCurrent[1].GetComponent<WayPointsFollow>().waypoints;
			giantWayPoint.waypoints = newWaypoints;
			giantWayPoint.currentWp = 0;
		}
	}
	
	/// <summary>
	/// Same steps as GiantSwitchLoop, using the combine's counters and combineWayPoint.
	/// </summary>
	private void CombineSwitchLoop() {
		combineCurrentTrackNum++;
		combineCurrentRaceTrackIndex++;
		combineCurrentRaceTrackNum++;
		if (combineCurrentRaceTrackNum >= courseData.course.trackRouteTile.Length) {
			combineCurrentRaceTrackNum = 0;
		}
		if (combineCurrentRaceTrackIndex >= courseData.course.trackRouteTile.Length) {
			combineCurrentRaceTrackIndex = 0;
		}
		combineCurrentRaceTrackOn = courseData.course.trackRouteTile[combineCurrentRaceTrackIndex];
		
		if (TrackContainsWaypoint(combineCurrentRaceTrackOn)) {
			GameObject[] newWaypoints = trackCurrent[1].GetComponent<WayPointsFollow>().waypoints;
			combineWayPoint.waypoints = newWaypoints;
			combineWayPoint.currentWp = 0;
		}
	}
	
	/// <summary>
	/// Runs once for each tile the player crosses, called from CheckBackgroundLoop. The order
	/// matters: currentRaceTrackNum is only incremented near the end, so every use above that point
	/// sees the value from before this switch.
	/// </summary>
	private void SwitchLoop() {
		// Both the asset unload and the forced garbage collection happen once per tile switch, not
		// every frame.
		Resources.UnloadUnusedAssets();
		System.GC.Collect();
		// After these two lines lastDistanceTravelled equals distanceTravelled, which marks the
		// distance at which the new tile begins.
		uiAmazon.lastDistanceTravelled = uiAmazon.distanceTravelled - uiAmazon.lastDistanceTravelled;
		uiAmazon.lastDistanceTravelled = uiAmazon.distanceTravelled;

		uiAmazon.TileCompleted();
		
		firstTrack = false;
		
		// Clearing fastSneak here keeps the faster sneak step in the SneakAStep methods limited to
		// the tile where it was switched on.
		gameData.fastSneak = false;
		
		// With a giant or hordes, the tile seven places behind is hidden. The check keeps the
		// index non-negative early in a run: at currentRaceTrackNum 5 nothing is hidden.
		if (isUsingGiant || isUsingHoardes) {
			if( (currentRaceTrackNum-7) >= 0 ) {
				trackLoopsALL[currentRaceTrackNum-7].SetActive(false);
			}
		}
		
		// totalTrackNum and currentTrackNum keep counting past the route length; only
		// currentRaceTrackIndex wraps to 0.
		totalTrackNum++;
		currentTrackNum++;
		currentRaceTrackIndex++;
		if (currentRaceTrackIndex >= courseData.course.trackRouteTile.Length) {
			currentRaceTrackIndex = 0;
		}
		
		// On course level 6, route indexes 10 and 14 start a fog colour change. Setting
		// offsetDistance to the current distance makes currentDistance start at 0, so the change
		// is measured from this tile onward.
		if (gameData.currentCourseLevel == 6 && currentRaceTrackIndex == 10) {
			Color32 newFogColor = new Color32(80, 71, 96,255);
			fogTween.ChangeFogColorOverDistance(newFogColor, 75.0f + 79f, 20f, 1);
			
			fogTween.offsetDistance = uiAmazon.distanceTravelled;
			fogTween.currentDistance = uiAmazon.distanceTravelled - fogTween.offsetDistance;
		} else if (gameData.currentCourseLevel == 6 && currentRaceTrackIndex == 14) {
			Color32 newFogColor = new Color32(41, 23, 73, 255);
			fogTween.ChangeFogColorOverDistance(newFogColor, 75.0f + 79f, 100f, 1);
			
			fogTween.offsetDistance = uiAmazon.distanceTravelled;
			fogTween.currentDistance = uiAmazon.distanceTravelled - fogTween.offsetDistance;
		}
		
		int onTrackValue = currentTrackNum % trackCurrent.Length;
		//only allow background despawn after we have played the race for the first time.
		if (totalTrackNum > 1) {
			// Slides the window. The oldest slot is hidden, slots 1 to 3 move down one place, and
			// the last slot receives trackLoopsALL[currentRaceTrackNum-1] and is shown. The
			// explicit shifts assume trackCurrent holds four entries.
			trackCurrent[0].SetActive(false);
			
			trackCurrent[0] = trackCurrent[1];
			trackCurrent[1] = trackCurrent[2];
			trackCurrent[2] = trackCurrent[3];
			trackCurrent[trackCurrent.Length - 1] = trackLoopsALL[currentRaceTrackNum-1];
			trackCurrent[trackCurrent.Length - 1].SetActive(true);
			
			// If we're using giant then we need to spawn some zombies behind up until the 4 zombies are up.
			if (isUsingGiant || isUsingHoardes) {
				// Shows the tiles five and six places behind, plus the three oldest slots, and
				// hides the newest slot, so ground stays visible behind the player for the chaser.
				trackLoopsALL[currentRaceTrackNum-5].SetActive(true);
				trackLoopsALL[currentRaceTrackNum-6].SetActive(true);
				
				trackCurrent[0].SetActive(true);
				trackCurrent[1].SetActive(true);
				trackCurrent[2].SetActive(true);
				trackCurrent[3].SetActive(false);
			}
			
			// Pool zombies tagged with the tile just left are marked inactive, their position is
			// recorded and their components are switched off, which frees them for reuse. The
			// guard also keeps currentRaceTrackIndex-1 in range after the index wraps to 0.
			if (currentRaceTrackIndex >= 2) {
				// Find any zombies on the current tile which has just left the scene and poison it.
				for (int i = 0; i < zombiePoolActive.Length; i++) {
					if (zombiePoolAI[i].tileId == courseData.course.trackRouteTile[currentRaceTrackIndex-1]) {
						zombiePoolActive[i] = false;
						zombiePoolStartPos[i] = zombiePoolGO[i].transform.position;
						_zombiePoolGroup[i].ToggleComponents(false);
					}
				}
			}
			
			// No need for extra zombies as the giant's coming and not on the stopping point or within grabbing distance, unless it's the boulder level and there's
			// a boulder track coming up, needs zombies.
			if ((!athleteAnim.isBeingChased && gameData.currentCourseLevel != 12 && gameData.currentCourseLevel != 13 && gameData.currentCourseLevel != 14 && gameData.currentCourseLevel != 16) ||
			    (gameData.currentCourseLevel == 12 && currentRaceTrackIndex < 6) ||
			    (gameData.currentCourseLevel == 13 && currentRaceTrackIndex < 5) ||
			    (gameData.currentCourseLevel == 14 && currentRaceTrackIndex < 11) ||
			    (gameData.currentCourseLevel == 16 && currentRaceTrackIndex < 7)) {

				// Spawns zombies on the next route index only, since start and end are the same.
				// On most levels this happens only while the player is not being chased. Levels
				// 12, 13, 14 and 16 ignore the chase and spawn only below a set route index: on
				// level 14, index 10 spawns and index 11 does not.
				InitZombieOnTiles(currentRaceTrackIndex+1,currentRaceTrackIndex+1);
			}
			
			// Adds the height step of the tile at currentRaceTrackNum to currentAltitude and
			// updates the direction for that tile, both before the counter moves on.
			currentAltitude += courseData.trackPosY[courseData.course.trackRouteTile[currentRaceTrackNum]];
			CalculateDirection(courseData.course.trackRouteTile[currentRaceTrackNum]);
			
			// The newest slot is shown, then hidden again under a giant or hordes, which matches
			// the hide applied in the block above.
			trackCurrent[trackCurrent.Length - 1].SetActive(true);
			if (isUsingGiant || isUsingHoardes) {
				trackCurrent[trackCurrent.Length - 1].SetActive(false);
			}
			
		}
		
		// CalculateCurrentDirection wraps totalTrackNum with the route length: with 20 route tiles
		// and totalTrackNum 23 it reads route entry 3.
		currentRaceTrackNum++;
		CalculateCurrentDirection(courseData.course.trackRouteTile[totalTrackNum % courseData.course.trackRouteTile.Length]);
		if (currentRaceTrackNum >= courseData.course.trackRouteTile.Length) {
			currentRaceTrackNum = 0;
		}
		
		// The modulo wraps the lookahead: at index 19 of a 20-tile route, the next tile is route
		// entry 0.
		gameData.nextRaceTrackOn = courseData.course.trackRouteTile[(currentRaceTrackIndex + 1) % courseData.course.trackRouteTile.Length];
		gameData.currentRaceTrackOn = courseData.course.trackRouteTile[currentRaceTrackIndex];
		modularTutorial.LoadTileTutorialSequence(gameData.currentRaceTrackOn, true, true, true);

		// Every path is taken from trackCurrent[1], which after the shift above is the tile the
		// player has just entered.
		if (TrackContainsWaypoint(gameData.currentRaceTrackOn)) {
			// These tiles have separate left and right paths, picked from the current lane. The
			// lane is then forced to the middle (1), so it must be read before that assignment.
			if (gameData.currentRaceTrackOn == 36 || gameData.currentRaceTrackOn == 37 || gameData.currentRaceTrackOn == 38 || gameData.currentRaceTrackOn == 132) {
				GameObject[] newWaypoints = trackCurrent[1].GetComponent<WayPointsFollow>().waypoints;
				
				if (gameData.currentLane == 0) {
					newWaypoints = trackCurrent[1].GetComponent<WayPointsFollowLeft>().waypoints;
				} else if (gameData.currentLane == 2) {
					newWaypoints = trackCurrent[1].GetComponent<WayPointsFollowRight>().waypoints;
				}
				
				trackWayPoint.waypoints = newWaypoints;
				trackWayPoint.currentWp = 0;
				
				checkForTricycleTurn = false;
				gameData.currentLane = 1;
			} else if (gameData.currentRaceTrackOn == 22 || gameData.currentRaceTrackOn == 53) {
				GameObject[] newWaypoints = trackCurrent[1].GetComponent<WayPointsFollow>().waypoints;
				trackWayPoint.waypoints = newWaypoints;
				trackWayPoint.currentWp = 0;
				
				checkForTricycleTurn = false;
				
				// The mudslide path is five consecutive waypoints from the tile's main path: 5 to
				// 9 on tile 22, and 3 to 7 on tile 53. The tile therefore needs at least 10 or 8
				// waypoints respectively.
				if (gameData.currentRaceTrackOn == 22) {
					mudslideWayPoint.waypoints = new GameObject[5];
					mudslideWayPoint.waypoints[0] = newWaypoints[5];
					mudslideWayPoint.waypoints[1] = newWaypoints[6];
					mudslideWayPoint.waypoints[2] = newWaypoints[7];
					mudslideWayPoint.waypoints[3] = newWaypoints[8];
					mudslideWayPoint.waypoints[4] = newWaypoints[9];
					mudslideWayPoint.currentWp = 0;
				} else if (gameData.currentRaceTrackOn == 53) {
					mudslideWayPoint.waypoints = new GameObject[5];
					mudslideWayPoint.waypoints[0] = newWaypoints[3];
					mudslideWayPoint.waypoints[1] = newWaypoints[4];
					mudslideWayPoint.waypoints[2] = newWaypoints[5];
					mudslideWayPoint.waypoints[3] = newWaypoints[6];
					mudslideWayPoint.waypoints[4] = newWaypoints[7];
					mudslideWayPoint.currentWp = 0;
				}
			} else {
				GameObject[] newWaypoints = trackCurrent[1].GetComponent<WayPointsFollow>().waypoints;
				trackWayPoint.waypoints = newWaypoints;
				trackWayPoint.currentWp = 0;
				
				checkForTricycleTurn = false;
			}
		}
		
		// Tile 115 ends an active sprint (isSprinting 1). A runner in an outer lane leans back
		// toward the middle, and lane 1 needs no lean. The UI, speed cap and auto-sprint are
		// reset, and isSprinting passes through 2 during the cleanup before ending at 0.
		if (gameData.currentRaceTrackOn == 115 && gameData.isSprinting == 1) {
			gameData.isSprinting = 2;
			athleteAnim.isMightyGymEffect = false;
			if (gameData.currentLane == 2) {
				gameData.changeLaneLeanLeft = true;
				athleteAnim.isLeaningLeft = true;
				gameData.changeLaneLeanRight = false;
				gameData.elapsedTimeChangeLane = 0;
			} else if (gameData.currentLane == 0) {
				gameData.changeLaneLeanRight = true;
				athleteAnim.isLeaningRight = true;
				gameData.changeLaneLeanLeft = false;
				gameData.elapsedTimeChangeLane = 0;
			}
			uiAmazon.BringOnFeet();
			uiAmazon.BringOnMightyEffect();
			uiAmazon.BringOffArrows();
			mightyGymEffectStatus = 3;
			playerRMC.maxSpeed = 15;
			playerRMC.autoSprint = false;
			GetRunningAfterAction();
			gameData.isSprinting = 0;
		}
		
		// start / stop giant walking across the bridge.
		if (gameData.nextRaceTrackOn == 85 || gameData.nextRaceTrackOn == 123) {			
			print ("SET OFF GIANT WALKING ACROSS BRIDGE");
			// The walk is started on trackCurrent[2], the tile after the current one, so the giant
			// is already moving before the player arrives.
			trackCurrent[2].GetComponent<TileZombieGiantMove>().BeginWalking();
		} else if (gameData.nextRaceTrackOn == 124) {
			print ("SET OFF GIANT WALKING ACROSS BRIDGE");
			trackCurrent[2].GetComponent<TileZombieGiantMove>().BeginWalkingBackAndForth();
		}
		
		// On stepping-stone tiles the stone list and the cliff stopping point come from the
		// current tile, and the stone counter restarts at 0. Tile 100 also supplies the lily pad
		// animation and ripple effect.
		if (gameData.currentRaceTrackOn == 110 || gameData.currentRaceTrackOn == 100 || gameData.currentRaceTrackOn == 98 || gameData.currentRaceTrackOn == 26 || gameData.currentRaceTrackOn == 68) {
			GameObject[] newSteppingStones = trackCurrent[1].GetComponent<SteppingStones>().stones;
			steppingStones.stones = newSteppingStones;
			steppingStones.currentStone = 0;
			stoppingPointCliff =  trackCurrent[1].GetComponent<TileObjects>().stoppingPointCliff;
			if (gameData.currentRaceTrackOn == 100) {
				lillyPadAnim = trackCurrent[1].GetComponent<SteppingStones>().lillyPadAnim;
				lillyPadRipplePS = trackCurrent[1].GetComponent<SteppingStones>().lillyPadRipplePS;
			}
		}
		
		// Tiles 17 and 22 need both a cliff stopping point and a jump point. Tile 22 also built
		// its mudslide path above.
		if (gameData.currentRaceTrackOn == 17 || gameData.currentRaceTrackOn == 22) {
			stoppingPointCliff = trackCurrent[1].GetComponent<TileObjects>().stoppingPointCliff;
			jumpPoint = trackCurrent[1].GetComponent<JumpPoint>().jumpPoint;
		}
		
		if (gameData.currentRaceTrackOn == 99 || gameData.currentRaceTrackOn == 4 || gameData.currentRaceTrackOn == 124) {
			stoppingPointCliff = trackCurrent[1].GetComponent<TileObjects>().stoppingPointCliff;
		}
		
		// In box cart races the body tilts to boxcartSlopeAngle over 0.15 seconds on the listed
		// tiles and returns level on every other tile. The wheels are straightened and Cart Ride
		// is started only if it is not already playing, and never over a running spin-out.
		if (isBoxcartRacing) {
			
			if (gameData.currentRaceTrackOn == 36 || gameData.currentRaceTrackOn == 37 || gameData.currentRaceTrackOn == 30 || gameData.currentRaceTrackOn == 31 || gameData.currentRaceTrackOn == 32 ||
			    gameData.currentRaceTrackOn == 88 || gameData.currentRaceTrackOn == 89 || gameData.currentRaceTrackOn == 126 || gameData.currentRaceTrackOn == 127 || gameData.currentRaceTrackOn == 128 ||
			    gameData.currentRaceTrackOn == 129 || gameData.currentRaceTrackOn == 130 || gameData.currentRaceTrackOn == 38 || gameData.currentRaceTrackOn == 132) {
				
				LeanTween.rotateLocal(athleteBodyGO, new Vector3(gameData.boxcartSlopeAngle,0,0), 0.15f);
				if (!athleteAnim.athleteAnim.IsPlaying("Cart Ride")) {
					print ("1.STRAIGHT THE CART UP AND RIDE!!!");
					athleteAnim.turnLeftAnim = false;
					athleteAnim.turnRightAnim = false;
					LeanTween.rotateLocal(boxcartWheelTurnFLGO, new Vector3(0f,0,0), 0.15f);
					LeanTween.rotateLocal(boxcartWheelTurnFRGO, new Vector3(0f,0,0), 0.15f);
					if (!athleteAnim.athleteAnim.IsPlaying("Tricycle Spin Out")) {					
						athleteAnim.athleteAnim.Play("Cart Ride");
					}
				}
				
			} else {
				LeanTween.rotateLocal(athleteBodyGO, new Vector3(0,0,0), 0.15f);
			}
		}
	}
	
	/// <summary>
	/// Applies one impulse scaled by jumpPower, forward along x and up: with jumpPower 2 the force
	/// is (40, 40, 0).
	/// </summary>
	private void JumpOff() {
		Vector3 jumpOffDirection = new Vector3(20,20, 0);
		runnerRB.AddForce(jumpOffDirection * jumpPower, ForceMode.Impulse);
	}
	
	/// <summary>
	/// Twice the JumpOff impulse, used to reach the next stepping stone.
	/// </summary>
	private void JumpSteppingStone() {
		Vector3 jumpOffDirection = new Vector3(40,40, 0);
		runnerRB.AddForce(jumpOffDirection * jumpPower, ForceMode.Impulse);
	}
	
	/// <summary>
	/// A straight-up impulse with no x or z part.
	/// </summary>
	private void Jump() {
		Vector3 jumpDirection = new Vector3(0,40, 0);
		runnerRB.AddForce(jumpDirection * jumpPower, ForceMode.Impulse);
	}
	
	/// <summary>
	/// A lily pad landing holds a new-track flag at 1 without switching, until the flag changes.
	/// During a cut scene the chaser blocks are skipped, but the player block at the end still
	/// runs.
	/// </summary>
	private void CheckBackgroundLoop() {
		if (isUsingCombine && !gameData.isCutScene) {
			if (combineAirborneState.newTrack == 1 && !combineAirborneState.isLillyPad) {
				// When the combine crosses a tile while the player is crushed, the player's tiles
				// advance too, before the combine's own switch.
				if (airborneState.crushedByCombineState > 0) {
					print ("==>Player has been crushed, new track - SwitchLoop()");
					SwitchLoop ();
				}
				CombineSwitchLoop ();
				combineAirborneState.newTrack = 2;
			}
			
			if (combineAirborneState.newTrack == 2) {
				combineElapsedTimeNewTrack += Time.deltaTime;
				if (combineElapsedTimeNewTrack >= 1.0f) {
					combineElapsedTimeNewTrack = 0;
					combineAirborneState.newTrack = 0;
				}
			}
		}
		
		
		if (isUsingGiant && !gameData.isCutScene) {
			
			if (giantAirborneState.newTrack == 1 && !giantAirborneState.isLillyPad) {
				print ("===>GIANT NEW TRACK!!!");
				if (airborneState.caughtByGiantState > 0) {
					print ("==>Player has been caught, new track - SwitchLoop()");
					SwitchLoop ();
				}
				GiantSwitchLoop ();
				giantAirborneState.newTrack = 2;
			}
			
			if (giantAirborneState.newTrack == 2) {
				giantElapsedTimeNewTrack += Time.deltaTime;
				if (giantElapsedTimeNewTrack >= 1.0f) {
					giantElapsedTimeNewTrack = 0;
					giantAirborneState.newTrack = 0;
				}
			}
		}
		
		// Hordes reuse GiantSwitchLoop, giantElapsedTimeNewTrack and caughtByGiantState, so the
		// hordes share the giant's counters and timer.
		if (isUsingHoardes && !gameData.isCutScene ) {
			if (hoardesAirborneState.newTrack == 1 && !hoardesAirborneState.isLillyPad) {
				print ("===>GIANT NEW TRACK!!!");
				if (airborneState.caughtByGiantState > 0) {
					print ("==>Player has been caught, new track - SwitchLoop()");
					SwitchLoop ();
				}
				GiantSwitchLoop ();
				hoardesAirborneState.newTrack = 2;
			}
			
			if (hoardesAirborneState.newTrack == 2) {
				giantElapsedTimeNewTrack += Time.deltaTime;
				if (giantElapsedTimeNewTrack >= 1.0f) {
					giantElapsedTimeNewTrack = 0;
					hoardesAirborneState.newTrack = 0;
				}
			}
		}
		
		// The player's switch also clears leanedState, so a lean does not carry onto the new tile.
		if (airborneState.newTrack == 1 && !airborneState.isLillyPad) {
			SwitchLoop ();
			playerRMC.leanedState = 0;
			airborneState.newTrack = 2;
		}
		
		if (airborneState.newTrack == 2) {
			elapsedTimeNewTrack += Time.deltaTime;
			if (elapsedTimeNewTrack >= 1.0f) {
				elapsedTimeNewTrack = 0;
				airborneState.newTrack = 0;
			}
		}
	}
	
	/// <summary>
	/// Each coin adds 1 to coinCount, saves it to the profile, updates the text and increments all
	/// four coin achievements.
	/// </summary>
	private void CoinCollectCheck() {
		if (airborneState.isCoinCollected) {
			sFX.PickupCoin();
			coinCount += 1;
			PlayerProfiles.SetCoinCount(gameData.currentPlayerProfile, coinCount);
			coinData.text = coinCount.ToString ();
			coinDataAnimator.SetTrigger("Pulse");
			airborneState.isCoinCollected = false;
			coins1000.IncrementAchievementValue();
			coins5000.IncrementAchievementValue();
			coins10000.IncrementAchievementValue();
			coins50000.IncrementAchievementValue();
		}
		
		// A gem is worth 10 coins. All four achievements are set to coins50000's current value
		// plus 10, so they end up matching that counter.
		if (airborneState.isGemCollected) {
			int gemCoinValue = 10;
			int newCoinCount = coins50000.achievementValue + gemCoinValue;
			sFX.PickupGem();
			coinCount += gemCoinValue;
			PlayerProfiles.SetCoinCount(gameData.currentPlayerProfile, coinCount);
			coinData.text = coinCount.ToString ();
			coinDataAnimator.SetTrigger("Pulse");
			airborneState.isGemCollected = false;
			coins1000.SetAchievementValue(newCoinCount);
			coins5000.SetAchievementValue(newCoinCount);
			coins10000.SetAchievementValue(newCoinCount);
			coins50000.SetAchievementValue(newCoinCount);
		}
		
		// These obstacle flags are only cleared here; CheckForHit reads them through
		// playerRMC.airborneState.
		if (airborneState.isHitObstacle) {
			airborneState.isHitObstacle = false;
		}
		if (airborneState.isHitZombieObstacle) {
			airborneState.isHitZombieObstacle = false;
		}
	}
	
	/// <summary>
	/// Hides the feet and effect UI before fading to the end scene.
	/// </summary>
	public void PrepareForEndScene() {
		uiAmazon.BringOffFeet();
		uiAmazon.BringOffMightyEffect();
		FadeToShamenScene(true);
	}
	
	void CheckForBestRaceTime() {
		// check for best time
		if (gameData.raceTimeBest == 0.0f || gameData.raceTimeBest == -1.0f || gameData.raceTime < gameData.raceTimeBest) {
			gameData.raceTimeBest = gameData.raceTime;
			
			PlayerProfiles.SetBestZombieCourseTimeName(gameData.currentCourseLevel, gameData.raceTime, gameData.currentPlayerName);
		}
	}
	
	/// <summary>
	/// Resets the race state and world first, then lifts both feet.
	/// </summary>
	public void PlayAgain() {
		Reset();
		ResetWorld();
		gameData.LiftLeftFootUp();
		gameData.LiftRightFootUp();
	}
	
	/// <summary>
	/// Costs 5 coins, clamped at zero: 3 coins becomes -2 and then 0. hasBeenHit and isFlashing
	/// then route CheckForHit to its recovery branch until the hit flags clear.
	/// </summary>
	public void PlayerHitLoseCoins() {
		print ("=>PlayerHitLoseCoins");
		athleteAnim.Hit();
		coinBurstPS.Play();
		playerRMC.SlowRunner();
		
		// Lose 5 coins.
		coinCount -= 5;
		if (coinCount < 0) {
			coinCount = 0;
		}
		PlayerProfiles.SetCoinCount(gameData.currentPlayerProfile, coinCount);
		coinData.text = coinCount.ToString ();
		coinDataAnimator.SetTrigger("Pulse");
		
		hasBeenHit = true;
		isFlashing = true;
	}
	
	private void CheckForHit() {
		// A flag counts as a hit only when the animation that clears that obstacle is not playing.
		// For example, isHitObstacleJump during "Vault Over Obstacle" is not a hit.
		if (gameData.raceStatus > GameData.RACE_3) { // Don't allow timer for tutorials.				
			if (!hasBeenHit) {
				if ((playerRMC.airborneState.isHitSlide && (!athleteAnim.athleteAnim.IsPlaying("Slide Under Obstacle Start") && !athleteAnim.athleteAnim.IsPlaying("Slide Under Obstacle Hold") && !athleteAnim.athleteAnim.IsPlaying("Slide Under Obstacle End"))) ||
				    playerRMC.airborneState.isHitZombieObstacle || // Just hit any zombie obstacle on a zombie tile.
				    playerRMC.airborneState.isHitObstacle ||
				    playerRMC.airborneState.isHitWater ||
				    (playerRMC.airborneState.isHitObstacleJump && (!athleteAnim.athleteAnim.IsPlaying("Vault Over Obstacle") && !athleteAnim.athleteAnim.IsPlaying("Jump Amazon"))) ||
				    (playerRMC.airborneState.isHitObstacleDive && (!athleteAnim.athleteAnim.IsPlaying("Tyre Dive"))) ||
				    (playerRMC.airborneState.isHitPitfallJump && (!athleteAnim.athleteAnim.IsPlaying("Jump Amazon")))) {
					print("=>BAD ACTION, HIT PLAYER - LOSE COINS!!!");
					// The splash takes x and z from the athlete and keeps its own height. The
					// camera position is stored so the recovery branch can hold the camera there.
					if (playerRMC.airborneState.isHitWater) {
						//so particle effect doesn't have a parent, so set position every time it's played.
						Vector3 particlePos = new Vector3(athleteAnimGO.transform.position.x, waterSplashPS.transform.position.y, athleteAnimGO.transform.position.z);
						waterSplashPS.transform.position = particlePos;
						waterSplashPS.Play();
						
						hitWaterCamPosition = camDirector.camPosition[0].transform.position;
					}
					// Kart and snowboard hits take the 5 coins here rather than through
					// PlayerHitLoseCoins, and this branch does not set hasBeenHit.
					if (isBoxcartRacing || isSnowboardRacing) {
						print ("=>SPIN OUT BOX KART!!!");
						athleteAnim.athleteAnim.Stop ();
						if (isBoxcartRacing) {
							athleteAnim.athleteAnim["Tricycle Spin Out"].speed = 1.0f;
							athleteAnim.athleteAnim.Play("Tricycle Spin Out");
						}
						if (isSnowboardRacing) {
							athleteAnim.athleteAnim["Snowboard - Ouch"].speed = 1.0f;
							athleteAnim.athleteAnim.Play("Snowboard - Ouch");
							athleteAnim.athleteAnim.PlayQueued("Snowboard - Fast Loop");
						}
						// On a kart or snowboard, a zombie obstacle is knocked away and counted
						// for the bash achievements.
						if (playerRMC.airborneState.isHitZombieObstacle) {
							print ("=>TWAT THE ZOMBIE WITH THE KART!!!");
							HandleZombieBashedAchievements();
							airborneState.zombieToKnockGO.HitByPlayer();
						}
						coinBurstPS.Play();
						playerRMC.SlowRunner();
						
						// Lose 5 coins.
						coinCount -= 5;
						if (coinCount < 0) {
							coinCount = 0;
						}
						PlayerProfiles.SetCoinCount(gameData.currentPlayerProfile, coinCount);
						coinData.text = coinCount.ToString ();
						coinDataAnimator.SetTrigger("Pulse");
					} else {				
						PlayerHitLoseCoins();						
					}
				}
			} else {
				// Recovery ends once all five listed hit flags are clear. The body is reactivated
				// and the animation stopped; isHitObstacle and isHitZombieObstacle are not part of
				// this check.
				if ((!playerRMC.airborneState.isHitSlide &&
				    !playerRMC.airborneState.isHitObstacleJump &&
				    !playerRMC.airborneState.isHitObstacleDive &&
				    !playerRMC.airborneState.isHitPitfallJump &&
				    !playerRMC.airborneState.isHitWater)) {
					hasBeenHit = false;
					isFlashing = false;
					flashStatus = 0;
					athleteBodyGO.SetActive(true);
					athleteAnim.athleteAnim.Stop ();
				} else {
					// While in water the camera stays at the stored position, and "Ouch Generic"
					// is restarted whenever it finishes.
					if (playerRMC.airborneState.isHitWater) {
						camDirector.gameCam.transform.position = hitWaterCamPosition;
					}
					if (!athleteAnim.athleteAnim.IsPlaying("Ouch Generic")) {					
						athleteAnim.athleteAnim.Play("Ouch Generic");
					}
				}
			}
		}		
	}
	
	/// <summary>
	/// The first step tweens at once. Each later step starts only when the athlete is within 4
	/// units of the next step target, and each step takes 0.25 seconds. After the last step,
	/// arriving within 1 unit of it turns off gameCam and ends the climb. The method needs a
	/// non-empty steps array.
	/// </summary>
	private void TakeNextStep() {
		if (steepSteps.currentStep < steepSteps.steps.Length) {
			if (steepSteps.currentStep == 0 || Vector3.Distance(athleteAnimGO.transform.position, steepSteps.steps[steepSteps.currentStep].transform.position) < 4.0f) {
				LeanTween.move(athleteAnimGO, steepSteps.steps[steepSteps.currentStep].transform.position, 0.25f);
				steepSteps.currentStep++;
			}
		} else {
			if (Vector3.Distance(athleteAnimGO.transform.position, steepSteps.steps[steepSteps.steps.Length - 1].transform.position) < 1.0f) {
				gameCam.SetActive(false);
				climbingStepsState = 0;
			}
		}
	}
	
	private void TakeAStepLeft() {
		// https://docs.unity3d.com/ScriptReference/Vector3.html
		Vector3 newStepPos = new Vector3(0, 0, 0);
		// Compass values map to axes as follows: 1 is +x, 3 is -x, 0 is +z and 2 is -z. The step
		// is 2.0 × 0.4 = 0.8 units, and the other coordinates come from runnerRB.
		if (currentRaceCompassDirection == 1) {
			newStepPos = new Vector3(athleteAnimGO.transform.position.x + (2.0f * 0.4f), runnerRB.transform.position.y, runnerRB.transform.position.z);
		} else if (currentRaceCompassDirection == 3) {
			newStepPos = new Vector3(athleteAnimGO.transform.position.x - (2.0f * 0.4f), runnerRB.transform.position.y, runnerRB.transform.position.z);
		} else if (currentRaceCompassDirection == 0) {
			newStepPos = new Vector3(runnerRB.transform.position.x, runnerRB.transform.position.y, athleteAnimGO.transform.position.z + (2.0f * 0.4f));
		} else if (currentRaceCompassDirection == 2) {
			newStepPos = new Vector3(runnerRB.transform.position.x, runnerRB.transform.position.y, athleteAnimGO.transform.position.z - (2.0f * 0.4f));
		}
		LeanTween.move(athleteAnimGO, newStepPos, 0.75f);
		
		// Measured before the tween moves the athlete, so this adds the full step length, 0.8 when
		// the athlete is already aligned on the other axes.
		uiAmazon.distanceTravelled += Vector3.Distance(athleteAnimGO.transform.position, newStepPos);
		uiAmazon.tileDistanceTravelled += Vector3.Distance(athleteAnimGO.transform.position, newStepPos);
		
		athleteAnim.athleteAnim.Play("Balancing Walk Left First");
		athleteAnim.athleteAnim.PlayQueued("Balancing Idle Static on Right");
		
		athleteAnim.balanceLeg = 1;
		numberOfBalancingSteps++;
	}
	
	/// <summary>
	/// The target is 1 unit ahead along the athlete's forward direction and is kept on walkToGO.
	/// Fast sneak halves the tween to 0.33 seconds and doubles both clip speeds. sneakLeg is set to
	/// 1 here and to 0 by SneakAStepLeft, so the legs alternate.
	/// </summary>
	private void SneakAStepRight() {
		float multiplyStepDistance = 1.0f;
		playerRMC.walkToGO.transform.position = athleteAnimGO.transform.position + (athleteAnimGO.transform.forward * multiplyStepDistance);
		if (!gameData.fastSneak) {
			LeanTween.move(athleteAnimGO, playerRMC.walkToGO.transform.position, 0.66f);
			
			athleteAnim.athleteAnim["Tip Toe Walk Right"].speed = 1.0f;
			athleteAnim.athleteAnim["Tip Toe Walk Left Pause"].speed = 1.0f;
			athleteAnim.athleteAnim.Play("Tip Toe Walk Right");
			athleteAnim.athleteAnim.PlayQueued("Tip Toe Walk Left Pause");
			
		} else {
			LeanTween.move(athleteAnimGO, playerRMC.walkToGO.transform.position, 0.33f);
			
			athleteAnim.athleteAnim["Tip Toe Walk Right"].speed = 2.0f;
			athleteAnim.athleteAnim["Tip Toe Walk Left Pause"].speed = 2.0f;
			athleteAnim.athleteAnim.Play("Tip Toe Walk Right");
			athleteAnim.athleteAnim.PlayQueued("Tip Toe Walk Left Pause");
		}
		
		athleteAnim.sneakLeg = 1;
	}
	
	/// <summary>
	/// Mirrors SneakAStepRight with the left-foot clips, and sets sneakLeg back to 0.
	/// </summary>
	private void SneakAStepLeft() {		
		float multiplyStepDistance = 1.0f;
		playerRMC.walkToGO.transform.position = athleteAnimGO.transform.position + (athleteAnimGO.transform.forward * multiplyStepDistance);
		if (!gameData.fastSneak) {
			LeanTween.move(athleteAnimGO, playerRMC.walkToGO.transform.position, 0.66f);
			
			athleteAnim.athleteAnim["Tip Toe Walk Left"].speed = 1.0f;
			athleteAnim.athleteAnim["Tip Toe Walk Right Pause"].speed = 1.0f;
			athleteAnim.athleteAnim.Play("Tip Toe Walk Left");
			athleteAnim.athleteAnim.PlayQueued("Tip Toe Walk Right Pause");
		} else {
			LeanTween.move(athleteAnimGO, playerRMC.walkToGO.transform.position, 0.33f);
			
			athleteAnim.athleteAnim["Tip Toe Walk Left"].speed = 2.0f;
			athleteAnim.athleteAnim["Tip Toe Walk Right Pause"].speed = 2.0f;
			athleteAnim.athleteAnim.Play("Tip Toe Walk Left");
			athleteAnim.athleteAnim.PlayQueued("Tip Toe Walk Right Pause");
		}
		
		athleteAnim.sneakLeg = 0;
	}
}
