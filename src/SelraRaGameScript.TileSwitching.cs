/*
 * Advances the endless run one tile at a time and keeps per-tile state in step with it.
 * CheckBackgroundLoop polls the newTrack flags on the runner's airborne state and on the boulder,
 * queen bee and falling debris chase states; when a flag is 1 it calls SwitchLoop and/or
 * BoulderSwitchLoop, then holds the flag at 2 for one second before clearing it to 0. SwitchLoop
 * rotates a five-slot window of active tile objects, advances three route counters that wrap at
 * the route length, and then uses the new tile type in gameData.currentRaceTrackOn to set cameras,
 * skybox, tutorials and audio, and to cache the tile's components read from window slot 1.
 * CoinCollectCheck and CheckForHit take the coin, gem and hit flags from the airborne state,
 * change coinCount, save it to the player profile and refresh the on-screen count.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class SelraRaGameScript : MonoBehaviour {

	private void SwitchLoop() {
		uiAmazon.lastDistanceTravelled = uiAmazon.distanceTravelled -  uiAmazon.lastDistanceTravelled;
		print("START OF SWITCH LOOP::===============================================");
		// The log runs before currentRaceTrackIndex is incremented, so it names the tile type and
		// prefab of the tile being left.
		print("=>TYPE[" + courseData.course.trackRouteTile[currentRaceTrackIndex] + "] TRACK[" + courseData.course.trackPrefabName[courseData.course.trackRouteTile[currentRaceTrackIndex]] + "] distance travelled = " + uiAmazon.distanceTravelled);
		uiAmazon.lastDistanceTravelled = uiAmazon.distanceTravelled;
		uiAmazon.TileCompleted ();

		/*Deactivate loop whilst Amazon is being chased*/
		if (isUsingBoulder || isUsingQueenBee || isUsingFallingDebris) {
			// During a chase the loop seven places behind currentRaceTrackNum is hidden. For
			// example, num 10 hides trackLoopsALL[3]. The check skips this while num is 0 to 6,
			// which would give a negative index.
			if (currentRaceTrackNum - 7 >= 0) {
				trackLoopsALL [currentRaceTrackNum - 7].SetActive (false);
			}
		} 	
		

		// Three counters move together: totalTrackNum counts every switch, currentRaceTrackIndex
		// picks the route entry published to gameData, and currentRaceTrackNum picks the loop
		// object appended to the window.
		totalTrackNum++;
		currentTrackNum++;
		currentRaceTrackIndex++;

		// The route index wraps back to its start. With a 40-entry route, index 39 becomes 40 and
		// is reset to 0.
		if (currentRaceTrackIndex >= courseData.course.trackRouteTile.Length) {
			currentRaceTrackIndex = 0;	
		}

		// While totalTrackNum is still 1 or less after the increment, only the counters move. The
		// window, position, altitude and direction are left as they are.
		if (totalTrackNum > 1) {
			// The window shift uses literal slots 0 to 4, so it assumes trackCurrent holds exactly
			// five entries. The oldest tile is hidden and dropped, the rest move down one slot,
			// and the loop at currentRaceTrackNum fills the last slot and is shown.
			trackCurrent[0 ].SetActive (false);
			trackCurrent [0] = trackCurrent [1];
			trackCurrent [1] = trackCurrent [2];
			trackCurrent [2] = trackCurrent [3];
			trackCurrent [3] = trackCurrent [4];
			trackCurrent[trackCurrent.Length-1] = trackLoopsALL [currentRaceTrackNum];
			trackCurrent[trackCurrent.Length-1].SetActive (true);

			/*Make sure sections are set once Amazon is resets back out of danger mode*/
			if (isUsingBoulder || isUsingQueenBee || isUsingFallingDebris) {
				print("=>currentRaceTrackNum = " + currentRaceTrackNum);
				// These loops, five and six places back, are shown again. Then the window is
				// forced to show slots 0 to 2 and hide slots 3 and 4, so the tile just appended is
				// hidden again at this point.
				trackLoopsALL [currentRaceTrackNum - 5].SetActive (true);
				trackLoopsALL [currentRaceTrackNum - 6].SetActive (true);

				trackCurrent [0].SetActive (true);
				trackCurrent [1].SetActive (true);
				trackCurrent [2].SetActive (true);
				trackCurrent [3].SetActive (false);
				trackCurrent [4].SetActive (false);
			}

			// Tile type 99 is the trophy chamber (its totem and the rain were placed by
			// InitWorldALL): the chamber's reposition point and plinth animator are cached.
			if (courseData.course.trackRouteTile[currentRaceTrackNum] == 99) {
				// GetComponent runs three times on the new last slot, which must carry a
				// TrophyCollectChaber for these reads to succeed.
				totemTileParentGO = trackCurrent [trackCurrent.Length-1].GetComponent<TrophyCollectChaber> ().trophyTileParent;
				chamberPlayerReposGO = trackCurrent [trackCurrent.Length-1].GetComponent<TrophyCollectChaber> ().playerPosTrophyRun;
				plinthAnim = trackCurrent [trackCurrent.Length-1].GetComponent<TrophyCollectChaber> ().plinthAnim;
			}

			// Position, altitude and direction all use the tile type of the loop just appended.
			// Altitude adds up trackPosY for each type, so a type with trackPosY 2 raises an
			// altitude of 10 to 12.
			AddToCurrentTilePosition (currentRaceTrackNum);
			currentAltitude += courseData.trackPosY [courseData.course.trackRouteTile [currentRaceTrackNum]];

			CalculateDirection (courseData.course.trackRouteTile [currentRaceTrackNum]);
			// This shows the new tile again after the chase block above hid slot 4. In a chase the
			// next check hides it once more, so it stays hidden there.
			trackCurrent [trackCurrent.Length-1].SetActive (true);

			/*Irregular sections don't display new track section until 1st sigment ha been passed*/
			if (isUsingBoulder || isUsingQueenBee || isUsingFallingDebris) {
				trackCurrent [trackCurrent.Length-1].SetActive (false);
			}
		}

		// The counter goes up before the wrap check, so currentRaceTrackNum may briefly equal the
		// route length. CalculateCurrentDirection uses totalTrackNum taken modulo the route
		// length, so the route repeats.
		currentRaceTrackNum++;
		CalculateCurrentDirection(courseData.course.trackRouteTile[totalTrackNum % courseData.course.trackRouteTile.Length]);

		// With a 40-entry route, num 39 is raised to 40, CalculateCurrentDirection reads entry
		// totalTrackNum % 40, and num then wraps to 0.
		if (currentRaceTrackNum >= courseData.course.trackRouteTile.Length) {
			currentRaceTrackNum = 0;
		}

			// This uses the already-advanced route index, so currentRaceTrackOn is the type of the
			// tile being entered. Every check below depends on it.
			gameData.currentRaceTrackOn = courseData.course.trackRouteTile [currentRaceTrackIndex];

			// Tile tutorials are suppressed while any chase mode is active. The other arguments to
			// LoadTileTutorialSequence are fixed.
			bool canLoadTutorials = true;
			if (isUsingBoulder || isUsingFallingDebris || isUsingQueenBee ) {
				canLoadTutorials = false;
			}
			modularTutorial.LoadTileTutorialSequence (gameData.currentRaceTrackOn, true, canLoadTutorials, false);

			CheckMusicType ();
			CheckForAmbientMusic ();
			CheckFogSettings ();

			// For course levels 10, 11, 12 and 16, inclusive ranges of the route index choose the
			// black skybox. For example, on level 12 index 30 is black and index 25 is the
			// original. Other levels leave the skybox as it was.
			if (gameData.currentCourseLevel == 10) {
				if (currentRaceTrackIndex >= 36 && currentRaceTrackIndex <= 46) {
					RenderSettings.skybox = skyBoxBlack;
				} else {
					RenderSettings.skybox = skyBoxOrig;
				}
			} else if (gameData.currentCourseLevel == 11) {
				if (currentRaceTrackIndex >= 10 && currentRaceTrackIndex <= 57) {
					RenderSettings.skybox = skyBoxBlack;
				} else {
					RenderSettings.skybox = skyBoxOrig;
				}
			} else if (gameData.currentCourseLevel == 12) {
				if ((currentRaceTrackIndex >= 7 && currentRaceTrackIndex <= 21) || (currentRaceTrackIndex >= 29 && currentRaceTrackIndex <= 49)) {
					RenderSettings.skybox = skyBoxBlack;
				} else {
					RenderSettings.skybox = skyBoxOrig;
				}
			} else if (gameData.currentCourseLevel == 16) {
				if ((currentRaceTrackIndex >= 8 && currentRaceTrackIndex <= 24) || (currentRaceTrackIndex >= 30 && currentRaceTrackIndex <= 48)) {
					RenderSettings.skybox = skyBoxBlack;
				} else {
					RenderSettings.skybox = skyBoxOrig;
				}
			}

			/*New Indoor Temple Rooms & Side Paths*/
			if (gameData.currentRaceTrackOn == 23 || gameData.currentRaceTrackOn == 75 || gameData.currentRaceTrackOn == 31 
				|| gameData.currentRaceTrackOn == 40 || gameData.currentRaceTrackOn == 41 || gameData.currentRaceTrackOn == 25 
				|| gameData.currentRaceTrackOn == 35 || gameData.currentRaceTrackOn == 36 || gameData.currentRaceTrackOn == 84 
				|| gameData.currentRaceTrackOn == 85 || gameData.currentRaceTrackOn == 43 || gameData.currentRaceTrackOn == 24
				|| gameData.currentRaceTrackOn == 108 || gameData.currentRaceTrackOn == 106 || gameData.currentRaceTrackOn == 107 
				|| gameData.currentRaceTrackOn == 11 || gameData.currentRaceTrackOn == 0 || gameData.currentRaceTrackOn == 99
				|| gameData.currentRaceTrackOn == 96 || gameData.currentRaceTrackOn == 97 || gameData.currentRaceTrackOn == 98
				|| gameData.currentRaceTrackOn == 90 || gameData.currentRaceTrackOn == 91 || gameData.currentRaceTrackOn == 92 
				|| gameData.currentRaceTrackOn == 93 || gameData.currentRaceTrackOn == 94 || gameData.currentRaceTrackOn == 95
				|| gameData.currentRaceTrackOn == 49 || gameData.currentRaceTrackOn == 50 || gameData.currentRaceTrackOn == 51 
				|| gameData.currentRaceTrackOn == 52 || gameData.currentRaceTrackOn == 53 || gameData.currentRaceTrackOn == 54
				|| gameData.currentRaceTrackOn == 115 || gameData.currentRaceTrackOn == 122 || gameData.currentRaceTrackOn == 123 
				|| gameData.currentRaceTrackOn == 124 || gameData.currentRaceTrackOn == 125 || gameData.currentRaceTrackOn == 55
				|| gameData.currentRaceTrackOn == 100 || gameData.currentRaceTrackOn == 56 || gameData.currentRaceTrackOn == 101 
				|| gameData.currentRaceTrackOn == 57 || gameData.currentRaceTrackOn == 102 || gameData.currentRaceTrackOn == 58
				|| gameData.currentRaceTrackOn == 59 || gameData.currentRaceTrackOn == 60 || gameData.currentRaceTrackOn == 61 
				|| gameData.currentRaceTrackOn == 62 || gameData.currentRaceTrackOn == 116 || gameData.currentRaceTrackOn == 117
				|| gameData.currentRaceTrackOn == 120 || gameData.currentRaceTrackOn == 121 || gameData.currentRaceTrackOn == 63 
				|| gameData.currentRaceTrackOn == 64 || gameData.currentRaceTrackOn == 65 || gameData.currentRaceTrackOn == 66
				|| gameData.currentRaceTrackOn == 67 || gameData.currentRaceTrackOn == 68 || gameData.currentRaceTrackOn == 105 
				|| gameData.currentRaceTrackOn == 69 || gameData.currentRaceTrackOn == 70 || gameData.currentRaceTrackOn == 119
				|| gameData.currentRaceTrackOn == 118 || gameData.currentRaceTrackOn == 111 || gameData.currentRaceTrackOn == 71 
				|| gameData.currentRaceTrackOn == 112 || gameData.currentRaceTrackOn == 72 || gameData.currentRaceTrackOn == 73 
				|| gameData.currentRaceTrackOn == 113 || gameData.currentRaceTrackOn == 74 || gameData.currentRaceTrackOn == 114
				|| gameData.currentRaceTrackOn == 44 || gameData.currentRaceTrackOn == 45 || gameData.currentRaceTrackOn == 46 
				|| gameData.currentRaceTrackOn == 47 || gameData.currentRaceTrackOn == 48 || gameData.currentRaceTrackOn == 78
				|| gameData.currentRaceTrackOn == 79 || gameData.currentRaceTrackOn == 80 || gameData.currentRaceTrackOn == 77
				|| gameData.currentRaceTrackOn == 81 || gameData.currentRaceTrackOn == 32 || gameData.currentRaceTrackOn == 83 
				|| gameData.currentRaceTrackOn == 39 || gameData.currentRaceTrackOn == 76 || gameData.currentRaceTrackOn == 109
				|| gameData.currentRaceTrackOn == 126 || gameData.currentRaceTrackOn == 127 || gameData.currentRaceTrackOn == 82
				|| gameData.currentRaceTrackOn == 110 || gameData.currentRaceTrackOn == 128 || gameData.currentRaceTrackOn == 103
				|| gameData.currentRaceTrackOn == 129 || gameData.currentRaceTrackOn == 37 || gameData.currentRaceTrackOn == 104
				|| gameData.currentRaceTrackOn == 26 || gameData.currentRaceTrackOn == 42 || gameData.currentRaceTrackOn == 27 
				|| gameData.currentRaceTrackOn == 38 || gameData.currentRaceTrackOn == 28 || gameData.currentRaceTrackOn == 33
				|| gameData.currentRaceTrackOn == 29 || gameData.currentRaceTrackOn == 86 || gameData.currentRaceTrackOn == 87 
				|| gameData.currentRaceTrackOn == 89 || gameData.currentRaceTrackOn == 88 || gameData.currentRaceTrackOn == 17
				|| gameData.currentRaceTrackOn == 19 || gameData.currentRaceTrackOn == 16 || gameData.currentRaceTrackOn == 18) { 

				// Everything from here to the end of this block runs only for the tile types in
				// the long list above. For types 11, 103 and 129, the finish celebration plays
				// unless any of the three crushed or stung states equals 3.
				if (gameData.currentRaceTrackOn == 11 || gameData.currentRaceTrackOn == 103 || gameData.currentRaceTrackOn == 129) {
					/*Don't want celebration if we're in chamber and running back out towards exit in boulder mode*/
					if (airborneState.crushedByBoulderState != 3 && airborneState.crushedByFallingDebrisState != 3 && airborneState.stungByQueenBeeState != 3) {
						sFX.CelebrateFinish ();
					}
				}

				// These types reset the skybox to the original after the per-level range check
				// above, so they override whatever that check chose.
				if (gameData.currentRaceTrackOn == 103 || gameData.currentRaceTrackOn == 129  || gameData.currentRaceTrackOn == 110 || gameData.currentRaceTrackOn == 128) {
					RenderSettings.skybox = skyBoxOrig;
				}

				// Types 44 to 46 and 78 to 80 only toggle the splash camera (on for 78 to 80). The
				// whole else branch, including the waypoint reload, is skipped for them.
				if (gameData.currentRaceTrackOn == 44 || gameData.currentRaceTrackOn == 45 || gameData.currentRaceTrackOn == 46 || gameData.currentRaceTrackOn == 78 || gameData.currentRaceTrackOn == 79 || gameData.currentRaceTrackOn == 80) {
					if (gameData.currentRaceTrackOn == 78 || gameData.currentRaceTrackOn == 79 || gameData.currentRaceTrackOn == 80) {
						camWaterSplashGO.SetActive (true);
					} else {
						camWaterSplashGO.SetActive (false);
					}
				} else {
					// Tile 81 starts a lean from lane 2 to the left or from lane 0 to the right,
					// and restarts the lane-change timer. In any other lane the lean flags are not
					// touched.
					if (gameData.currentRaceTrackOn == 81) {
						if (gameData.currentLane == 2) {
							gameData.changeLaneLeanLeft = true;
							athleteAnim.isLeaningLeft = true;
							gameData.changeLaneLeanRight = false;
							gameData.elapsedTimeChangeLane = 0.0f;
						} else if (gameData.currentLane == 0) {
							gameData.changeLaneLeanRight = true;
							athleteAnim.isLeaningRight = true;
							gameData.changeLaneLeanLeft = false;
							gameData.elapsedTimeChangeLane = 0.0f;
						}
					} else if (gameData.currentRaceTrackOn == 48 && gameData.isSprinting == 1) { 
						gameData.isSprinting = 2;
						athleteAnim.isMightyGymEffect = false;

						if (gameData.currentLane == 2) {
							gameData.changeLaneLeanLeft = true;
							athleteAnim.isLeaningLeft = true;
							gameData.changeLaneLeanRight = false;
							gameData.elapsedTimeChangeLane = 0.0f;
						} else if (gameData.currentLane == 0) {
							gameData.changeLaneLeanRight = true;
							athleteAnim.isLeaningRight = true;
							gameData.changeLaneLeanLeft = false;
							gameData.elapsedTimeChangeLane = 0.0f;
						}

						uiAmazon.BringOnFeet ();
						uiAmazon.BringOnMightyEffect ();
						uiAmazon.BringOffArrows ();
						isMightyGymEffectStatus = 3;

						waterWakeGO.SetActive (false);

						amazonRaceStatus = 3;

						// maxSpeed is set to 15 before speed is copied from it, so the runner
						// leaves this tile at exactly 15.
						playerRMC.maxSpeed = 15.0f;
						playerRMC.autoSprint = false;

						gameData.LeftFoot ();
						gameData.RightFoot ();

						playerRMC.speed = playerRMC.maxSpeed;

						gameData.isSprinting = 0;
					} 

					// Reaching tile 11 while being chased stops the queen bee runner and the
					// ambient sound. Tiles 103 and 129 do the same for falling debris below.
					if (gameData.currentRaceTrackOn == 11 && athleteAnim.isBeingChased == true) {
						queenBeeMC.HaltRunner ();
						sFX.StopAmbient ();
					}

					if (gameData.currentRaceTrackOn == 103 || gameData.currentRaceTrackOn == 129) {
						if (athleteAnim.isBeingChased == true) {
							fallingDebrisMC.HaltRunner ();
							sFX.StopAmbient ();
						}
					}

					// Per-tile components are read from window slot 1, three slots behind the tile
					// appended above. The runner's waypoint path restarts from its first point.
					trackWayPoint.waypoints = trackCurrent [1].GetComponent<WayPointsFollow> ().waypoints;
					trackWayPoint.currentWp = 0;

					if (gameData.currentRaceTrackOn == 39) {
						athleteAnim.isClimbingSteps = false;
						// The run restarts at 55 percent of maxSpeed, for example 8.25 when
						// maxSpeed is 15.
						gameData.LaunchPlayerIntoRun (3, 5, 4, playerRMC.maxSpeed * 0.55f);
					}
						
					// The steep-steps camera is on only for types 28 and 33. Any other type
					// reaching this line turns it off.
					if (gameData.currentRaceTrackOn == 28 || gameData.currentRaceTrackOn == 33) {
						steepStepsUpCam.SetActive (true);
					} else {
						steepStepsUpCam.SetActive (false);
					}

					if (gameData.currentRaceTrackOn == 40) {
						cameraTilePrefab = trackCurrent [1].GetComponent<TilePrefabCam> ().prefabCam;
					} 

					if (gameData.currentRaceTrackOn == 43) {
						balancePoleAnims = trackCurrent [1].GetComponent<BalancePoleWobble> ();
						axesSwinging = trackCurrent [1].GetComponent<HammerTime> ();
						axesSwinging.isAudioActive = true;
						// The three axe swoosh slots are bound to sFX's second, third and fourth
						// sources, so HammerTime plays through the shared audio sources.
						axesSwinging.axeSwooshAudioSource [0] = sFX.audioSourceSFX2;
						axesSwinging.axeSwooshAudioSource [1] = sFX.audioSourceSFX3;
						axesSwinging.axeSwooshAudioSource [2] = sFX.audioSourceSFX4;
					}

					if (gameData.currentRaceTrackOn == 38) {
						rootExplode = trackCurrent [1].GetComponent<BoulderRootExplode>();
					}

					if (gameData.currentRaceTrackOn == 42 || gameData.currentRaceTrackOn == 104) {
						beehiveExplode = trackCurrent [1].GetComponent<BeehiveExplode>();
					}

					if (gameData.currentRaceTrackOn == 37) {
						footprintCutScene = trackCurrent [1].GetComponent<FootprintPuddle> ();
					}

					if (gameData.currentRaceTrackOn == 29) {
						steepMudslideDownCam.SetActive (true);
					}
						
					if (gameData.currentRaceTrackOn == 29 || gameData.currentRaceTrackOn == 86 || gameData.currentRaceTrackOn == 87 || gameData.currentRaceTrackOn == 89 || gameData.currentRaceTrackOn == 88) {
						// Mudslide tiles replace the mudslide follower's waypoints with the ones
						// on slot 1 and restart them from index 0.
						mudslideWayPoint.waypoints = trackCurrent [1].GetComponent<WayPointsFollow> ().waypoints;
						mudslideWayPoint.currentWp = 0;
					}

					// Type 81 is in this list too, so that tile gets both the lean set above and
					// the splash camera.
					if (gameData.currentRaceTrackOn == 32 || gameData.currentRaceTrackOn == 83  || gameData.currentRaceTrackOn == 35 || gameData.currentRaceTrackOn == 36 || gameData.currentRaceTrackOn == 84 || gameData.currentRaceTrackOn == 85 || gameData.currentRaceTrackOn == 77 || gameData.currentRaceTrackOn == 81)  {
						camWaterSplashGO.SetActive (true);
					} else {
						camWaterSplashGO.SetActive (false);
					}
				}
					
			}

			// CheckForHit sets this to 1 when a hit explodes the beehive. Each later switch adds
			// one, so the look-back camera turns off on the second switch, when the value reaches
			// 3, and the counter returns to 0.
			if (hasExplodedBeehive > 0) {
				hasExplodedBeehive++;

				if (hasExplodedBeehive == 3) {
					cameraLookBack.SetActive (false);
					hasExplodedBeehive = 0;
				}
			}



			if (gameData.currentRaceTrackOn == 71 || gameData.currentRaceTrackOn == 112 || gameData.currentRaceTrackOn == 74 || gameData.currentRaceTrackOn == 114) {
				print ("=>MOVED ONTO SPIDER'S WEB TRAP [" + courseData.course.trackPrefabName[gameData.currentRaceTrackOn] + "], SET THEM UP! currentRaceTrackIndex[" + currentRaceTrackIndex +  "]");
				// Spider-web tiles cache the web, its stopping and end points and the burst
				// particles, all from the SpideWebScript on slot 1.
				stoppingPointWeb = trackCurrent [1].GetComponent<SpideWebScript> ().stoppingPointWeb;
				endPointWeb = trackCurrent [1].GetComponent<SpideWebScript> ().endPointWeb;
				webTrapGO = trackCurrent [1].GetComponent<SpideWebScript> ().tileWeb;
				webExplodePS = trackCurrent [1].GetComponent<SpideWebScript> ().webExplodePS;
			}

			if (gameData.currentRaceTrackOn == 30 || gameData.currentRaceTrackOn == 22) {
				// stoppingPointCliff is written by several tile groups below. The groups share no
				// type, so each tile type sets it at most once.
				stoppingPointCliff = trackCurrent [1].GetComponent<TileObjects> ().stoppingPointCliff;	
			}

			if (gameData.currentRaceTrackOn == 90) {
				spikeRoof = trackCurrent [1].GetComponent<SpikeTrapRoof> ();
				// On entering type 90, the spike roof is lowered all the way at once and the
				// ceiling drop sound plays.
				spikeRoof.LowerSpikeRoofAllTheWay ();
				sFX.CeilingDrop ();	
			}

			if (gameData.currentRaceTrackOn == 96 || gameData.currentRaceTrackOn == 97 || gameData.currentRaceTrackOn == 98  || gameData.currentRaceTrackOn == 99) {
				hopScotches = trackCurrent [1].GetComponent<HopScotch> ();
				// Hop-stone progress restarts at 0, and the stopping point comes from the
				// HopScotch component rather than TileObjects.
				hopScotches.currentHopStone = 0;
				stoppingPointCliff = trackCurrent [1].GetComponent<HopScotch> ().stoppingPointHopScotch;
			}

			if (gameData.currentRaceTrackOn == 43 || gameData.currentRaceTrackOn == 25 || gameData.currentRaceTrackOn == 35 || gameData.currentRaceTrackOn == 36 || gameData.currentRaceTrackOn == 84 || gameData.currentRaceTrackOn == 85 || gameData.currentRaceTrackOn == 32 || gameData.currentRaceTrackOn == 83) {
				// Stepping-stone tiles copy the stone list into the shared stepping-stone
				// controller and restart at stone 0. Types 36 and 85 also load the hippo objects
				// and restart at hippo 0.
				steppingStones.stones = trackCurrent [1].GetComponent<SteppingStones> ().stones;
				steppingStones.currentStone = 0;
				stoppingPointCliff = trackCurrent [1].GetComponent<TileObjects> ().stoppingPointCliff;	

				if (gameData.currentRaceTrackOn == 36 || gameData.currentRaceTrackOn == 85) {
					hippoBounces.hippos = trackCurrent [1].GetComponent<HippoBounce> ().hippos;
					hippoBounces.hippoZzz = trackCurrent [1].GetComponent<HippoBounce> ().hippoZzz;
					hippoBounces.hippoFart = trackCurrent [1].GetComponent<HippoBounce> ().hippoFart;

					hippoBounces.hippoRippleSlow = trackCurrent [1].GetComponent<HippoBounce> ().hippoRippleSlow;
					hippoBounces.hippoRippleFast = trackCurrent [1].GetComponent<HippoBounce> ().hippoRippleFast;

					hippoBounces.currentHippo = 0;
				}
			}

			if (gameData.currentRaceTrackOn == 76 || gameData.currentRaceTrackOn == 126 || gameData.currentRaceTrackOn == 93) {
				stoppingPointCliff = trackCurrent [1].GetComponent<TileObjects> ().stoppingPointCliff;	
				newPosition = trackCurrent [1].GetComponent<TileObjects> ().newPosition;
				// Temple-door tiles cache the door and its particle systems from TileObjects. Type
				// 93 also starts the door-closing animation and the bang particles, and sets
				// slidingDoorDustState to 1.
				templeDoorPrefabGO = trackCurrent [1].GetComponent<TileObjects> ().templeDoor;
				templeDoorSiltPS = trackCurrent [1].GetComponent<TileObjects> ().templeDustTopPS;
				templeDoorBangPS = trackCurrent [1].GetComponent<TileObjects> ().templeDoorBangPS;
			
				if (gameData.currentRaceTrackOn == 93) {
					templDoorSlidingAnim = trackCurrent [1].GetComponent<TileObjects> ().templeDoorAnim;
					templDoorSlidingAnim.Play ("Sliding_Door_Close");
					slidingDoorDustState = 1;
					templeDoorBangPS.Play ();
				}
			}

			if (gameData.currentRaceTrackOn == 33) {
				climbMudSteep = trackCurrent [1].GetComponent<ClimbMudSteep> ();
				// The climb component is given the runner object and reset to its first stage, not
				// climbing, each time type 33 is entered.
				climbMudSteep.runnerGO = athleteAnimGO;
				climbMudSteep.currentStage = 0;
				climbMudSteep.isClimbing = 0;
			}

			if (gameData.currentRaceTrackOn == 28) {
				gameData.steepSteps = trackCurrent [1].GetComponent<SteepSteps> ();
				gameData.steepSteps.currentStep = 0;
			}

			// Types 22 and 30 also take their jump point from a JumpPoint component on slot 1,
			// alongside the cliff stopping point set above.
			if (gameData.currentRaceTrackOn == 22 || gameData.currentRaceTrackOn == 30) {
				jumpPoint = trackCurrent [1].GetComponent<JumpPoint> ().jumpPoint;
			}			
	}


	/// <summary>
	/// ForceMode.Impulse changes velocity at once by force divided by mass. For example, jumpPower
	/// 2 pushes with (40, 40, 0), up and along +x in equal parts.
	/// </summary>
	private void JumpOff() {
		Vector3 jumpVector = new Vector3(20, 20, 0);
		runnerRB.AddForce(jumpVector * jumpPower, ForceMode.Impulse);
	}

	/**
	 * Every tile jump, level generates next tile, reouseses previous tile. 
	 */
	private void CheckBackgroundLoop() {
		// Each newTrack flag is a handshake: 1 asks for a switch, 2 is a one-second cooldown, and
		// 0 is idle. A flag left at 1 on a lily pad is retried on every call until the runner is
		// off the pad. During a cut scene all three chase branches are skipped.
		if (isUsingBoulder && !gameData.isCutScene) {
			if (boulderAirborneState.newTrack == 1) {
				if (!boulderAirborneState.isLillyPad) {
					print ("===>BOULDER NEW TRACK!!!");
					// SwitchLoop also runs for the main track only while the crushed state is
					// above 0, and always before BoulderSwitchLoop.
					if (airborneState.crushedByBoulderState > 0) {
						SwitchLoop ();
					}
					BoulderSwitchLoop ();
					boulderAirborneState.newTrack = 2;
				}
			}

			if (boulderAirborneState.newTrack == 2) {
				// All three chase modes count down on the same boulderElapsedTimeNewTrack timer.
				boulderElapsedTimeNewTrack += Time.deltaTime;
				if (boulderElapsedTimeNewTrack >= 1.0f) {
					boulderElapsedTimeNewTrack = 0.0f;
					boulderAirborneState.newTrack = 0;
				}
			}
		}

		if (isUsingQueenBee && !gameData.isCutScene) {
			if (queenBeeAirborneState.newTrack == 1) {
				if (!queenBeeAirborneState.isLillyPad) {
					if (airborneState.stungByQueenBeeState > 0) {
						SwitchLoop ();
					}
					BoulderSwitchLoop ();
					queenBeeAirborneState.newTrack = 2;
				}
			}

			if (queenBeeAirborneState.newTrack == 2) {
				boulderElapsedTimeNewTrack += Time.deltaTime;
				if (boulderElapsedTimeNewTrack >= 1.0f) {
					boulderElapsedTimeNewTrack = 0.0f;
					queenBeeAirborneState.newTrack = 0;
				}
			}
		}

		if (isUsingFallingDebris && !gameData.isCutScene) {
			if (fallingDebrisAirborneState.newTrack == 1) {
				if (!fallingDebrisAirborneState.isLillyPad) {
					if (airborneState.crushedByFallingDebrisState > 0) {
						SwitchLoop ();
					}

					BoulderSwitchLoop ();
					fallingDebrisAirborneState.newTrack = 2;
				}
			}

			if (fallingDebrisAirborneState.newTrack == 2) {
				boulderElapsedTimeNewTrack += Time.deltaTime;
				if (boulderElapsedTimeNewTrack >= 1.0f) {
					boulderElapsedTimeNewTrack = 0.0f;
					fallingDebrisAirborneState.newTrack = 0;
				}
			}
		}

		if (airborneState.newTrack == 1) {
			if (!airborneState.isLillyPad) {
				// On type 33 while climbing mud, and on type 11, the track does not advance.
				// LeanRunner still runs, and the flag still moves on to cooldown.
				if ((gameData.currentRaceTrackOn == 33 && playerRMC.airborneState.isClimbingMud == true) || gameData.currentRaceTrackOn == 11) {
				} else {
					SwitchLoop ();
				}
					LeanRunner ();

				airborneState.newTrack = 2; 
			}
		}

		if (airborneState.newTrack == 2) {
			elapsedTimeNewTrack += Time.deltaTime;
			// After a second at 2 the flag goes back to 0, so the airborne state can ask for the
			// next switch.
			if (elapsedTimeNewTrack >= 1.0f) {
				elapsedTimeNewTrack = 0.0f;
				airborneState.newTrack = 0;
			}
		}
	}

	private void CoinCollectCheck() {
		// While the runner is in the hit state, the coin and gem flags are left set, so they are
		// counted once the hit ends.
		if (airborneState.hasBeenHit == false) {
			if (airborneState.isCoinCollected == true) {
				sFX.PickupCoin ();
				// A coin adds 1, saves the total to the profile, updates and pulses the counter,
				// clears its flag so it is counted once, and adds one step to all four coin
				// achievements.
				coinCount++;
				PlayerProfiles.SetCoinCount (gameData.currentPlayerProfile, coinCount);			
				coinData.text = coinCount.ToString ();
			
				coinDataAnimator.SetTrigger ("Pulse");		
		
				airborneState.isCoinCollected = false;

				coins1000.IncrementAchievementValue ();
				coins5000.IncrementAchievementValue ();
				coins10000.IncrementAchievementValue ();
				coins50000.IncrementAchievementValue ();
			}

			if (airborneState.isGemCollected == true) {
				int coinBonus = 10;
				/*Only want highest one from complete get to set achievement value*/
				int achievementAmount = coins50000.achievementValue + coinBonus;
				sFX.PickupGem ();
				coinCount += coinBonus;
				PlayerProfiles.SetCoinCount (gameData.currentPlayerProfile, coinCount);			
				coinData.text = coinCount.ToString ();

				coinDataAnimator.SetTrigger ("Pulse");		

				airborneState.isGemCollected = false;

				coins1000.SetAchievementValue (achievementAmount);
				coins5000.SetAchievementValue (achievementAmount);
				coins10000.SetAchievementValue (achievementAmount);
				coins50000.SetAchievementValue (achievementAmount);
			}
		}
	}

	private void PrepareForEndScene() {
		uiAmazon.BringOffFeet ();
		uiAmazon.BringOffMightyEffect ();

		// The foot and mighty-effect UI are removed before the fade to the end scene starts.
		FadeToShamenScene (true);
	}

	public void PlayAgain() {
		print ("==> PLAY AGAIN!!!");
		// Reset runs before ResetWorld, and both run before the feet are lifted.
		Reset ();

		ResetWorld ();

		gameData.LiftLeftFootUp ();
		gameData.LiftRightFootUp ();
	}

	/**
	 * Checks is player has been hit from pitfalls or low ceiling or a pound drop.
	 */
	private void CheckForHit() {
		// Hits count only when raceStatus is above RACE_3, and only while the runner is not
		// already in the hit state.
		if (gameData.raceStatus > GameData.RACE_3) {
			if (airborneState.hasBeenHit == false) {
				// Each hit flag counts only while its dodge animation is not playing. A slide hit
				// needs none of the three slide clips playing, an obstacle hit needs no vault, and
				// a pitfall hit needs no jump. A water hit always counts.
				if ( (playerRMC.airborneState.isHitSlide == true && (!athleteAnim.athleteAnim.IsPlaying("Slide Under Obstacle Start") && !athleteAnim.athleteAnim.IsPlaying("Slide Under Obstacle Hold")  && !athleteAnim.athleteAnim.IsPlaying("Slide Under Obstacle End") ) ) || playerRMC.airborneState.isHitWater == true ||   
					(playerRMC.airborneState.isHitObstacleJump == true && !athleteAnim.athleteAnim.IsPlaying("Vault Over Obstacle")) || (playerRMC.airborneState.isHitPitfallJump == true && !athleteAnim.athleteAnim.IsPlaying("Jump Amazon"))) {
					print ("=>HIT PLAYER - LOSE COINS!!!");
					if (gameData.currentRaceTrackOn == 42) {
						beehiveExplode.ExplodeBeehive ();
						hasExplodedBeehive = 1;
						cameraLookBack.SetActive (true);
					}

					athleteAnim.Hit ();
					sFX.PickupGem ();
					coinBurstPS.Play ();

					if (playerRMC.airborneState.isHitWater == true) {
						// The splash goes to the runner's x and z but keeps the particle system's
						// own height. The camera position at impact is saved so it can be held
						// during recovery.
						Vector3 splashPos = new Vector3 (athleteAnimGO.transform.position.x, waterSplashPS.transform.position.y, athleteAnimGO.transform.position.z);
						waterSplashPS.transform.position = splashPos;
						waterSplashPS.Play ();

						hitWaterCamPosition = camDirector.camPosition [0].transform.position;
					}

					// A hit on type 43 does not slow the runner.
					if(gameData.currentRaceTrackOn != 43) {
						playerRMC.SlowRunner ();
					} 
					// The loss is clamped at zero. If coinCount is smaller than COIN_AMOUNT_LOST,
					// the result is 0 and is saved that way.
					coinCount -= COIN_AMOUNT_LOST;
					if (coinCount < 0) {
						coinCount = 0;
					}
					PlayerProfiles.SetCoinCount (gameData.currentPlayerProfile, coinCount);			
					coinData.text = coinCount.ToString ();
					coinDataAnimator.SetTrigger ("Pulse");
					airborneState.hasBeenHit = true;
					isFlashing = true;	
					elapsedHitTime = 0.0f;
				}

			} else {
				elapsedHitTime += Time.deltaTime;
				// Recovery needs at least 0.5 seconds and all four hit flags cleared. Until then
				// the camera is held at the impact position for water hits, and the generic ouch
				// clip is restarted whenever it stops.
				if (elapsedHitTime >= 0.5f && playerRMC.airborneState.isHitSlide == false && playerRMC.airborneState.isHitObstacleJump == false && playerRMC.airborneState.isHitPitfallJump == false && playerRMC.airborneState.isHitWater == false) {
						print ("=>OUT OF DANGER ZONE!");
						airborneState.hasBeenHit = false;
						isFlashing = false;
						flashStatus = 0;
						// The body is shown and flashStatus cleared on recovery, so the flashing
						// ends with the runner visible.
						athleteBodyGO.SetActive (true);
						athleteAnim.athleteAnim.Stop ();
				} else {
					if (playerRMC.airborneState.isHitWater == true) {
						camDirector.gameCam.transform.position = hitWaterCamPosition;
					}
					if (!athleteAnim.athleteAnim.IsPlaying("Ouch Generic")) {
						athleteAnim.athleteAnim.Play ("Ouch Generic");
					}
				}
			}
		} 
	}
}
