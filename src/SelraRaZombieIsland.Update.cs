/*
 * Drives one zombie-island running level from a single per-frame Update in a partial
 * MonoBehaviour. An end-of-level sequence is kept in gameData.fadeOutShamenState. It is entered at
 * 10, 20 or 999 and then steps through 1, 2 and 3 to close a loading circle, tear the level down
 * and hand off to another scene. States 4 to 6 open the circle again and bring up the result UI.
 * Gameplay runs only while that state is 0, 1, 2 or 10, covering the countdown, lane changes,
 * vehicle entry and exit, chaser cut scenes, sneaking, stepping stones, balancing, waypoint
 * steering and forward movement. Most mechanics are small integer state fields advanced at most
 * one step per frame by polling Animation.IsPlaying, and one-shot airborneState flags are cleared
 * once acted on.
 */
using UnityEngine;

public partial class SelraRaZombieIsland : MonoBehaviour
{
	/// <summary>
	/// Sections run in a fixed order each frame: fade-out states first, then the result-screen
	/// states, then the whole gameplay update behind a gate on the fade-out state. A state changed
	/// by one section is seen by a later section in the same frame, but by an earlier section only
	/// on the next frame.
	/// </summary>
	void Update()
	{
		// FADE OUT STATUS
		if (gameData.fadeOutShamenState == 10)
		{
			// State 10 is a three-second hold before the outro. elapsedTimeFadeOutOutro is shared
			// with state 20 and is zeroed whenever either timer completes, so the next timed state
			// starts from zero.
			elapsedTimeFadeOutOutro += Time.deltaTime;
			float timeToFadeOut = 3.0f;
			if (elapsedTimeFadeOutOutro >= timeToFadeOut)
			{
				// Level 1 and levels 16 and above go straight to closing the loading circle in
				// state 1; every other level first plays the rescued-kid scene in state 999.
				// cutSceneState is zeroed so that scene takes its set-up branch; the same field
				// also drives the lead-in cut scene on tracks 44 and 81.
				if (gameData.currentCourseLevel == 1 || gameData.currentCourseLevel >= 16)
				{
					gameData.fadeOutShamenState = 1;
				} else {
					cutSceneState = 0;
					gameData.fadeOutShamenState = 999;
				}
				elapsedTimeFadeOutOutro = 0f;
			}
		}

		if (gameData.fadeOutShamenState == 999)
		{
			// First frame of state 999: shows the kid, plays the run-on clip with the idle loop
			// queued behind it, and sets cutSceneState to 1 so set-up happens once. Later frames
			// wait until the run-on clip stops, then move to state 1.
			if (cutSceneState == 0)
			{
				cutSceneState = 1;
				athleteAnim.isStanding = true;
				
				_rescuedKid.transform.parent.gameObject.SetActive(true);
				_rescuedKidAnim.Stop();
				_rescuedKidAnim.Play("Run on from Left");
				_rescuedKidAnim.PlayQueued("Idle loop");
				
				// The kid's parent object is re-parented to the rescue anchor, given the anchor's
				// rotation and zeroed in local position, so it lands exactly on the anchor
				// whatever its earlier parent or position.
				_rescuedKid.transform.parent.SetParent(_rescuedKidRescuePosition);
				_rescuedKid.transform.parent.rotation = _rescuedKidRescuePosition.rotation;
				_rescuedKid.transform.parent.localPosition = Vector3.zero;
			} else {
				if (cutSceneState == 1)
				{
					if (!_rescuedKidAnim.IsPlaying("Run on from Left"))
					{
						gameData.fadeOutShamenState = 1;
					}
				}
			}
		}

		// State 20 is a one-second hold that leads to the same closing step as state 10, without
		// the rescued-kid scene.
		if (gameData.fadeOutShamenState == 20)
		{
			elapsedTimeFadeOutOutro += Time.deltaTime;
			float timeToFadeOut = 1.0f;
			if (elapsedTimeFadeOutOutro >= timeToFadeOut)
			{
				gameData.fadeOutShamenState = 1;
				elapsedTimeFadeOutOutro = 0f;
			}
		}

		// State 1 lasts one frame: it starts the circle's "Close" clip, hides the speed bar, time
		// and coin HUD, and moves to state 2. Because state 2 is still inside the gameplay gate
		// below, gameplay keeps running until the circle has closed.
		if (gameData.fadeOutShamenState == 1)
		{
			loadingCircleGO.SetActive(true);
			loadingCircleAnim.Play("Close");
			gameData.fadeOutShamenState = 2;
			_rescuedKidAnim.Play("Celebrate End Of Level");
			uiAmazon.speedBar.gameObject.SetActive(false);
			timeData.gameObject.SetActive(false);
			coinData.transform.parent.gameObject.SetActive(false);
		} else {
			if (gameData.fadeOutShamenState == 2)
			{
				// State 2 polls until "Close" has stopped; state 3 is then handled on the next
				// frame, since this if/else chain has already been passed.
				if (!loadingCircleAnim.IsPlaying("Close"))
				{
					gameData.fadeOutShamenState = 3;
				}
			} else {
				// State 3 runs once and tears the level down. It destroys the pooled track pieces,
				// the zombies and their AI components, every object tagged "Marker Bar", the
				// chasers, the player object and both follow cameras, and nulls the arrays. From
				// state 3 on, the gameplay gate below is closed, so nothing later in this method
				// reads these references.
				if (gameData.fadeOutShamenState == 3)
				{
					// DESTROY ZOMBIE ISLAND TRACK STUFF
					for (int i = 0; i < trackCurrent.Length; i++)
					{
						Destroy(trackCurrent[i]);
					}
					trackCurrent = null;
					
					for (int i = 0; i < trackLoopsALL.Length; i++)
					{
						Destroy(trackLoopsALL[i]);
					}
					trackLoopsALL = null;
					
					for (int i = 0; i < zombiePoolGO.Length; i++)
					{
						Destroy(zombiePoolGO[i]);
						// zombiePoolAI is indexed with zombiePoolGO's bounds, so it must be at
						// least as long as zombiePoolGO.
						Destroy(zombiePoolAI[i]);
					}
					zombiePoolGO = null;
					zombiePoolAI = null;
										
					GameObject[] markerBarGO;
					markerBarGO = GameObject.FindGameObjectsWithTag("Marker Bar");
					for (int i = 0; i < markerBarGO.Length; i++)
					{
						Destroy(markerBarGO[i]);
					}
					markerBarGO = null;
					
					Destroy(combineGO);
					Destroy(athleteAnimGO);
					Destroy(cameraLookForward.gameObject);
					Destroy(cameraLookBack.gameObject);
					Destroy(giantGO);
					Destroy(hoardesGO);
					System.GC.Collect();
					
					GenericLevelEndAchievementCheck();
					
					// A PlayerProfiles.GetMode() of 2 is the mode this code logs as time trial: it
					// returns to the "Zombie Event Select" scene and parks in state 100. Every
					// other mode runs the story achievement check and parks in state 30. It then
					// either continues through uiAmazon when level 16 was won, or calls
					// SwitchToShameScene.
					if (PlayerProfiles.GetMode() == 2)
					{
						print ("=>IS TIME TRIAL MODE");
						gameData.sceneToLoad = "Zombie Event Select";
						gameData.LeaveScene();
						gameData.fadeOutShamenState = 100;
						audioListenerNonPlayerGO.SetActive(true);
					} else {
						StoryModeLevelEndAchievementCheck();
						print ("=>STORY MODE");
						
						gameData.fadeOutShamenState = 30;
						audioListenerNonPlayerGO.SetActive(true);
						
						if (gameData.currentCourseLevel == 16 && raceSuccess)
						{
							uiAmazon.PressedContinueButton();
						} else {
							SwitchToShameScene();
						}
					}
				}
			}
		}

		// States 4 to 6 run the reverse. State 4 activates the circle and starts its "Open" clip,
		// and state 5 waits for the clip to finish. It then hides the circle, enables the UI
		// canvas and next button, and builds the speech bubble from raceSuccess and isOutOfTime.
		// None of these states is inside the gameplay gate, so the level does not update while
		// they run.
		if (gameData.fadeOutShamenState == 4)
		{
			loadingCircleGO.SetActive(true);
			loadingCircleAnim.Play("Open");
			gameData.fadeOutShamenState = 5;
		} else {
			if (gameData.fadeOutShamenState == 5)
			{
				if (!loadingCircleAnim.IsPlaying("Open"))
				{
					gameData.fadeOutShamenState = 6;
					loadingCircleGO.SetActive(false);
					uiCanvas.enabled = true;
					uiAmazon.nextButtonPosGO.SetActive(true);
					uiAmazon.SetUpSpeechBubble(raceSuccess, isOutOfTime);
				}
			}
		}
		
		
		// 30 and 100 are parked end states that only keep the non-player audio listener on.
		// Gameplay runs only for states 0, 1, 2 and 10; 3, 4, 5, 6, 20, 999 and any negative value
		// skip the whole block below.
		if (gameData.fadeOutShamenState == 30 || gameData.fadeOutShamenState == 100)
		{
			audioListenerNonPlayerGO.SetActive(true);
		} else if ((gameData.fadeOutShamenState >= 0 && gameData.fadeOutShamenState < 3) || gameData.fadeOutShamenState == 10) {
			// The fog trails the runner by offsetDistance. distanceTravelled is updated near the
			// end of this block, so this uses last frame's total.
			fogTween.currentDistance = uiAmazon.distanceTravelled - fogTween.offsetDistance;
			
			// PLAY SWOOSH
			if (isSwoosh)
			{
				// The zombie-hit sound plays 0.15 s after isSwoosh is set. The flag and timer are
				// then reset, so it plays once per swoosh.
				elapsedTimeSwoosh += Time.deltaTime;
				if (elapsedTimeSwoosh >= 0.15f)
				{
					sFX.PlayZombieHit();
					isSwoosh = false;
					elapsedTimeSwoosh = 0f;
				}
			}

			CheckEncouragementPopup();

			// zCount is rebuilt from scratch each frame as the number of true entries in
			// zombiePoolActive.
			zCount = 0;
			for (int i = 0; i < zombiePoolActive.Length; i++)
			{
				if (zombiePoolActive[i] == true)
					zCount += 1;
			}
			
			// When isSetUpSilo2 is 1, the mudslide path is rebuilt from track waypoints 13 to 17,
			// so the track needs at least 18 waypoints. The path cursor is reset to the first
			// point and the flag is cleared, so this happens once per request.
			if (airborneState.isSetUpSilo2 == 1)
			{
				//=====>MUDSLIDE WELL IN
				mudslideWayPoint.waypoints = new GameObject[5];
				
				mudslideWayPoint.waypoints[0] = trackWayPoint.waypoints[13];
				mudslideWayPoint.waypoints[1] = trackWayPoint.waypoints[14];
				mudslideWayPoint.waypoints[2] = trackWayPoint.waypoints[15];
				mudslideWayPoint.waypoints[3] = trackWayPoint.waypoints[16];
				mudslideWayPoint.waypoints[4] = trackWayPoint.waypoints[17];
				
				mudslideWayPoint.currentWp = 0;
				airborneState.isSetUpSilo2 = 0;
			}

			CalculateChaseObjectSpeed();

			CheckForZombieContact();
			
			CutSceneCombine();
			CutSceneGiant();
			
			
			// Auto-triggered obstacle jump, launched at three quarters of top speed (a maxSpeed of
			// 15 gives 11.25). The flag is cleared here, so the later obstacle-jump check sees it
			// under auto-trigger only if something in between sets it again this frame.
			if (playerRMC.airborneState.isObstacleJump == true && isAutoTrigger == true)
			{
				playerRMC.airborneState.isObstacleJump = false;
				athleteAnim.ObstacleJump();
				sFX.Jump02();
				gameData.LaunchPlayerIntoRun(4, 5, 4, playerRMC.maxSpeed*0.75f);
			}

			
			// Being crushed by the combine takes three states. State 1 hides the body, switches to
			// the forward camera and starts a timer. State 2 waits a little over 0.2 s, then ends
			// the chase pose, halts the combine if one is in use, stops ambient sound and calls
			// FadeToShamenScene(false). State 3 is terminal here. The giant capture below follows
			// the same steps and shares elapsedTimeCrushed.
			if (airborneState.crushedByCombineState == 1)
			{
				athleteBodyGO.SetActive(false);
				athleteAnim.isCrushedByBoulder = true;
				
				airborneState.crushedByCombineState = 2;
				
				cameraLookForward.SetActive(true);
				cameraLookBack.SetActive(false);

				elapsedTimeCrushed = 0f;
			} else {
				if (airborneState.crushedByCombineState == 2)
				{
					elapsedTimeCrushed += Time.deltaTime;
					if (elapsedTimeCrushed > 0.2f)
					{
						airborneState.crushedByCombineState = 3;
						athleteAnim.isBeingChased = false;
						
						if (isUsingCombine == true)
							combineMC.HaltRunner();
						
						sFX.StopAmbient();
						FadeToShamenScene(false);
					}
				}
			}
			
			
			if (airborneState.caughtByGiantState == 1)
			{
				athleteBodyGO.SetActive(false);
				athleteAnim.isCrushedByBoulder = true;
				
				airborneState.caughtByGiantState = 2;
				
				cameraLookForward.SetActive(true);
				cameraLookBack.SetActive(false);

				elapsedTimeCrushed = 0f;
			} else {
				if (airborneState.caughtByGiantState == 2)
				{	
					elapsedTimeCrushed += Time.deltaTime;
					if (elapsedTimeCrushed > 0.2f)
					{
						airborneState.caughtByGiantState = 3;
						athleteAnim.isBeingChased = false;
						
						if (isUsingGiant == true)
							giantMC.HaltRunner();
						
						sFX.StopAmbient();
						FadeToShamenScene(false);
						
					}
				}
			}
			
			
			
			if (isBoxcartRacing == true)
			{
				// Each wheel turns about its local z axis at 20 degrees per second per unit of
				// runner speed, so a speed of 20 spins it at 400 degrees per second.
				boxcartWheelFLGO.transform.Rotate(new Vector3(0f, 0f, 20f) * Time.deltaTime * playerRMC.speed);
				boxcartWheelFRGO.transform.Rotate(new Vector3(0f, 0f, 20f) * Time.deltaTime * playerRMC.speed);
				boxcartWheelRLGO.transform.Rotate(new Vector3(0f, 0f, 20f) * Time.deltaTime * playerRMC.speed);
				boxcartWheelRRGO.transform.Rotate(new Vector3(0f, 0f, 20f) * Time.deltaTime * playerRMC.speed);
			}
			
			// tricycleSpeed scales both "Tricycle Ride" and "Chased Ride" from 0 at standstill to
			// 7 at top speed; with maxSpeed 15 and speed 7.5 it is 3.5.
			if (gameData.isTricycleRacing == true)
			{
				//Find speed ratio
				tricycleSpeed = 7f*((1f/playerRMC.maxSpeed) * playerRMC.speed);
				athleteAnim.athleteAnim["Tricycle Ride"].speed = tricycleSpeed;
				
				
				athleteAnim.athleteAnim["Chased Ride"].speed = tricycleSpeed;
				
				tricycleElapsedTime += Time.deltaTime;
				// The squeak interval shrinks as speed nears its top. With maxSpeed 15, a speed of
				// 5 gives 1 s, and a speed of 15 gives 0, so a squeak plays whenever
				// audioSourceSFX2 is free. The timer resets only when a squeak actually plays, so
				// a busy source just delays it to a later frame.
				tricycleSqueakInterval = (playerRMC.maxSpeed - playerRMC.speed) * 0.1f;
				if (tricycleElapsedTime >= tricycleSqueakInterval)
				{
					if (sFX.audioSourceSFX2.isPlaying == false)
					{
						sFX.PlayTricycleSqueek();
						tricycleElapsedTime = 0f;
					}
				}
			}
			
			
			// Q and W change lane through gameData on key release, not on key press.
			if (Input.GetKeyUp(KeyCode.Q)) // MOVE LEFT
			{
				gameData.PlayerChangeLaneLeft();
			}
			if (Input.GetKeyUp(KeyCode.W)) // MOVE RIGHT
			{
				gameData.PlayerChangeLaneRight();
			}
			
			
			CheckForHit();
			CoinCollectCheck();
			
			MightyGymEffect();
			
			FlashingDeath();
			
			// While fadeOutDelay is 1, loadPrefab.DisplayLoading is called for sceneToLoad once
			// more than 0.5 s has passed. Clearing the flag keeps it to a single call.
			if (fadeOutDelay == 1)
			{
				fadeOutDelayTime += Time.deltaTime;
				if (fadeOutDelayTime > 0.5f)
				{
					fadeOutDelay = 0;
					loadPrefab.DisplayLoading(sceneToLoad, 4);
				}
			}
			
			// elapsedGameTime only grows while the gameplay gate is open, so it leaves out the
			// end-of-level states.
			elapsedGameTime += Time.deltaTime;
			
			// A false start holds for just over 2 s, then the countdown restarts from RACE_3 with
			// the runner and world reset. elapsedFalseStartReset is zeroed at the moment the false
			// start is entered in the countdown below.
			if (gameData.raceStatus == GameData.RACE_FALSE_START)
			{
				elapsedFalseStartReset += Time.deltaTime;
				if (elapsedFalseStartReset > 2f)
				{
					gameData.raceStatus = GameData.RACE_3;
					Reset();
					ResetWorld();
				}
			}
			
			// doReset requests the same restart at once, without the two-second hold, and is
			// cleared first so the restart runs once.
			if (airborneState.doReset == true)
			{
				airborneState.doReset = false;
				gameData.raceStatus = GameData.RACE_3;
				Reset();
				ResetWorld();
			}
			
			//==>Trike Rotation Handling
			if (gameData.raceStatus == GameData.RACE_GO_CD)
			{
				// Trike leaning runs only during RACE_GO_CD and not while being chased. Each side
				// has its own state: 0 idle, 1 requested by the waypoint steering further down, 2
				// turning in, 3 turning back out. When the left side is idle and no trike clip
				// plays, "Tricycle Ride" is restarted at the current tricycleSpeed.
				if (gameData.isTricycleRacing == true && athleteAnim.isBeingChased == false)
				{
					if (tricycleTurnLeftStatus == 0 && !athleteAnim.athleteAnim.IsPlaying("Tricycle Spin Out") && !athleteAnim.athleteAnim.IsPlaying("Tricycle Turn Left")  && !athleteAnim.athleteAnim.IsPlaying("Tricycle Turn Right") && !athleteAnim.athleteAnim.IsPlaying("Tricycle Ride"))
					{
						athleteAnim.athleteAnim["Tricycle Ride"].speed = tricycleSpeed;
						athleteAnim.athleteAnim.Play("Tricycle Ride");
					}

					
					if (tricycleTurnLeftStatus == 1)
					{
						if (!athleteAnim.athleteAnim.IsPlaying("Tricycle Turn Left"))
						{
							// Turn in: the body tilts about z by a quarter of the turn angle over
							// 0.15 s, so a 40 degree turn leans it 10 degrees. The turn clip plays
							// at the ride speed, and the right side below uses the negated tilt.
							LeanTween.rotateLocal(athleteBodyGO, new Vector3(0f, 0f, tricycleTiltLeftAngle/4f), 0.15f);
							athleteAnim.athleteAnim.Stop();
							athleteAnim.athleteAnim["Tricycle Turn Left"].speed = tricycleSpeed;
							athleteAnim.athleteAnim.Play("Tricycle Turn Left");
							tricycleTurnLeftStatus = 2;
						}
					} else {
						if (tricycleTurnLeftStatus == 2)
						{
							if (!athleteAnim.athleteAnim.IsPlaying("Tricycle Turn Left"))
							{
								LeanTween.rotateLocal(athleteBodyGO, new Vector3(0f, 0f, 0f), 0.15f);
								athleteAnim.athleteAnim.Stop();
								// Turn out: the body levels again and the turn clip is given
								// negative speed so it runs backwards, then the ride clip is
								// played. State 3 waits for the turn clip to stop before returning
								// to 0.
								athleteAnim.athleteAnim["Tricycle Turn Left"].speed = -tricycleSpeed;
								athleteAnim.athleteAnim.Play("Tricycle Turn Left");
								
								athleteAnim.athleteAnim["Tricycle Ride"].speed = tricycleSpeed;
								athleteAnim.athleteAnim.Play("Tricycle Ride");
								tricycleTurnLeftStatus = 3;
							}
						} else {
							if (tricycleTurnLeftStatus == 3)
							{
								if (!athleteAnim.athleteAnim.IsPlaying("Tricycle Turn Left"))
								{
									LeanTween.rotateLocal(athleteBodyGO, new Vector3(0f, 0f, 0f), 0.15f);
									tricycleTurnLeftStatus = 0;
								}
							}
						}
					}
					
					if (tricycleTurnRightStatus == 1)
					{
						if (!athleteAnim.athleteAnim.IsPlaying("Tricycle Turn Right"))
						{
							LeanTween.rotateLocal(athleteBodyGO, new Vector3(0f, 0f, -(tricycleTiltRightAngle/4f)), 0.15f);
							athleteAnim.athleteAnim.Stop();
							
							athleteAnim.athleteAnim["Tricycle Turn Right"].speed = tricycleSpeed;
							athleteAnim.athleteAnim.Play("Tricycle Turn Right");
							
							tricycleTurnRightStatus = 2;
						}
					} else {
						if (tricycleTurnRightStatus == 2)
						{
							if (!athleteAnim.athleteAnim.IsPlaying("Tricycle Turn Right"))
							{
								LeanTween.rotateLocal(athleteBodyGO, new Vector3(0f, 0f, 0f), 0.15f);
								athleteAnim.athleteAnim.Stop();
								
								athleteAnim.athleteAnim["Tricycle Turn Right"].speed = -tricycleSpeed;
								athleteAnim.athleteAnim.Play("Tricycle Turn Right");
								athleteAnim.athleteAnim["Tricycle Ride"].speed = tricycleSpeed;
								athleteAnim.athleteAnim.Play("Tricycle Ride");
								tricycleTurnRightStatus = 3;
							}
						} else {
							if (tricycleTurnRightStatus == 3)
							{
								if (!athleteAnim.athleteAnim.IsPlaying("Tricycle Turn Right"))
								{
									LeanTween.rotateLocal(athleteBodyGO, new Vector3(0f, 0f, 0f), 0.15f);
									tricycleTurnRightStatus = 0;
								}
							}
						}
					}
				}
			}
			
			
			// Snowboarding, boxring left, right
			if (gameData.raceStatus == GameData.RACE_GO_CD && ((isSnowboardRacing == true || isBoxcartRacing == true) && (gameData.currentRaceTrackOn == 30 || gameData.currentRaceTrackOn == 31 || gameData.currentRaceTrackOn == 32 || gameData.currentRaceTrackOn == 88 || gameData.currentRaceTrackOn == 89 || gameData.currentRaceTrackOn == 126 || gameData.currentRaceTrackOn == 127 || gameData.currentRaceTrackOn == 128 || gameData.currentRaceTrackOn == 129 || gameData.currentRaceTrackOn == 130)) || (gameData.raceStatus == GameData.RACE_GO_CD && (gameData.currentRaceTrackOn == 112 || gameData.currentRaceTrackOn == 113 || gameData.currentRaceTrackOn == 114 || gameData.currentRaceTrackOn == 111)))
			{
				// On these tracks a queued lane change is tweened across the track. The target is
				// trackCurrent[1]'s position plus or minus lanePos[currentLane], along the axis
				// chosen by currentRaceCompassDirection: 1 adds on z, 3 subtracts on z, 0
				// subtracts on x, 2 adds on x. With trackCurrent[1] at z 100, lanePos 2.5 and
				// direction 1, the runner tweens to z 102.5. Any other direction moves nothing,
				// but the queue is still cleared.
				if (gameData.changeLaneQueue == 1)
				{
					if (currentRaceCompassDirection == 1)
					{
						float finalPos = trackCurrent[1].transform.position.z + lanePos[gameData.currentLane];
						LeanTween.moveLocalZ(athleteAnimGO, finalPos, laneChangeTime);
					} else {
						if (currentRaceCompassDirection == 3)
						{
							float finalPos = trackCurrent[1].transform.position.z - lanePos[gameData.currentLane];
							LeanTween.moveLocalZ(athleteAnimGO, finalPos, laneChangeTime);
							
						} else {
							if (currentRaceCompassDirection == 0)
							{
								float finalPos = trackCurrent[1].transform.position.x - lanePos[gameData.currentLane];
								LeanTween.moveLocalX(athleteAnimGO, finalPos, laneChangeTime);
								
							} else {
								if (currentRaceCompassDirection == 2)
								{
									float finalPos = trackCurrent[1].transform.position.x + lanePos[gameData.currentLane];
									LeanTween.moveLocalX(athleteAnimGO, finalPos, laneChangeTime);
								}
							}
							
						}
					}
					
					gameData.changeLaneQueue = 0;
				}
				
				if (gameData.changeLaneLeanLeft == true)
				{
					if (isSnowboardRacing == true)
					{
						// Snowboard left turn: it starts only while neither turn-left clip plays
						// and turnLeftAnim is false, and it sets the turn flags even when
						// "Snowboard - Ouch" blocks the clips. The chain is turn start, hold loop,
						// then the end clip at speed -1 so it plays backwards, then the fast loop.
						if (!athleteAnim.athleteAnim.IsPlaying("Snowboard - Fast Turn Left, Start") && !athleteAnim.athleteAnim.IsPlaying("Snowboard - Fast Turn Left, Hold Loop") && athleteAnim.turnLeftAnim == false)
						{
							print ("SNOWBOARD TURN LEFT then HOLD");
							athleteAnim.turnLeftAnim = true;
							athleteAnim.turnRightAnim = false;
							if (!athleteAnim.athleteAnim.IsPlaying("Snowboard - Ouch"))
							{								
								athleteAnim.athleteAnim.Stop();
								
								athleteAnim.athleteAnim["Snowboard - Fast Turn Left, Start"].speed = 1f;
								athleteAnim.athleteAnim.Play("Snowboard - Fast Turn Left, Start");
								
								athleteAnim.athleteAnim.PlayQueued("Snowboard - Fast Turn Left, Hold Loop");
								athleteAnim.athleteAnim["Snowboard - Fast Turn Left, End"].speed = -1f;
								athleteAnim.athleteAnim.PlayQueued("Snowboard - Fast Turn Left, End");
								athleteAnim.athleteAnim.PlayQueued("Snowboard - Fast Loop");
							}
						}
					} else {
						if (isBoxcartRacing == true)
						{
							// Boxcart left turn: the front steering wheels turn to -20 degrees
							// about z over 0.15 s, and "Cart Turn Left" leads into "Cart Hold
							// Left" unless the spin-out clip is playing.
							if (!athleteAnim.athleteAnim.IsPlaying("Cart Turn Left") && !athleteAnim.athleteAnim.IsPlaying("Cart Hold Left") && athleteAnim.turnLeftAnim == false)
							{
								LeanTween.rotateLocal(boxcartWheelTurnFLGO, new Vector3(0f, 0f, -20f), 0.15f);
								LeanTween.rotateLocal(boxcartWheelTurnFRGO, new Vector3(0f, 0f, -20f), 0.15f);
	
								
								athleteAnim.turnLeftAnim = true;
								athleteAnim.turnRightAnim = false;
								if (!athleteAnim.athleteAnim.IsPlaying("Tricycle Spin Out"))
								{
									athleteAnim.athleteAnim.Stop();
									athleteAnim.athleteAnim["Cart Turn Left"].speed = 1f;
									athleteAnim.athleteAnim.Play("Cart Turn Left");
									athleteAnim.athleteAnim.PlayQueued("Cart Hold Left");
								}
							}
						}
					}
					
					// A lean lasts laneChangeTime, counted in gameData.elapsedTimeChangeLane. When
					// it runs out, the lean and turn flags are cleared and the body returns to
					// boxcartSlopeAngle about x. A boxcart also straightens its wheels and plays
					// "Cart Turn Left" backwards into "Cart Ride".
					gameData.elapsedTimeChangeLane += Time.deltaTime;
					if (gameData.elapsedTimeChangeLane >= laneChangeTime)
					{
						gameData.elapsedTimeChangeLane = 0f;
						gameData.changeLaneLeanLeft = false;
						
						athleteAnim.isLeaningLeft = false;
						athleteAnim.isLeaningRight = false;
						
						if (isSnowboardRacing == true)
						{
							print ("=>LEFT BACK INTO Fast Loop");
							athleteAnim.turnLeftAnim = false;
							athleteAnim.turnRightAnim = false;
							LeanTween.rotateLocal(athleteBodyGO, new Vector3(gameData.boxcartSlopeAngle, 0f, 0f), 0.15f);
						} else {
							if (isBoxcartRacing == true)
							{
								LeanTween.rotateLocal(boxcartWheelTurnFLGO, new Vector3(0f, 0f, 0f), 0.15f);
								LeanTween.rotateLocal(boxcartWheelTurnFRGO, new Vector3(0f, 0f, 0f), 0.15f);
	
								athleteAnim.turnLeftAnim = false;
								athleteAnim.turnRightAnim = false;
								if (!athleteAnim.athleteAnim.IsPlaying("Tricycle Spin Out"))
								{
									athleteAnim.athleteAnim.Stop();
									athleteAnim.athleteAnim["Cart Turn Left"].speed = -1f;
									athleteAnim.athleteAnim.Play("Cart Turn Left");
									athleteAnim.athleteAnim.PlayQueued("Cart Ride");
								}
								LeanTween.rotateLocal(athleteBodyGO, new Vector3(gameData.boxcartSlopeAngle, 0f, 0f), 0.15f);
							}
						}
					}
				} else {
					if (gameData.changeLaneLeanRight == true)
					{
						// The right lean mirrors the left one, with the boxcart wheels turned to
						// +20 degrees.
						if (isSnowboardRacing == true)
						{
							if (!athleteAnim.athleteAnim.IsPlaying("Snowboard - Fast Turn Right, Hold Loop") && !athleteAnim.athleteAnim.IsPlaying("Snowboard - Fast Turn Right, End") && athleteAnim.turnRightAnim == false)
							{
								print ("SNOWBOARD TURN RIGHT then HOLD");
								athleteAnim.turnLeftAnim = false;
								athleteAnim.turnRightAnim = true;
								if (!athleteAnim.athleteAnim.IsPlaying("Snowboard - Ouch"))
								{
								
									athleteAnim.athleteAnim.Stop();
									athleteAnim.athleteAnim["Snowboard - Fast Turn Right, Start"].speed = 1f;
									athleteAnim.athleteAnim.Play("Snowboard - Fast Turn Right, Start");
									athleteAnim.athleteAnim.PlayQueued("Snowboard - Fast Turn Right, Hold Loop");
									athleteAnim.athleteAnim["Snowboard - Fast Turn Right, End"].speed = -1f;
									athleteAnim.athleteAnim.PlayQueued("Snowboard - Fast Turn Right, End");
									athleteAnim.athleteAnim.PlayQueued("Snowboard - Fast Loop");
								}
							}
						} else {
							if (isBoxcartRacing == true)
							{
								if (!athleteAnim.athleteAnim.IsPlaying("Cart Turn Right") && !athleteAnim.athleteAnim.IsPlaying("Cart Hold Right") && athleteAnim.turnRightAnim == false)
								{
									LeanTween.rotateLocal(boxcartWheelTurnFLGO, new Vector3(0f, 0f, 20f), 0.15f);
									LeanTween.rotateLocal(boxcartWheelTurnFRGO, new Vector3(0f, 0f, 20f), 0.15f);
		
									athleteAnim.turnLeftAnim = false;
									athleteAnim.turnRightAnim = true;
									if (!athleteAnim.athleteAnim.IsPlaying("Tricycle Spin Out"))
									{
										athleteAnim.athleteAnim.Stop();
										athleteAnim.athleteAnim["Cart Turn Right"].speed = 1f;
										athleteAnim.athleteAnim.Play("Cart Turn Right");
										athleteAnim.athleteAnim.PlayQueued("Cart Hold Right");
									}
								}
							}
						}
						
						// Same timeout as the left lean; the boxcart branch reverses "Cart Turn
						// Right" into "Cart Ride".
						gameData.elapsedTimeChangeLane += Time.deltaTime;
						if (gameData.elapsedTimeChangeLane >= laneChangeTime)
						{
							gameData.elapsedTimeChangeLane = 0f;
							gameData.changeLaneLeanRight = false;
							
							athleteAnim.isLeaningLeft = false;
							athleteAnim.isLeaningRight = false;
							
							if (isSnowboardRacing == true)
							{
								print ("=>RIGHT BACK INTO Fast Loop");
								athleteAnim.turnLeftAnim = false;
								athleteAnim.turnRightAnim = false;
								LeanTween.rotateLocal(athleteBodyGO, new Vector3(gameData.boxcartSlopeAngle, 0f, 0f), 0.15f);
							} else {
								if (isBoxcartRacing == true)
								{
									athleteAnim.turnLeftAnim = false;
									athleteAnim.turnRightAnim = false;
									if (!athleteAnim.athleteAnim.IsPlaying("Tricycle Spin Out"))
									{
										athleteAnim.athleteAnim.Stop();
										athleteAnim.athleteAnim["Cart Turn Right"].speed = -1f;
										athleteAnim.athleteAnim.Play("Cart Turn Right");
										athleteAnim.athleteAnim.PlayQueued("Cart Ride");
									}
									LeanTween.rotateLocal(athleteBodyGO, new Vector3(gameData.boxcartSlopeAngle, 0f, 0f), 0.15f);
								}
							}
						}
					} else {
						if (isSnowboardRacing == true)
						{
						} else {
							if (isBoxcartRacing == true)
							{
								// With no lean, a boxcart that is not playing "Cart Ride" gets its
								// turn flags cleared, its wheels straightened and "Cart Ride"
								// restarted. A snowboard needs nothing here.
								if (!athleteAnim.athleteAnim.IsPlaying("Cart Ride"))
								{
									athleteAnim.turnLeftAnim = false;
									athleteAnim.turnRightAnim = false;
									
									LeanTween.rotateLocal(boxcartWheelTurnFLGO, new Vector3(0f, 0f, 0f), 0.15f);
									LeanTween.rotateLocal(boxcartWheelTurnFRGO, new Vector3(0f, 0f, 0f), 0.15f);
		
									if (!athleteAnim.athleteAnim.IsPlaying("Tricycle Spin Out"))
									{
										athleteAnim.athleteAnim.Play("Cart Ride");
									}
								}
							}
						}
					}
					
					// lock off the pos so user cannot sideways slide
					if (currentRaceCompassDirection == 1)
					{
						// This lock runs whenever no left lean is active, including during a right
						// lean. It writes the world position every frame, using the same axis and
						// sign mapping as the lane tween above.
						float finalPos = trackCurrent[1].transform.position.z + lanePos[gameData.currentLane];
						athleteAnimGO.transform.position = new Vector3(athleteAnimGO.transform.position.x, athleteAnimGO.transform.position.y, finalPos);
					} else {
						if (currentRaceCompassDirection == 3)
						{
							float finalPos = trackCurrent[1].transform.position.z - lanePos[gameData.currentLane];
							athleteAnimGO.transform.position = new Vector3(athleteAnimGO.transform.position.x, athleteAnimGO.transform.position.y, finalPos);
						} else {
							if (currentRaceCompassDirection == 0)
							{
								float finalPos = trackCurrent[1].transform.position.x - lanePos[gameData.currentLane];
								athleteAnimGO.transform.position = new Vector3(finalPos, athleteAnimGO.transform.position.y, athleteAnimGO.transform.position.z);
							} else {
								if (currentRaceCompassDirection == 2)
								{
									float finalPos = trackCurrent[1].transform.position.x + lanePos[gameData.currentLane];
									athleteAnimGO.transform.position = new Vector3(finalPos, athleteAnimGO.transform.position.y, athleteAnimGO.transform.position.z);
								}
							}
						}
					}
				}
			}
			
			// The letter-jump flag triggers the mighty jump once and is cleared.
			if (playerRMC.airborneState.isMightyLetterJump == true)
			{
				playerRMC.airborneState.isMightyLetterJump = false;
				athleteAnim.MightyJump();
			}
			
			if (playerRMC.airborneState.isMightyGymEffect == true)
			{
				// A gym pickup sets mightyGymEffectStatus for MightyGymEffect. If the runner is
				// not already sprinting, it starts a sprint at top speed 20 with auto sprint and
				// swaps the foot prompts for arrows. gameData.isSprinting uses 0 for off, 1 for
				// on, and briefly 2 while the race-over block winds a sprint down.
				playerRMC.airborneState.isMightyGymEffect = false;
				mightyGymEffectStatus = 1;
				if (gameData.isSprinting == 0)
				{
					gameData.isSprinting = 1;
					athleteAnim.isMightyGymEffect = true;
					playerRMC.maxSpeed = 20f;
					playerRMC.autoSprint = true;
					uiAmazon.BringOffFeet();
					uiAmazon.BringOffMightyEffect();
					uiAmazon.BringOnArrows();
				}
			}
			
			MightyGymEffect();
			
			
			if (playerRMC.airborneState.hoardesStart == true)
			{
				playerRMC.airborneState.hoardesStart = false;
			
				cameraLookForward.SetActive(false);
				cameraLookBack.SetActive(true);
				
				// When the horde starts, the three track loops five to seven entries behind
				// currentRaceTrackNum are re-enabled, each guarded against a negative index.
				// trackCurrent[3] is hidden and the view switches to the rear camera. The horde is
				// placed at track waypoint 3, facing 90 degrees times the compass direction
				// (direction 2 gives 180), and starts at half the runner's current speed.
				if (currentRaceTrackNum - 5 >= 0)
				{
					trackLoopsALL[currentRaceTrackNum-5].SetActive(true);
				}
				if (currentRaceTrackNum - 6 >= 0)
				{
					trackLoopsALL[currentRaceTrackNum-6].SetActive(true);
				}
				if (currentRaceTrackNum - 7 >= 0)
				{
					trackLoopsALL[currentRaceTrackNum-7].SetActive(true);
				}
				trackCurrent[3].SetActive(false);
				
				
			
				hoardesGO.SetActive(true);
				hoardesMC.lastFoot = 1;
				hoardesMC.isWalkingHoards[0] = true;
				athleteAnim.isBeingChased = true;
				hoardesMC.runStatus = GiantMoveControl.RUN_START;
				hoardesMC.speed = playerRMC.speed*0.5f;
				airborneState.isGiant = true;	
				
				isAutoTrigger = true;
				hoardesGO.transform.position = trackWayPoint.waypoints[3].transform.position;
				hoardesGO.transform.eulerAngles = new Vector3(0f, 90f*currentRaceCompassDirection, 0f);
				isUsingHoardes = true;
			}
			
			if (playerRMC.airborneState.startTrikeEntrance == true)
			{
				// Trike boarding: the somersault plays while the runner tweens to the vehicle's
				// start point over 1 s. startTrikeState 1 waits for "Trike Entry Part 1", 2 lasts
				// one frame and swaps the parked vehicle for the trike, and 3 waits for "Trike
				// Entry Part 2" before starting the chase.
				athleteAnim.SomersaultIntoTrike();
				sFX.Jump03();
				LeanTween.move(athleteAnimGO, raceVehicleDataStart.startPosGO.transform.position, 1f);
				
				startTrikeState = 1;
				playerRMC.airborneState.startTrikeEntrance = false;
			}
			
			
			if (startTrikeState == 1)
			{
				if (!athleteAnim.athleteAnim.IsPlaying("Trike Entry Part 1"))
				{
					startTrikeState = 2;
					athleteAnim.athleteAnim.Play("Trike Entry Part 2");
				}
			} else {
				if (startTrikeState == 2)
				{
					
					// Only one frame's worth of volume is added here, deltaTime clamped to
					// maxSfxVolume, because state 2 lasts a single frame.
					vehicleAudioSource.volume += Time.deltaTime;
					vehicleAudioSource.volume = Mathf.Clamp(vehicleAudioSource.volume, 0f, maxSfxVolume);
					
					startTrikeState = 3;
					gameData.isTricycleRacing = true;
					athleteAnim.isMightyGymEffect = true;
					athleteAnim.isTricycleSituation = true;
					tricycleGO.SetActive(true);
					raceVehicleDataStart.vehicleGO.SetActive(false);
				} else {
					if (startTrikeState == 3)
					{
						if (!athleteAnim.athleteAnim.IsPlaying("Trike Entry Part 2"))
						{
							athleteAnim.athleteAnim.Play("Chased Ride");
							startTrikeState = 0;
							
							
							cameraLookForward.SetActive(false);
							cameraLookBack.SetActive(true);
							
							// Unlike the horde start above, these indices are not guarded, so this
							// path needs currentRaceTrackNum to be at least 7. The set-up
							// otherwise matches that block, except that isAutoTrigger is left as
							// it is.
							trackLoopsALL[currentRaceTrackNum-5].SetActive(true);
							trackLoopsALL[currentRaceTrackNum-6].SetActive(true);
							trackLoopsALL[currentRaceTrackNum-7].SetActive(true);
							trackCurrent[3].SetActive(false);
							
							
							
							hoardesGO.SetActive(true);
							hoardesMC.lastFoot = 1;
							hoardesMC.isWalkingHoards[0] = true;
							athleteAnim.isBeingChased = true;
							hoardesMC.runStatus = GiantMoveControl.RUN_START;
							hoardesMC.speed = playerRMC.speed*0.5f;
							airborneState.isGiant = true;
							hoardesGO.transform.position = trackWayPoint.waypoints[3].transform.position;
							hoardesGO.transform.eulerAngles = new Vector3(0f, 90f*currentRaceCompassDirection, 0f);
							
							
							isUsingHoardes = true;
			
						}
					}
				}
			}
			
			
			if (playerRMC.airborneState.startRacingEntrance == true)
			{
				playerRMC.airborneState.startRacingEntrance = false;
				// Kart boarding uses startRacingState 1 to 3, and the snowboard uses 10 to 30 in
				// the same field, so the two sequences have distinct values. The vehicle sound is
				// set to loop and rises by one unit per second while the entry plays, capped at
				// maxSfxVolume.
				athleteAnim.SomersaultIntoKart();
				sFX.Jump03();
				LeanTween.move(athleteAnimGO, raceVehicleDataStart.startPosGO.transform.position, 1f);
				LeanTween.rotateLocal(athleteBodyGO, new Vector3(gameData.boxcartSlopeAngle, 0f, 0f), 0.6f);
				startRacingState = 1;
				vehicleAudioSource.loop = true;
			}
			
			if (startRacingState == 1)
			{
				vehicleAudioSource.volume += Time.deltaTime;
				vehicleAudioSource.volume = Mathf.Clamp(vehicleAudioSource.volume, 0f, maxSfxVolume);
				
				if (!athleteAnim.athleteAnim.IsPlaying("Boxcart Entry Part 1"))
				{
					startRacingState = 2;
					athleteAnim.athleteAnim.Play("Boxcart Entry Part 2");
				}
			} else {
				if (startRacingState == 2)
				{
					vehicleAudioSource.volume += Time.deltaTime;
					vehicleAudioSource.volume = Mathf.Clamp(vehicleAudioSource.volume, 0f, maxSfxVolume);
					
					startRacingState = 3;
					// One-frame switch into kart racing: sprinting at top speed 20 with auto
					// sprint, the parked vehicle hidden and the boxcart shown, and the foot and
					// left/right prompts swapped for arrows.
					isBoxcartRacing = true;
					gameData.isSprinting = 1;
					athleteAnim.isMightyGymEffect = true;
					playerRMC.maxSpeed = 20f;
					playerRMC.autoSprint = true;
					athleteAnim.isBoxCartSituation = true;
					boxcartGO.SetActive(true);
					raceVehicleDataStart.vehicleGO.SetActive(false);
					
					uiAmazon.BringOffFeet();
					uiAmazon.BringOffMightyEffect();
					uiAmazon.BringOnArrows();
					uiAmazon.BringOffFeet();
					uiAmazon.BringOffLR();
				} else {
					if (startRacingState == 3)
					{
						if (!athleteAnim.athleteAnim.IsPlaying("Boxcart Entry Part 2"))
						{
							athleteAnim.athleteAnim.Play("Cart Ride");
							startRacingState = 0;
						}
					}
				}
			}
			
			
			if (playerRMC.airborneState.endRacingExit == true)
			{
				playerRMC.airborneState.endRacingExit = false;
				// Leaving the kart undoes the entry: top speed goes back to 15, auto sprint and
				// sprinting are turned off, the exit vehicle is shown and the foot and left/right
				// prompts return. stopRacingState is set so the engine sound fades out below.
				athleteAnim.DiveOutOfKart();
				sFX.Jump03();
				LeanTween.move(athleteAnimGO, raceVehicleDataEnd.startPosGO.transform.position, 1f);
				LeanTween.rotateLocal(athleteBodyGO, new Vector3(0f, 0f, 0f), 1f);
				
				isBoxcartRacing = false;
				gameData.isSprinting = 0;
				athleteAnim.isMightyGymEffect = false;
				playerRMC.maxSpeed = 15f;
				playerRMC.autoSprint = false;
				athleteAnim.isBoxCartSituation = false;
				
				stopRacingState = 1;
				boxcartGO.SetActive(false);
				raceVehicleDataEnd.vehicleGO.SetActive(true);
				
				
				uiAmazon.BringOnFeet();
				uiAmazon.BringOnLR();
				uiAmazon.BringOffArrows();
				
				GetRunningAfterAction();
			}
			
			
			if (playerRMC.airborneState.endRacingTrikeExit == true)
			{
				playerRMC.airborneState.endRacingTrikeExit = false;
				// Leaving the trike follows the same steps as leaving the kart, using the trike
				// object and the tricycle flags instead.
				athleteAnim.DiveOutOfKart();
				sFX.Jump03();
				playerRMC.airborneState.endRacingTrikeExit = false;
				LeanTween.move(athleteAnimGO, raceVehicleDataEnd.startPosGO.transform.position, 1f);
				LeanTween.rotateLocal(athleteBodyGO, new Vector3(0f, 0f, 0f), 1f);
				
				gameData.isTricycleRacing = false;
				gameData.isSprinting = 0;
				athleteAnim.isMightyGymEffect = false;
				playerRMC.maxSpeed = 15f;
				playerRMC.autoSprint = false;
				athleteAnim.isTricycleSituation = false;
				
				stopRacingState = 1;
				tricycleGO.SetActive(false);
				raceVehicleDataEnd.vehicleGO.SetActive(true);
				
				uiAmazon.BringOnFeet();
				uiAmazon.BringOnLR();
				uiAmazon.BringOffArrows();
				
				GetRunningAfterAction();
			}
			
			
			
			if (playerRMC.airborneState.startSnowboardEntrance == true)
			{
				// Snowboard boarding: state 10 waits for "Snowboard - Jump On" and plays the
				// landing clip. State 20 switches into snowboard racing for one frame, and state
				// 30 waits for the landing before starting the fast loop. Unlike the kart, the
				// vehicle sound is not raised here.
				print ("=>JUMP ONTO SNOWBOARD!");
				playerRMC.airborneState.startSnowboardEntrance = false;
				athleteAnim.JumpOntoSnowboard();
				sFX.Jump03();
				LeanTween.move(athleteAnimGO, raceVehicleDataStart.startPosGO.transform.position, 1f);
				LeanTween.rotateLocal(athleteBodyGO, new Vector3(gameData.boxcartSlopeAngle, 0f, 0f), 0.6f);
				startRacingState = 10;
			}
			
			if (startRacingState == 10)
			{
				if (!athleteAnim.athleteAnim.IsPlaying("Snowboard - Jump On"))
				{
					startRacingState = 20;
					athleteAnim.athleteAnim.Play("Snowboard - Land On");
				}
			} else {
				if (startRacingState == 20)
				{	
					startRacingState = 30;
					isSnowboardRacing = true;
					gameData.isSprinting = 1;
					athleteAnim.isMightyGymEffect = true;
					playerRMC.maxSpeed = 20f;
					playerRMC.autoSprint = true;
					athleteAnim.isBoxCartSituation = true;
					snowboardGO.SetActive(true);
					raceVehicleDataStart.vehicleGO.SetActive(false);
					
					uiAmazon.BringOffFeet();
					uiAmazon.BringOffMightyEffect();
					uiAmazon.BringOnArrows();
					uiAmazon.BringOffFeet();
					uiAmazon.BringOffLR();
				} else {
					if (startRacingState == 30)
					{
						if (!athleteAnim.athleteAnim.IsPlaying("Snowboard - Land On"))
						{
							athleteAnim.athleteAnim.Play("Snowboard - Fast Loop");
							startRacingState = 0;
						}
					}
				}
			}
			
			if (playerRMC.airborneState.endRacingSnowboardExit == true)
			{
				print ("=>STOP SNOWBOARDING!");
				playerRMC.airborneState.endRacingSnowboardExit = false;
				// Leaving the snowboard restores running in the same way as leaving a vehicle,
				// with the same fade of the vehicle sound.
				athleteAnim.JumpOffSnowboard();
				sFX.Jump03();
				LeanTween.move(athleteAnimGO, raceVehicleDataEnd.startPosGO.transform.position, 1f);
				LeanTween.rotateLocal(athleteBodyGO, new Vector3(0f, 0f, 0f), 1f);
				
				isSnowboardRacing = false;
				gameData.isSprinting = 0;
				athleteAnim.isMightyGymEffect = false;
				playerRMC.maxSpeed = 15f;
				playerRMC.autoSprint = false;
				athleteAnim.isBoxCartSituation = false;
				
				stopRacingState = 1;
				snowboardGO.SetActive(false);
				raceVehicleDataEnd.vehicleGO.SetActive(true);
				
				uiAmazon.BringOnFeet();
				uiAmazon.BringOnLR();
				uiAmazon.BringOffArrows();
				
				GetRunningAfterAction();
			}
			
			if (stopRacingState == 1)
			{
				// After any exit the vehicle sound fades by one unit per second, so a volume of
				// 0.8 reaches 0 after about 0.8 s. The source is then stopped and the fade state
				// cleared.
				vehicleAudioSource.volume -= Time.deltaTime;
				if (vehicleAudioSource.volume <= 0f)
				{
					vehicleAudioSource.volume = 0f;
					vehicleAudioSource.Stop();
					stopRacingState = 0;
				}
			}
			
			
			
			// The jump, over and under obstacle actions fire only under auto-trigger, or while a
			// shoulder barge is playing or flagged. Otherwise the flag stays set and is checked
			// again each frame until one of those holds.
			if ((playerRMC.airborneState.isObstacleJump == true && isAutoTrigger == true) || (playerRMC.airborneState.isObstacleJump == true && (athleteAnim.athleteAnim.IsPlaying("Running Shoulder Barge Left Shoulder Down") || athleteAnim.athleteAnim.IsPlaying("Running Shoulder Barge Right Shoulder Down") || athleteAnim.isShoulderBarge == true)))
			{
				playerRMC.airborneState.isObstacleJump = false;
				athleteAnim.ObstacleJump();
				sFX.Jump03();
			}
			
			if ((playerRMC.airborneState.isObstacleOver == true && isAutoTrigger == true) || (playerRMC.airborneState.isObstacleOver == true && (athleteAnim.athleteAnim.IsPlaying("Running Shoulder Barge Left Shoulder Down") || athleteAnim.athleteAnim.IsPlaying("Running Shoulder Barge Right Shoulder Down") || athleteAnim.isShoulderBarge == true)))
			{
				playerRMC.airborneState.isObstacleOver = false;
				athleteAnim.ObstacleOver();
				sFX.Jump03();
			}
			
			if ((playerRMC.airborneState.isObstacleUnder == true && isAutoTrigger == true) || (playerRMC.airborneState.isObstacleUnder == true && (athleteAnim.athleteAnim.IsPlaying("Running Shoulder Barge Left Shoulder Down") || athleteAnim.athleteAnim.IsPlaying("Running Shoulder Barge Right Shoulder Down") || athleteAnim.isShoulderBarge == true)))
			{
				playerRMC.airborneState.isObstacleUnder = false;
				athleteAnim.ObstacleUnder();
				// The slide also starts both dust particle systems.
				sFX.Slide();
				slideDustPS.Play();
				cameraDustPS.Play();
			}
			
			// Time-out check. levelCompleteTime is indexed by currentCourseLevel - 1, so course
			// levels start at 1. Once raceCompleted is set, neither this check nor the race-over
			// block below fires again while it stays set.
			if (playerRMC.airborneState.raceOver == false && gameData.raceCompleted == false && gameData.raceTime > courseData.course.levelCompleteTime[gameData.currentCourseLevel-1])
			{
				isOutOfTime = true;
				
				sFX.StopAmbient();
				
				uiAmazon.BringOffFeet();
				uiAmazon.BringOffMightyEffect();
				
				playerRMC.HaltRunner();
				FadeToShamenScene(false);
				uiAmazon.pauseButtonGO.SetActive(false);
				athleteAnim.isBeingChased = false;
				
				gameData.raceCompleted = true;
				playerRMC.ChangeGear(0);
			}
			
			
			if (playerRMC.airborneState.raceOver == true && gameData.raceCompleted == false)
			{
				// First frame after raceOver: end-scene set-up, the best-time check, and an ease
				// to a stop through toEaseToFinish. A sprint is wound down through isSprinting 2
				// before being cleared to 0. The current vehicle's idle or loop clip is played.
				PrepareForEndScene();
				
				CheckForBestRaceTime();
				
				gameData.raceCompleted = true;
				playerRMC.airborneState.toEaseToFinish = true;
				playerRMC.ChangeGear(0);
				
				if (gameData.isSprinting == 1)
				{
					gameData.isSprinting = 2;
					athleteAnim.isMightyGymEffect = false;
					uiAmazon.BringOffArrows();
					playerRMC.maxSpeed = 15f;
					playerRMC.autoSprint = false;
					GetRunningAfterAction();
					gameData.isSprinting = 0;
				}
				
				if (isSnowboardRacing == true)
				{
					athleteAnim.athleteAnim.Play("Snowboard - Fast Loop");
				} else {
					if (isBoxcartRacing == true)
					{			
						athleteAnim.athleteAnim.Play("Cart Idle");
					} else {
						if (gameData.isTricycleRacing == true)
						{	
							athleteAnim.athleteAnim.Play("Tricycle Idle");
						}
					}
				}
				
				
				// SET LEVEL COMPLETED
				if (PlayerProfiles.GetMode() == 1)
				{
					// In mode 1 the level is recorded under a group number: 1 to group 1, 2-3 to
					// 2, 4-6 to 3, 7-10 to 4, 11-13 to 5, 14-15 to 6 and 16 to 7. Levels outside 1
					// to 16 record nothing.
					if (gameData.currentCourseLevel == 1)
					{
						PlayerProfiles.SetCompletedStoryZombieLevel(1, gameData.currentCourseLevel);
					} else {
						if (gameData.currentCourseLevel == 2 || gameData.currentCourseLevel == 3)
						{
							PlayerProfiles.SetCompletedStoryZombieLevel(2, gameData.currentCourseLevel);
						} else {
							if (gameData.currentCourseLevel == 4 || gameData.currentCourseLevel == 5 || gameData.currentCourseLevel == 6)
							{
								PlayerProfiles.SetCompletedStoryZombieLevel(3, gameData.currentCourseLevel);
							} else {
								if (gameData.currentCourseLevel == 7 || gameData.currentCourseLevel == 8 || gameData.currentCourseLevel == 9 || gameData.currentCourseLevel == 10)
								{
									PlayerProfiles.SetCompletedStoryZombieLevel(4, gameData.currentCourseLevel);
								} else {
									if (gameData.currentCourseLevel == 11 || gameData.currentCourseLevel == 12 || gameData.currentCourseLevel == 13)
									{
										PlayerProfiles.SetCompletedStoryZombieLevel(5, gameData.currentCourseLevel);
									} else {
										if (gameData.currentCourseLevel == 14 || gameData.currentCourseLevel == 15)
										{
											PlayerProfiles.SetCompletedStoryZombieLevel(6, gameData.currentCourseLevel);
										} else {
											if (gameData.currentCourseLevel == 16)
											{
												PlayerProfiles.SetCompletedStoryZombieLevel(7, gameData.currentCourseLevel);
											}
										}
									}
								}
							}
						}
					}
					
					// End-of-race buttons depend on mode and level. Mode 1 shows button 0, plus
					// button 2 on every level except 16; other modes show buttons 1 to 5.
					// mainGameButtonsGO needs at least six entries.
					if (gameData.currentCourseLevel == 16)
					{	
						uiAmazon.mainGameButtonsGO[0].SetActive(true);
						uiAmazon.mainGameButtonsGO[1].SetActive(false);
						uiAmazon.mainGameButtonsGO[2].SetActive(false);
						uiAmazon.mainGameButtonsGO[3].SetActive(false);
						uiAmazon.mainGameButtonsGO[4].SetActive(false);
						uiAmazon.mainGameButtonsGO[5].SetActive(false);
					} else {
						uiAmazon.mainGameButtonsGO[0].SetActive(true);
						uiAmazon.mainGameButtonsGO[1].SetActive(false);
						uiAmazon.mainGameButtonsGO[2].SetActive(true);
						uiAmazon.mainGameButtonsGO[3].SetActive(false);
						uiAmazon.mainGameButtonsGO[4].SetActive(false);
						uiAmazon.mainGameButtonsGO[5].SetActive(false);
					}
				} else {
					uiAmazon.mainGameButtonsGO[0].SetActive(false);
					uiAmazon.mainGameButtonsGO[1].SetActive(true);
					uiAmazon.mainGameButtonsGO[2].SetActive(true);
					uiAmazon.mainGameButtonsGO[3].SetActive(true);
					uiAmazon.mainGameButtonsGO[4].SetActive(true);
					uiAmazon.mainGameButtonsGO[5].SetActive(true);
				}
			}
			
			//*==>START RACE SEQ
			if (gameData.raceStatus == GameData.RACE_3) // START RACE PRESS BUTTONS IN TIME SEQUENCE
			{
				// Countdown: in RACE_3 both feet must stay down, and the first such frame sets the
				// get-set pose and shows "3". Each full second then steps on to RACE_2, RACE_1 and
				// the start; lifting the feet during "3" just restarts its second. twoFeetDown is
				// computed near the end of this block, so the countdown reads last frame's value.
				if (twoFeetDown == true)
				{
					if (twoFeetDownFirstTime == false)
					{
						athleteAnim.GetSetStanding();
						currentAnimId = 0;
						twoFeetDownFirstTime = true;
						uiAmazon.BringOn3();
					}
					
					gameData.countdownTime += Time.deltaTime;
					if (gameData.countdownTime >= 1f)
					{
						gameData.countdownTime = 0f;
						gameData.raceStatus = GameData.RACE_2;
						uiAmazon.BringOn2();
					}
				} else {
					gameData.countdownTime = 0f;
				}
			} else {
				if (gameData.raceStatus == GameData.RACE_2)
				{
					gameData.countdownTime += Time.deltaTime;
					if (gameData.countdownTime >= 1f)
					{
						gameData.countdownTime = 0f;
						gameData.raceStatus = GameData.RACE_1;
						uiAmazon.BringOn1();
					}
					
					// Lifting either foot during RACE_2 or RACE_1 is a false start.
					if (twoFeetDown == false)
					{
						gameData.raceStatus = GameData.RACE_FALSE_START;
						uiAmazon.BringOnFalseStart();
						elapsedFalseStartReset = 0f;
					}
				} else {
					if (gameData.raceStatus == GameData.RACE_1)
					{
						gameData.countdownTime += Time.deltaTime;
						if (gameData.countdownTime >= 1f)
						{
							// At the go signal, the starter pistol fires and raceTime is zeroed
							// only on the first track index; later indices keep the running time.
							// Kart and snowboard runs start sprinting straight away, and mat input
							// hides the foot and left/right prompts.
							gameData.raceStatus = GameData.RACE_GO_CD;
							uiAmazon.BringOnGo();
							uiAmazon.speedBar.ShowSpeedBar();
							if (currentRaceTrackIndex == 0)
							{
								sFX.StarterPistol();
								gameData.raceTime = 0f;
							}
							
							if (isSnowboardRacing == true || isBoxcartRacing == true)
							{
								gameData.isSprinting = 1;
								athleteAnim.isMightyGymEffect = true;
								playerRMC.maxSpeed = 20f;
								playerRMC.autoSprint = true;
								uiAmazon.BringOffFeet();
								uiAmazon.BringOffMightyEffect();
								uiAmazon.BringOnArrows();
							}
							
							if (gameData.usingGARNORENMatInput == true)
							{
								uiAmazon.BringOffFeet();
								uiAmazon.BringOffLR();
							}
						}
						
						// This check runs after the go step, so lifting the feet on the very frame
						// the last second completes turns the start into a false start.
						if (twoFeetDown == false)
						{
							gameData.raceStatus = GameData.RACE_FALSE_START;
							uiAmazon.BringOnFalseStart();
							elapsedFalseStartReset = 0f;
						}
					} else {
						if (gameData.raceStatus == GameData.RACE_GO_CD)
						{
							// raceTime grows only in RACE_GO_CD, so it measures the run from the
							// go signal until raceOver is set.
							gameData.raceTime += Time.deltaTime;
							if (playerRMC.airborneState.raceOver == true)
							{
								gameData.raceStatus = GameData.RACE_OVER;
								gameData.sloMoStatus = 3;
								athleteAnim.StopRunningBoy();
							}
						}
					}
				}
			}
			
			
			
			// CHECK WAYPOINT
			if (TrackContainsWaypoint(combineCurrentRaceTrackOn) && combineWayPoint.currentWp < combineWayPoint.waypoints.Length)
			{
				// The combine moves on to its next waypoint once within 6 units. distanceToWP is
				// shared with the giant, horde and player steering below, and this block
				// recomputes it only while a combine is in use.
				if (isUsingCombine == true)
					distanceToWP = Vector3.Distance(combineGO.transform.position, combineWayPoint.waypoints[combineWayPoint.currentWp].transform.position);
				
				if (distanceToWP <= 6f)
				{
					combineWayPoint.currentWp += 1;
				}
	
				if (combineWayPoint.currentWp < combineWayPoint.waypoints.Length && isUsingCombine == true)
				{
					// Steering turns towards the next waypoint by a fraction deltaTime * 2.8 of
					// the remaining rotation each frame, about 0.047 at 60 fps. Zeroing the
					// quaternion's x and z leaves only a turn about the vertical axis.
					Quaternion targetRot = Quaternion.LookRotation(combineWayPoint.waypoints[combineWayPoint.currentWp].transform.position - combineGO.transform.position);
	
					Quaternion q = Quaternion.Slerp(combineGO.transform.rotation, targetRot, Time.deltaTime * 2.8f);
					
					q.x = 0f;
					q.z = 0f;
					
					combineGO.transform.rotation = q;
				}
			}
			
			
			if (TrackContainsWaypoint(giantCurrentRaceTrackOn) && giantWayPoint.currentWp < giantWayPoint.waypoints.Length)
			{
				if (isUsingGiant == true)
				{
					// The giant and the horde share giantWayPoint; the giant takes precedence when
					// both flags are set.
					distanceToWP = Vector3.Distance(giantGO.transform.position, giantWayPoint.waypoints[giantWayPoint.currentWp].transform.position);
				} else {
					if (isUsingHoardes == true)
					{
						distanceToWP = Vector3.Distance(hoardesGO.transform.position, giantWayPoint.waypoints[giantWayPoint.currentWp].transform.position);
					}
				}
				
				if (distanceToWP <= 6f)
				{
					giantWayPoint.currentWp += 1;
				}
	
				if (giantWayPoint.currentWp < giantWayPoint.waypoints.Length)
				{
					if (isUsingGiant == true)
					{
						Quaternion targetRot = Quaternion.LookRotation(giantWayPoint.waypoints[giantWayPoint.currentWp].transform.position - giantGO.transform.position);
		
						Quaternion q = Quaternion.Slerp(giantGO.transform.rotation, targetRot, Time.deltaTime * 2.8f);
						
						q.x = 0f;
						q.z = 0f;
						
						giantGO.transform.rotation = q;
					} else {
						if (isUsingHoardes == true)
						{
							Quaternion targetRot = Quaternion.LookRotation(giantWayPoint.waypoints[giantWayPoint.currentWp].transform.position - hoardesGO.transform.position);
							
							Quaternion q = Quaternion.Slerp(hoardesGO.transform.rotation, targetRot, Time.deltaTime * 2.8f);
							
							q.x = 0f;
							q.z = 0f;
							
							hoardesGO.transform.rotation = q;
						}
					}
				}
			}
			
			if (TrackContainsWaypoint(gameData.currentRaceTrackOn))
			{
				
				// On track 111 while sprinting, the cursor jumps past the last waypoint, which
				// turns player steering off for that track.
				if (gameData.currentRaceTrackOn == 111 && gameData.isSprinting == 1)
				{
					trackWayPoint.currentWp = trackWayPoint.waypoints.Length;
				}
				
				if (trackWayPoint.currentWp < trackWayPoint.waypoints.Length)
				{
					if (firstTrack == false)
					{
						// The player advances at 2 units, closer than the chasers' 6, and reaching
						// a waypoint re-arms the trike turn check for the next one. While
						// firstTrack is true, steering is skipped altogether.
						distanceToWP = Vector3.Distance(athleteAnimGO.transform.position, trackWayPoint.waypoints[trackWayPoint.currentWp].transform.position);
	
						if (distanceToWP <= 2f)
						{
							trackWayPoint.currentWp += 1;
							
							checkForTricycleTurn = false;
						}
	
						if (trackWayPoint.currentWp < trackWayPoint.waypoints.Length)
						{
							
							// ROTATE SIMULATION OF TURNING
							if ((gameData.isTricycleRacing == true) && (checkForTricycleTurn == false))
							{
								distanceToWP = Vector3.Distance(athleteAnimGO.transform.position, trackWayPoint.waypoints[trackWayPoint.currentWp].transform.position);
								
								Vector3 directionTurn = trackWayPoint.waypoints[trackWayPoint.currentWp].transform.position - athleteAnimGO.transform.position;
								// The turn check runs once per waypoint. The angle between the
								// runner's facing and the next waypoint, together with the sign of
								// that waypoint's local x, picks a side. Only turns over 12
								// degrees request a lean, and the angle is stored for the tilt, so
								// a waypoint 40 degrees to the left sets left state 1 and leans
								// the body 10 degrees. A waypoint exactly ahead, with local x of
								// 0, requests nothing.
								float angle = Vector3.Angle(athleteAnimGO.transform.forward, directionTurn);
								Vector3 relativePos = athleteAnimGO.transform.InverseTransformPoint(trackWayPoint.waypoints[trackWayPoint.currentWp].transform.position);
	
								int turnStatus = 0;
								
								if (relativePos.x < 0)
								{
									turnStatus = 1;
									
								} else {
									if (relativePos.x > 0)
									{
										turnStatus = 2;
										
									} else {
										turnStatus = 0;
									}
								}
								
								checkForTricycleTurn = true;
								if (angle > 12f)
								{
									if (turnStatus == 1)
									{
										tricycleTurnLeftStatus = 1;
										tricycleTurnRightStatus = 0;
										tricycleTiltLeftAngle = angle;
									} else {
										if (turnStatus == 2)
										{
											tricycleTurnRightStatus = 1;
											tricycleTiltRightAngle = angle;
											tricycleTurnLeftStatus = 0;
										}
									}
								}
							}
							
							
							
							Quaternion targetRot = Quaternion.LookRotation(trackWayPoint.waypoints[trackWayPoint.currentWp].transform.position - athleteAnimGO.transform.position);
			
							// The runner turns faster than the chasers, by a fraction deltaTime *
							// 4 per frame against their 2.8, and is likewise kept to a turn about
							// the vertical axis.
							Quaternion q = Quaternion.Slerp(athleteAnimGO.transform.rotation, targetRot, Time.deltaTime * 4f);
							
							q.x = 0f;
							q.z = 0f;
							
							athleteAnimGO.transform.rotation = q;
						}
					}
				}
			}
			
	
			if (airborneState.hasLanded == true)
			{
				// Landing clears caughtRopeStatus.
				caughtRopeStatus = 0;
				
			}
			
			
			
			if (airborneState.isDrowning == true)
			{
				// Drowning is handled by one reposition, then the flag is cleared.
				ResetPositionFromDrowning();
				airborneState.isDrowning = false;
			}
			
			
			if (airborneState.toSlowDownHill == true && airborneState.isSkidDownhill == true)
			{
				// Downhill skid: the first frame plays "Skid To Stop" and applies an 11-unit
				// impulse along x, positive for compass direction 2 and negative for 0; other
				// directions get a zero impulse. While the skid lasts the clip is replayed
				// whenever it ends, and the state resets once isSkidDownhill clears.
				if (skidToStopDownhill == 0)
				{
					athleteAnim.athleteAnim.Play("Skid To Stop");
					skidToStopDownhill = 1;
					
					Vector3 pushHere = new Vector3(0f, 0f, 0f);
					if (currentRaceCompassDirection == 2)
					{
						pushHere = new Vector3(11f, 0f, 0f);
					} else {
						if (currentRaceCompassDirection == 0)
						{
							pushHere = new Vector3(-11f, 0f, 0f);
						}
					}
					
					runnerRB.AddForce(pushHere, ForceMode.Impulse);
				}
				
			} else {
				if (airborneState.isSkidDownhill == true)
				{
					if (skidToStopDownhill == 1)
					{
						if (!athleteAnim.athleteAnim.IsPlaying("Skid To Stop"))
						{
							athleteAnim.athleteAnim.Play("Skid To Stop");
						}
					}
				} else {
					if (airborneState.isSkidDownhill == false)
					{
						if (skidToStopDownhill == 1)
						{
							skidToStopDownhill = 0;
						}
					}
				}
			}
			
			if (airborneState.toSlowDownHill == true)
			{
				// Downhill slow-down removes 100 speed units per second but never goes below 5, so
				// the runner keeps moving.
				playerRMC.speed -= Time.deltaTime*100f;
				if (playerRMC.speed <= 5f)
				{
					playerRMC.speed = 5f;
				}
			}
			
			if (airborneState.isClimbingSteps == true)
			{
				// Step climbing starts with one TakeNextStep call, and climbingStepsState is set
				// to 1 so it is not started again while the state stays 1.
				if (climbingStepsState == 0)
				{
					climbingStepsState = 1;
					TakeNextStep();
				}
			}
			
	
			if (airborneState.toSlowDown == true && airborneState.isLeadingCutScene == true)
			{
					// Lead-in cut scene for track 44 with the combine and track 81 with the giant.
					// The first frame stands the runner and tweens it to waypoint 4 over 1 s, and
					// the next frame sets up the chase without waiting for the tween. The chaser
					// is placed, inactive, at waypoint 2 facing 90 degrees times the compass
					// direction, the race UI is hidden and the cut-scene camera takes over.
					// Random.Range(1, 4) on ints gives 1, 2 or 3.
					if (gameData.currentRaceTrackOn == 44)
					{
						if (cutSceneState == 0)
						{
							cutSceneState = 1;
							
							athleteAnim.isStanding = true;
							LeanTween.move(athleteAnimGO, trackWayPoint.waypoints[4].transform.position, 1f);
						} else {
							if (cutSceneState == 1)
							{
								athleteAnim.getSet = 4;
								athleteAnim.athleteAnim.Stop();
								cutSceneStatusCombine = 0;
								
								cutSceneState = 2;
								gameData.isCutScene = true;
								uiAmazon.pauseButtonGO.SetActive(false);
								sFX.PlayBoulderRolling();
								
								// The status is zeroed and then incremented, so the combine scene
								// starts from 1.
								cutSceneStatusCombine++;
									athleteAnim.isStanding = true;
									athleteAnim.isBeingChased = true;
									athleteAnim.chaseAnimCount = Random.Range (1, 4);
									uiAmazon.BringOnClapperboard();
									
									ToggleRaceUI(false);
									
								isUsingCombine = true;
								combineGO.SetActive(false);
								combineGO.transform.position = trackWayPoint.waypoints[2].transform.position;
								combineGO.transform.eulerAngles = new Vector3(0f, 90f*currentRaceCompassDirection, 0f);
								
								cameraCutScene.SetActive(true);
								cameraLookForward.SetActive(false);
								cameraLookBack.SetActive(false);
								cutSceneElapsedTime = 0f;
							}
						}
					} else {
						if (gameData.currentRaceTrackOn == 81)
						{
							if (cutSceneState == 0)
							{
								cutSceneState = 1;
								
								athleteAnim.isStanding = true;
								LeanTween.move(athleteAnimGO, trackWayPoint.waypoints[4].transform.position, 1f);
							} else {
								if (cutSceneState == 1)
								{
									athleteAnim.getSet = 4;
									athleteAnim.athleteAnim.Stop();
									cutSceneStatusGiant = 0;
									
									cutSceneState = 2;
									gameData.isCutScene = true;
									uiAmazon.pauseButtonGO.SetActive(false);
									
									
										cutSceneStatusGiant++;
										athleteAnim.isStanding = true;
										athleteAnim.isBeingChased = true;
										athleteAnim.chaseAnimCount = Random.Range (1, 4);
										uiAmazon.BringOnClapperboard();
										
										ToggleRaceUI(false);
									
									isUsingGiant = true;
									giantGO.SetActive(false);
									giantGO.transform.position = trackWayPoint.waypoints[2].transform.position;
									giantGO.transform.eulerAngles = new Vector3(0f, 90f*currentRaceCompassDirection, 0f);
									
									cameraCutScene.SetActive(true);
									cameraLookForward.SetActive(false);
									cameraLookBack.SetActive(false);
									cutSceneElapsedTime = 0f;
								}
							}
						}
					}
			}
	
			if (airborneState.toSlowDown == true && airborneState.isSneaking == true)
			{
				// Sneaking is a state machine in gameData.sneakingState. State 0 skids and, on
				// tracks 99, 4 and 124, tweens to the cliff stopping point. State 1 waits for the
				// skid to end, stops the runner and zeroes the noise. State 2 is the sneak itself.
				// elapsedTimeSneakBetweenSteps grows in every state.
				gameData.elapsedTimeSneakBetweenSteps += Time.deltaTime;
				if (gameData.sneakingState == 0)
				{
					athleteAnim.athleteAnim.Play("Skid To Stop");
					sFX.SkidToStop();
					gameData.sneakingState = 1;
					if (gameData.currentRaceTrackOn == 99 || gameData.currentRaceTrackOn == 4 || gameData.currentRaceTrackOn == 124)
					{
						LeanTween.move(athleteAnimGO, stoppingPointCliff.transform.position, 0.666f);
						gameData.isHeadingToStoppingPoint = true;
					}
					athleteAnim.isStanding = true;
					athleteAnim.isSneaking = true;
					uiAmazon.BringOnSneakNoiseBar();
				} else {
					if (gameData.sneakingState == 1)
					{
						if (!athleteAnim.athleteAnim.IsPlaying("Skid To Stop"))
						{
							gameData.isHeadingToStoppingPoint = false;
							playerRMC.speed = 0f;
							playerRMC.SlowRunner();
							playerRMC.targetGear = 0;
							gameData.sneakingState = 2;
							gameData.sneakNoiseLevel = 0f;
							uiAmazon.sneakNoiseGauge.noiseLevel = gameData.sneakNoiseLevel;
						}
					} else {
						if (gameData.sneakingState == 2)
						{
							// Noise drains by one unit per second, floored at 0, and is mirrored
							// to the gauge. Active zombies on tiles 99, 4 and 124 become aware
							// outright at noise 4 or more, and otherwise run their own awareness
							// check. Any zombie at aware stage 4 sets fastSneak.
							gameData.sneakNoiseLevel -= Time.deltaTime;
							if (gameData.sneakNoiseLevel <= 0f)
							{
								gameData.sneakNoiseLevel = 0f;
							}
							uiAmazon.sneakNoiseGauge.noiseLevel = gameData.sneakNoiseLevel;
							uiAmazon.sneakNoiseGauge.SetNoiseBarLevel();
							
							for (int i = 0; i < zombiePoolActive.Length; i++)
							{
								if (zombiePoolActive[i] == true)
								{
									if (zombiePoolAI[i].tileId == 99 || zombiePoolAI[i].tileId == 4 || zombiePoolAI[i].tileId == 124)
									{
										if (gameData.sneakNoiseLevel >= 4f)
										{
											zombiePoolAI[i].MakeAware();
										} else {
											zombiePoolAI[i].CheckAwareness();
										}
										
										if (zombiePoolAI[i].zombieAnim.currentAwareStage == 4)
										{
											gameData.fastSneak = true;
										}
									}
								}
							}
							
							if (!athleteAnim.athleteAnim.IsPlaying("Tip Toe Walk Left") && !athleteAnim.athleteAnim.IsPlaying("Tip Toe Walk Right") && !athleteAnim.athleteAnim.IsPlaying("Skid To Stop"))
							{
								// A step is taken only when no tip-toe or skid clip plays and
								// currentSneakStep is 1. sneakLeg picks the side, and the request
								// is consumed.
								if (athleteAnim.sneakLeg == 1 && gameData.currentSneakStep == 1)
								{
									SneakAStepLeft();
									gameData.currentSneakStep = 0;
								} else {
									if (athleteAnim.sneakLeg == 0 && gameData.currentSneakStep == 1)
									{
										SneakAStepRight();
										gameData.currentSneakStep = 0;
									}
								}
							}
							
							if (airborneState.stopSneaking == true)
							{
								// stopSneaking ends the sneak: the bar is hidden, every sneaking
								// flag and the slow-down are cleared, and the state returns to 0
								// for the next sneak zone.
								uiAmazon.BringOffSneakNoiseBar();
								gameData.sneakingState = 0;
								athleteAnim.isStanding = false;
								airborneState.toSlowDown = false;
								airborneState.isSneaking = false;
								airborneState.stopSneaking = false;
								athleteAnim.isSneaking = false;
							}
						}
					}
				}
			}
			
			if (airborneState.isConveyorBelt == true)
			{
				// The conveyor flag is copied every frame, so the animation side always follows
				// the trigger state.
				athleteAnim.isConveyorBelt = true;
			} else {
				athleteAnim.isConveyorBelt = false;
			}
			
			if (athleteAnim.isBeingChased == true)
			{
				// While the runner is chased, the chase pose ends once the corn chopper stops
				// harvesting, and the corn debris particles are stopped once per request.
				if (combineMC.cornChopper.isStopHarvestingCorn == true)
				{
					athleteAnim.isBeingChased = false;
				}
				
				if (combineAirborneState.stopCornDebris == true)
				{
					cornDebrisPS.Stop();
					combineAirborneState.stopCornDebris = false;
				}
			}
			
			if (airborneState.toSlowDown == true && airborneState.isSteppingStone == true)
			{
				// Stepping stones. State 0 skids and, on tracks 110, 100, 98, 26 and 68, tweens to
				// the stopping point. State 1 waits for the skid and goes straight to 4, poised
				// and stopped. State 4 waits for a jump, from auto-trigger here or from a two-feet
				// jump below. State 2 plays the lead-in, then the jump, landing and idle clips
				// while tweening onto the current stone in 0.6 s. State 3 waits for the jump
				// clips, advances currentStone and returns to 4.
				if (steppingStoneState == 0)
				{
					athleteAnim.athleteAnim.Play("Skid To Stop");
					sFX.SkidToStop();
					steppingStoneState = 1;
					if (gameData.currentRaceTrackOn == 110 || gameData.currentRaceTrackOn == 100 || gameData.currentRaceTrackOn == 98 || gameData.currentRaceTrackOn == 26 || gameData.currentRaceTrackOn == 68)
					{
						LeanTween.move(athleteAnimGO, stoppingPointCliff.transform.position, 0.666f);
						gameData.isHeadingToStoppingPoint = true;
					}
					athleteAnim.isStanding = true;
					athleteAnim.isReadyToJump = true;
				} else {
					if (steppingStoneState == 1)
					{
						if (!athleteAnim.athleteAnim.IsPlaying("Skid To Stop"))
						{
							gameData.isHeadingToStoppingPoint = false;
							athleteAnim.athleteAnim.Play("Stepping Stone Poised Idle");
							athleteAnim.steppingStoneJumpCompleted = true;
							athleteAnim.isSteppingStones = true;
							playerRMC.speed = 0f;
							steppingStoneState = 4;
							playerRMC.SlowRunner();
							playerRMC.targetGear = 0;
						}
					} else {
						if (steppingStoneState == 2)
						{
							if (!athleteAnim.athleteAnim.IsPlaying("Stepping Stone Lead in to Jump"))
							{
								athleteAnim.athleteAnim.Play("Stepping Stone Jump Part 1");
								athleteAnim.athleteAnim.PlayQueued("Stepping Stone Jump Part 2");
								athleteAnim.athleteAnim.PlayQueued("Stepping Stone Land From Jump");
								athleteAnim.athleteAnim.PlayQueued("Stepping Stone Poised Idle");
								LeanTween.move(athleteAnimGO, steppingStones.stones[steppingStones.currentStone].transform.position, 0.6f);
								steppingStoneState = 3;
							}
						} else {
							if (steppingStoneState == 3)
							{
								if (!athleteAnim.athleteAnim.IsPlaying("Stepping Stone Jump Part 1") && !athleteAnim.athleteAnim.IsPlaying("Stepping Stone Jump Part 2"))
								{
									athleteAnim.steppingStoneJumpCompleted = true;
									// On track 100 the landing stone also bounces its lily pad and
									// plays its ripple. Only lillyPadAnim's length is checked, so
									// lillyPadRipplePS must be at least as long.
									if (gameData.currentRaceTrackOn == 100 && steppingStones.currentStone < lillyPadAnim.Length)
									{
										lillyPadAnim[steppingStones.currentStone].Play("LilyPad_Bounce");
										lillyPadAnim[steppingStones.currentStone].PlayQueued("LilyPad_Static");
										lillyPadRipplePS[steppingStones.currentStone].Play();
									}
									steppingStones.currentStone += 1;
									steppingStoneState = 4;
									hasJumpedTwice = false;
									bothFeetStatus = 0;
									elapsedTimeBothFeetLast = 0f;
								}
							} else {
								if (steppingStoneState == 4)
								{
									if (isAutoTrigger == true)
									{
										steppingStoneState = 2;
										athleteAnim.athleteAnim.Play("Stepping Stone Lead in to Jump");
									}
									
									// Once currentStone equals the number of stones, the crossing
									// ends and running resumes. This check follows the
									// auto-trigger step in the same frame, so it still wins when
									// both apply.
									if (steppingStones.currentStone == steppingStones.stones.Length)
									{
										airborneState.toSlowDown = false;
										airborneState.isSteppingStone = false;
										athleteAnim.isStanding = false;
										athleteAnim.isSteppingStones = false;
										athleteAnim.GoFromLandingFromLog();
										steppingStoneState = 0;
									}
								}
							}
						}
					}
				}
			}
	
			if (airborneState.stopBalancing == true)
			{
				// Leaving the log sets balancing to state 4 and gives the runner a 15-unit impulse
				// along x, positive for compass 1, negative for 3, none otherwise. The jump-down
				// clip then plays.
				gameData.balancingState = 4;
				airborneState.stopBalancing = false;
				
				Vector3 pushHere = new Vector3(0f, 0f, 0f);
				if (currentRaceCompassDirection == 1)
				{
					pushHere = new Vector3(15f, 0f, 0f);
				} else {
					if (currentRaceCompassDirection == 3)
					{
						pushHere = new Vector3(-15f, 0f, 0f);
					}
				}
				
				runnerRB.AddForce(pushHere, ForceMode.Impulse);
				
				athleteAnim.athleteAnim.Stop();
				athleteAnim.athleteAnim.Play("Jump Down From Log");
				GetRunningAfterAction();
			}
	
			if (airborneState.toSlowDown == true && airborneState.isBalancingBeam == true)
			{
				// Balancing beam, in gameData.balancingState. State 0 skids and, on tracks 17 and
				// 22, tweens to the stopping point. State 1 bleeds 2 speed units per second until
				// the skid ends, then tweens to jumpPoint in 0.3 s and jumps onto the log. State 2
				// waits for the jump clips, state 3 is the walk, and state 4 waits for the
				// jump-down and ends the beam.
				if (gameData.balancingState == 0)
				{
					athleteAnim.athleteAnim.Play("Skid To Stop");
					sFX.SkidToStop();
					gameData.balancingState = 1;
					if (gameData.currentRaceTrackOn == 17 || gameData.currentRaceTrackOn == 22)
					{
						LeanTween.move(athleteAnimGO, stoppingPointCliff.transform.position, 0.666f);
						gameData.isHeadingToStoppingPoint = true;
					}
					athleteAnim.isStanding = true;
					athleteAnim.isBalancing = true;
					athleteAnim.StartBalancing();
					
					gameData.balanceNoiseLevel = 0f;
					uiAmazon.balanceNoiseGauge.noiseLevel = gameData.balanceNoiseLevel;
				} else {
					if (gameData.balancingState == 1)
					{
						playerRMC.speed -= Time.deltaTime*2f;
						
						if (!athleteAnim.athleteAnim.IsPlaying("Skid To Stop"))
						{
							LeanTween.move(athleteAnimGO, jumpPoint.transform.position, 0.3f);
							gameData.isHeadingToStoppingPoint = false;
							playerRMC.speed = 0f;
							
							gameData.balancingState = 2;
							numberOfBalancingSteps = 0;
							playerRMC.SlowRunner();
							playerRMC.targetGear = 0;
							athleteAnim.athleteAnim.Play("Jump Up On To Log Take Off");
							athleteAnim.athleteAnim.PlayQueued("Jump Up On To Log Land");
							uiAmazon.BringOnBalanceNoiseBar();
						}
					} else {
						if (gameData.balancingState == 2)
						{
							if (!athleteAnim.athleteAnim.IsPlaying("Jump Up On To Log Take Off") && !athleteAnim.athleteAnim.IsPlaying("Jump Up On To Log Land"))
							{
								gameData.balancingState = 3;
								
							}
							
							// Noise drains by one unit per second, floored at 0, while mounting as
							// well as while walking.
							gameData.balanceNoiseLevel -= Time.deltaTime;
							if (gameData.balanceNoiseLevel <= 0f)
							{
								gameData.balanceNoiseLevel = 0f;
							}
							uiAmazon.balanceNoiseGauge.noiseLevel = gameData.balanceNoiseLevel;
							uiAmazon.balanceNoiseGauge.SetNoiseBarLevel();
						} else {
							if (gameData.balancingState == 3)
							{
								gameData.balanceNoiseLevel -= Time.deltaTime;
								if (gameData.balanceNoiseLevel <= 0f)
								{
									gameData.balanceNoiseLevel = 0f;
								}
								uiAmazon.balanceNoiseGauge.noiseLevel = gameData.balanceNoiseLevel;
								uiAmazon.balanceNoiseGauge.SetNoiseBarLevel();
								
								// At noise 3 or more, the runner wobbles on the balanceLeg side
								// unless a wobble is already playing. currentBalanceStep 2 blocks
								// further steps until the wobble clips end.
								if (gameData.balanceNoiseLevel >= 3f)
								{
									if (athleteAnim.balanceLeg == 0 && gameData.currentBalanceStep == 0)
									{
										if (!athleteAnim.athleteAnim.IsPlaying("Idle to Balancing Wobble Static on Left") && !athleteAnim.athleteAnim.IsPlaying("Balancing Wobble Static on Left") && !athleteAnim.athleteAnim.IsPlaying("Balancing Wobble Static on Left to Idle") && !athleteAnim.athleteAnim.IsPlaying("Idle to Balancing Wobble Static on Right") && !athleteAnim.athleteAnim.IsPlaying("Balancing Wobble Static on Right") && !athleteAnim.athleteAnim.IsPlaying("Balancing Wobble Static on Right to Idle"))
										{
											athleteAnim.athleteAnim.Play("Idle to Balancing Wobble Static on Left");
											athleteAnim.athleteAnim.PlayQueued("Balancing Wobble Static on Left");
											athleteAnim.athleteAnim.PlayQueued("Balancing Wobble Static on Left to Idle");
										}
										gameData.currentBalanceStep = 2;
									} else {
										if (athleteAnim.balanceLeg == 1 && gameData.currentBalanceStep == 0)
										{
											if (!athleteAnim.athleteAnim.IsPlaying("Idle to Balancing Wobble Static on Left") && !athleteAnim.athleteAnim.IsPlaying("Balancing Wobble Static on Left") && !athleteAnim.athleteAnim.IsPlaying("Balancing Wobble Static on Left to Idle") && !athleteAnim.athleteAnim.IsPlaying("Idle to Balancing Wobble Static on Right") && !athleteAnim.athleteAnim.IsPlaying("Balancing Wobble Static on Right") && !athleteAnim.athleteAnim.IsPlaying("Balancing Wobble Static on Right to Idle"))
											{
												athleteAnim.athleteAnim.Play("Idle to Balancing Wobble Static on Right");
												athleteAnim.athleteAnim.PlayQueued("Balancing Wobble Static on Right");
												athleteAnim.athleteAnim.PlayQueued("Balancing Wobble Static on Right to Idle");
											}
											gameData.currentBalanceStep = 2;
										}
									}
								}
								
								if (!athleteAnim.athleteAnim.IsPlaying("Balancing Walk Left First") && !athleteAnim.athleteAnim.IsPlaying("Balancing Walk Right First") && !athleteAnim.athleteAnim.IsPlaying("Idle to Balancing Wobble Static on Left") && !athleteAnim.athleteAnim.IsPlaying("Balancing Wobble Static on Left") && !athleteAnim.athleteAnim.IsPlaying("Balancing Wobble Static on Left to Idle") && !athleteAnim.athleteAnim.IsPlaying("Idle to Balancing Wobble Static on Right") && !athleteAnim.athleteAnim.IsPlaying("Balancing Wobble Static on Right") && !athleteAnim.athleteAnim.IsPlaying("Balancing Wobble Static on Right to Idle") && !athleteAnim.athleteAnim.IsPlaying("Skid To Stop"))
								{
									// Steps happen only when no walk, wobble or skid clip plays.
									// With numberOfBalancingSteps at 0, a creak plays and a right
									// step is taken at once. After that the runner idles on the
									// current leg until currentBalanceStep becomes 1.
									if (numberOfBalancingSteps == 0)
									{
										gameData.audioCreakSFX.clip = gameData.sndLogCreak[Random.Range(0, gameData.sndLogCreak.Length)];
										gameData.audioCreakSFX.volume = maxSfxVolume;
										gameData.audioCreakSFX.Play();
										
										TakeAStepRight();
										
									} else {
										if (athleteAnim.athleteAnim.IsPlaying("Balancing Idle Static on Left") || athleteAnim.athleteAnim.IsPlaying("Balancing Idle Static on Right"))
										{
											//Do nothing
										} else {
											if (athleteAnim.balanceLeg == 0 && gameData.currentBalanceStep == 0)
											{
												athleteAnim.athleteAnim.Play("Balancing Idle Static on Left");
											} else {
												if (athleteAnim.balanceLeg == 1 && gameData.currentBalanceStep == 0)
												{
													athleteAnim.athleteAnim.Play("Balancing Idle Static on Right");
												}
											}
										}
										
										// Each step adds 0.3 noise, so steps less than 0.3 s apart
										// outpace the one-per-second drain. At 0.2 s apart, noise
										// climbs about 0.1 per step and reaches the wobble
										// threshold of 3 after some 30 steps. A random creak plays
										// at maxSfxVolume, and currentBalanceStep 3 holds further
										// steps until the walk clips end.
										if (athleteAnim.balanceLeg == 0 && gameData.currentBalanceStep == 1)
										{
											TakeAStepLeft();
											gameData.currentBalanceStep = 3;
											gameData.balanceNoiseLevel += 0.3f;
											
											gameData.audioCreakSFX.clip = gameData.sndLogCreak[Random.Range(0, gameData.sndLogCreak.Length)];
											gameData.audioCreakSFX.volume = maxSfxVolume;
											gameData.audioCreakSFX.Play();
										} else {
											if (athleteAnim.balanceLeg == 1 && gameData.currentBalanceStep == 1)
											{
												TakeAStepRight();
												gameData.currentBalanceStep = 3;
												gameData.balanceNoiseLevel += 0.3f;
												
												gameData.audioCreakSFX.clip = gameData.sndLogCreak[Random.Range(0, gameData.sndLogCreak.Length)];
												gameData.audioCreakSFX.volume = maxSfxVolume;
												gameData.audioCreakSFX.Play();
											}
										}
									}
								}
							} else {
								if (gameData.balancingState == 4)
								{
									// After the jump-down clip ends, every balancing flag is
									// cleared, the state returns to 0 and the noise bar is hidden.
									if (!athleteAnim.athleteAnim.IsPlaying("Jump Down From Log"))
									{
										airborneState.toSlowDown = false;
										airborneState.isBalancingBeam = false;
										athleteAnim.isStanding = false;
										athleteAnim.isBalancing = false;
										
										gameData.balancingState = 0;
										athleteAnim.GoFromLandingFromLog();
										
										uiAmazon.BringOffBalanceNoiseBar();
									}
								}
							}
						}
					}
				}
			} else {
				if (airborneState.toSlowDown == true && airborneState.isSteppingStone == true)
				{
					// These slow-downs apply only when not on the balancing beam. Stepping stones
					// bleed 30 speed units per second and any other slow-down 100, both floored at
					// 0.
					playerRMC.speed -= Time.deltaTime*30f;
					if (playerRMC.speed <= 0f)
					{
						playerRMC.speed = 0f;
					}
				} else {
					if (airborneState.toSlowDown == true)
					{
						playerRMC.speed -= Time.deltaTime*100f;
							if (playerRMC.speed <= 0f)
							{
								playerRMC.speed = 0f;
							}
					} else {
						// Easing to the finish bleeds 4 units per second from the runner and from
						// each chaser in use, so a speed of 15 reaches 0 after about 3.75 s. The
						// chase pose is dropped for each chaser in use.
						if (airborneState.toEaseToFinish == true)
						{
							playerRMC.speed -= Time.deltaTime*4f;
							if (playerRMC.speed <= 0f)
							{
								playerRMC.speed = 0f;
							}
								if (isUsingCombine == true)
								{
									athleteAnim.isBeingChased = false;
									combineMC.speed -= Time.deltaTime*4f;
									if (combineMC.speed <= 0f)
									{
										combineMC.speed = 0f;
									}
								}
								
								if (isUsingGiant == true)
								{
									athleteAnim.isBeingChased = false;
									giantMC.speed -= Time.deltaTime*4f;
									if (giantMC.speed <= 0f)
									{
										giantMC.speed = 0f;
									}
								}
								
								if (isUsingHoardes == true)
								{
									athleteAnim.isBeingChased = false;
									hoardesMC.speed -= Time.deltaTime*4f;
									if (hoardesMC.speed <= 0f)
									{
										hoardesMC.speed = 0f;
									}
								}
						}
					}
				}
			}
			
	
			
			
			
			// currentBalanceStep 2 returns to 0 once no wobble clip plays, and 3 returns to 0 once
			// no jump-on or walk clip plays. These checks run after the balancing block, so the
			// step gate there reopens on the following frame.
			if (gameData.currentBalanceStep == 2)
			{
				if (!athleteAnim.athleteAnim.IsPlaying("Idle to Balancing Wobble Static on Left") && !athleteAnim.athleteAnim.IsPlaying("Balancing Wobble Static on Left") && !athleteAnim.athleteAnim.IsPlaying("Balancing Wobble Static on Left to Idle") && !athleteAnim.athleteAnim.IsPlaying("Idle to Balancing Wobble Static on Right") && !athleteAnim.athleteAnim.IsPlaying("Balancing Wobble Static on Right") && !athleteAnim.athleteAnim.IsPlaying("Balancing Wobble Static on Right to Idle"))
				{
					gameData.currentBalanceStep = 0;
				}
			}
			
			if (gameData.currentBalanceStep == 3)
			{
				if (!athleteAnim.athleteAnim.IsPlaying("Jump Up On To Log Take Off") && !athleteAnim.athleteAnim.IsPlaying("Jump Up On To Log Land") && !athleteAnim.athleteAnim.IsPlaying("Balancing Walk Left First") && !athleteAnim.athleteAnim.IsPlaying("Balancing Walk Right First"))
				{
					gameData.currentBalanceStep = 0;
				}
			}
			
			
			
			
			
			
			
			
			if (gameData.rightFootDown == true || gameData.leftFootDown == true)
			{
				// bothFeetStatus marks that both feet were down recently. Its 0.5 s expiry counts
				// only while at least one foot is down, so once both feet lift it stays 1 until a
				// jump consumes it or a foot comes back down.
				if (bothFeetStatus == 1)
				{
					elapsedTimeBothFeetLast += Time.deltaTime;
					if (elapsedTimeBothFeetLast >= 0.5f)
					{
						elapsedTimeBothFeetLast = 0f;
						bothFeetStatus = 0;
					}
				}
			}
			
			//To Stop Hopping on the spot
			if (gameData.rightFootDown == true && gameData.leftFootDown == true)
			{
				// twoFeetDown and twoFeetUp are recomputed each frame from gameData's foot states;
				// the countdown above reads twoFeetDown before it is refreshed here.
				twoFeetDown = true;
				bothFeetStatus = 1;
			} else {
				twoFeetDown = false;
			}
			
			//To Stop Hopping on the spot
			if (gameData.rightFootUp == true && gameData.leftFootUp == true)
			{
				twoFeetUp = true;
			} else {
				twoFeetUp = false;
			}
			
			// A two-feet jump needs both feet down within the last half second and both feet now
			// up, and is ignored under auto-trigger. Zones are tried in order: jump, jump over,
			// dive, then a poised stepping stone or lily pad. The first three set speed to top
			// speed and reset the feet tracking; the stone and pad cases leave bothFeetStatus
			// unchanged.
			if (bothFeetStatus == 1 && twoFeetUp == true && isAutoTrigger == false)
			{
				if (airborneState.isInJumpZone == true)
				{
					print ("=>Call Amazon Jump");
					athleteAnim.AmazonJump();
					sFX.Jump03();
					hasJumpedTwice = false;
					bothFeetStatus = 0;
					elapsedTimeBothFeetLast = 0f;
					//To Make Jump Better
					playerRMC.speed = playerRMC.maxSpeed;
					gameData.InAction();
				} else {
					if (airborneState.isInJumpOverZone == true)
					{
						print ("=>Jump Over Obstacle");
						athleteAnim.ObstacleOver();
						sFX.Jump03();
						hasJumpedTwice = false;
						bothFeetStatus = 0;
						elapsedTimeBothFeetLast = 0f;
						//To Make Jump Better
						playerRMC.speed = playerRMC.maxSpeed;
						gameData.InAction();
					} else {
						if (airborneState.isInJumpDiveZone == true)
						{
							print ("=>Jump Dive Obstacle");
							athleteAnim.ObstacleDive();
							sFX.Jump03();
							hasJumpedTwice = false;
							bothFeetStatus = 0;
							elapsedTimeBothFeetLast = 0f;
							//To Make Jump Better
							playerRMC.speed = playerRMC.maxSpeed;
							gameData.InAction();
						} else {
							if (airborneState.toSlowDown == true && airborneState.isSteppingStone == true && steppingStoneState == 4)
							{
								steppingStoneState = 2;
								athleteAnim.athleteAnim.Play("Stepping Stone Lead in to Jump");
							} else {
								if (airborneState.toSlowDown == true && airborneState.isLillyPad == true && lillyPadState == 4)
								{
									lillyPadState = 2;
									athleteAnim.athleteAnim.Play("Stepping Stone Lead in to Jump");
								}
							}
						}
					}
				}
			}
			
			CheckBackgroundLoop();
			
			// Normal movement is skipped while balancing or in a mudslide. Any action clip,
			// shoulder barge or trike charge calls gameData.InAction, and the step timer runs at
			// double rate on a conveyor belt.
			if (gameData.movingStatus == 1 && gameData.balancingState == 0 && airborneState.isMudslide == 0)//can move	
			{
				if (athleteAnim.athleteAnim.IsPlaying("Slide Under Obstacle Start") || athleteAnim.athleteAnim.IsPlaying("Slide Under Obstacle Hold") || athleteAnim.athleteAnim.IsPlaying("Slide Under Obstacle End") || athleteAnim.athleteAnim.IsPlaying("Vault Over Obstacle") || athleteAnim.athleteAnim.IsPlaying("Tyre Dive") || athleteAnim.athleteAnim.IsPlaying("Boxcart Exit") || athleteAnim.athleteAnim.IsPlaying("Jump Amazon") || athleteAnim.athleteAnim.IsPlaying("Land from Jump Stumble") || athleteAnim.athleteAnim.IsPlaying("Land from Jump Roll") || athleteAnim.athleteAnim.IsPlaying("Running Shoulder Barge Left Shoulder Down") || athleteAnim.athleteAnim.IsPlaying("Running Shoulder Barge Right Shoulder Down") || athleteAnim.athleteAnim.IsPlaying("Running Barge Push Left Shoulder Down") || athleteAnim.athleteAnim.IsPlaying("Running Barge Push Right Shoulder Down") || athleteAnim.isShoulderBarge == true || gameData.isTricycleCharge == true)
				{
					gameData.InAction();
				}
				
				if (airborneState.isConveyorBelt == false)
				{
					gameData.elapsedTimeBetweenSteps += Time.deltaTime;
				}
				else
				{
					gameData.elapsedTimeBetweenSteps += Time.deltaTime*2; //CONVEYOR BELT IN COURSE ANIM SLOWED DOWN
				}
				
				playerRMC.Move();
				if (isUsingCombine == true)
				{
					combineMC.Move();
				}
				if (isUsingGiant == true)
				{
					giantMC.Move();
				}
				if (isUsingHoardes == true)
				{
					hoardesMC.Move();
				}
	
				// The runner translates forward only while currentAnim is above 0. That value is
				// written at the end of this block, so it lags one frame. Chasers translate at
				// their own speed unless halted.
				if (athleteAnim.currentAnim > 0)
				{
					if (athleteAnim.athleteAnim.IsPlaying("Standing Idle Boy"))
					{
						athleteAnim.athleteAnim.Stop();
					}
					athleteAnimGO.transform.Translate(Vector3.forward * Time.deltaTime * playerRMC.speed);
				}
				
				if (isUsingCombine == true && combineMC.isHalted == false)
				{
					combineGO.transform.Translate(Vector3.forward * Time.deltaTime * combineMC.speed);
				}
	
				if (isUsingGiant == true && giantMC.isHalted == false)
				{
					giantGO.transform.Translate(Vector3.forward * Time.deltaTime * giantMC.speed);
				}
				
				if (isUsingHoardes == true && hoardesMC.isHalted == false)
				{
					hoardesGO.transform.Translate(Vector3.forward * Time.deltaTime * hoardesMC.speed);
				}
			} else {
				if (airborneState.isMudslide > 0)
				{
					// On the mudslide path, a 0.47 s tween to the next waypoint starts only when
					// the runner comes within 3 units of the current one. The last arrival instead
					// applies an 11-unit impulse: +x for compass 1, -x for 3, +z for 0, -z for 2.
					// The step timers are pinned at 0.5 while on the path.
					if (mudslideWayPoint.currentWp < mudslideWayPoint.waypoints.Length)
					{
						distanceToWP = Vector3.Distance(athleteAnimGO.transform.position, mudslideWayPoint.waypoints[mudslideWayPoint.currentWp].transform.position);
	
						if (distanceToWP <= 3f)
						{
							mudslideWayPoint.currentWp += 1;
	
							if (mudslideWayPoint.currentWp < mudslideWayPoint.waypoints.Length)
							{
								LeanTween.move(athleteAnimGO, mudslideWayPoint.waypoints[mudslideWayPoint.currentWp].transform.position, 0.47f);
							} else {
								Vector3 pushHere = new Vector3(0f, 0f, 0f);
								if (currentRaceCompassDirection == 1)
								{
									pushHere = new Vector3(11f, 0f, 0f);
								} else {
									if (currentRaceCompassDirection == 3)
									{
										pushHere = new Vector3(-11f, 0f, 0f);
									} else {
										if (currentRaceCompassDirection == 0)
										{
											pushHere = new Vector3(0f, 0f, 11f);
										} else {
											if (currentRaceCompassDirection == 2)
											{
												pushHere = new Vector3(0f, 0f, -11f);
											}
										}
									}
								}
								
								runnerRB.AddForce(pushHere, ForceMode.Impulse);
							}
						}
						
						playerRMC.elapsedTimeBetweenSteps = 0.5f;
						playerRMC.timeSinceLastStep = 0.5f;
	
	
					}
					
					// isMudslide 1 plays the slide, with a different variant on tracks 22 and 53.
					// Value 2 ends the slide and relaunches the runner at 55% of top speed (15
					// gives 8.25).
					if (airborneState.isMudslide == 1)
					{
						if (gameData.currentRaceTrackOn == 22 || gameData.currentRaceTrackOn == 53)
						{
							athleteAnim.Mudslide(true);
						} else {
							athleteAnim.Mudslide(false);
						}
					} else {
						if (airborneState.isMudslide == 2)
						{
							athleteAnim.MudslideEnd();
							airborneState.isMudslide = 0;
							airborneState.isMudslide = 0;
							gameData.LaunchPlayerIntoRun(3, 5, 4, playerRMC.maxSpeed*0.55f);
						}
					}
				}
			}
	
			
			currentPos = athleteAnimGO.transform.position;
			
			// Both distance totals grow by the straight-line distance moved since last frame, so
			// tweened moves count as well.
			uiAmazon.distanceTravelled += Vector3.Distance(currentPos, lastPos);
			uiAmazon.tileDistanceTravelled += Vector3.Distance(currentPos, lastPos);
	
			lastPos = currentPos;
	
			// Mat and keyboard input are polled only while raceStatus lies between RACE_3 and
			// RACE_OVER inclusive.
			if (gameData.raceStatus >= GameData.RACE_3 && gameData.raceStatus <= GameData.RACE_OVER)
			{
				CheckGarnorenMatForInput();
				CheckKeyboardForInput();
			}
			
			if (gameData.raceStatus > GameData.RACE_3 && gameData.isHeadingToStoppingPoint == false)
			{	
				// currentAnim takes the raw value from CalculateAnimSpeed before tracks 22 and 53
				// force it to 5, so that override reaches only the speed bar. The boost unit
				// lights only when speed equals maxSpeed exactly, and SetSpeed is called only when
				// the value differs from last frame's.
				int animQuantum = playerRMC.CalculateAnimSpeed();
				athleteAnim.currentAnim = animQuantum;
				if (gameData.currentRaceTrackOn == 22 || gameData.currentRaceTrackOn == 53)
				{
					animQuantum = 5;
				}
				
				if (playerRMC.speed == playerRMC.maxSpeed)
				{
					uiAmazon.speedBar.ToggleSpeedBoostUnit(true);
				} else {
					uiAmazon.speedBar.ToggleSpeedBoostUnit(false);
				}
				
				if (animQuantum != previousSpeed)
				{
					uiAmazon.speedBar.SetSpeed(animQuantum);
				}
				previousSpeed = animQuantum;
			}
		}
	}
}
