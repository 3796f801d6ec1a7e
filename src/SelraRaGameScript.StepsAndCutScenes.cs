/*
 * Handles the runner's per-call gameplay helpers: balancing steps, resets for the stepping stones
 * and hopscotch, death flashing, body lean by track, cycling locker-room idle clips, race UI
 * toggling, keyboard input and four cut scenes. Each cut scene is a staged state machine. A call
 * checks whether the current clip has stopped and, if so, plays the next clip and increments its
 * stage counter, so a scene only moves forward across repeated calls while gameData.isCutScene is
 * set. The three chase scenes end by launching the player into a run and resetting
 * chaseElapsedTime. CalculateBoulderSpeed then reads that timer to hold the chaser at the player's
 * speed before letting it accelerate. Hopscotch movement is split between MoveHopScotch, which
 * starts a tween, and LandedOnHopscoth, which advances currentHopStone.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Security.Cryptography;

public partial class SelraRaGameScript : MonoBehaviour {

	/// <summary>
	/// Moves the athlete 0.8 units along the current compass direction and plays a left-first
	/// balancing step that settles on the right leg. Directions 1 and 3 step along +x and -x, and
	/// directions 0 and 2 step along +z and -z. The other coordinates come from runnerRB, so the
	/// step also pulls the athlete onto the runner body's line. Example: direction 1 with the
	/// athlete at x 4.0 gives a target x of 4.8.
	/// </summary>
	void TakeAStepLeft() 
	{	
		print("*** =>Balancing Walk Left First");
		Vector3 targ = new Vector3(0.0f,0.0f,0.0f);
		
		if (currentRaceCompassDirection == 1) {
			targ = new Vector3 (athleteAnimGO.transform.position.x + 0.8f, runnerRB.transform.position.y, runnerRB.transform.position.z);					
		} else if (currentRaceCompassDirection == 3) {
			targ = new Vector3 (athleteAnimGO.transform.position.x - 0.8f, runnerRB.transform.position.y, runnerRB.transform.position.z);	
		} else if (currentRaceCompassDirection == 0) {
			targ = new Vector3 (runnerRB.transform.position.x, runnerRB.transform.position.y, athleteAnimGO.transform.position.z + 0.8f);	
		} else if (currentRaceCompassDirection == 2) {
			targ = new Vector3 (runnerRB.transform.position.x, runnerRB.transform.position.y, athleteAnimGO.transform.position.z - 0.8f);
		}

		// The tween runs over 0.75 s, so the position read on the next lines is still the starting
		// one. Both distance counters therefore get the full step length, which is 0.8 when the
		// athlete already sits on the runner's line.
		LeanTween.move(athleteAnimGO, targ, 0.75f);
		uiAmazon.distanceTravelled += Vector3.Distance(athleteAnimGO.transform.position, targ);
		uiAmazon.tileDistanceTravelled += Vector3.Distance(athleteAnimGO.transform.position, targ);
		// Stop clears any running clip so that Play starts the step from its first frame; the
		// queued idle clip follows once the step ends.
		athleteAnim.athleteAnim.Stop ();
		athleteAnim.athleteAnim.Play ("Balancing Walk Left First");
		athleteAnim.athleteAnim.PlayQueued ("Balancing Idle Static on Right");
		// balanceLeg records which leg the athlete ends on: 1 after a left-first step, 0 after a
		// right-first one.
		athleteAnim.balanceLeg = 1;
		numberOfBalancingSteps++;
	}
	
	/// <summary>
	/// Mirrors TakeAStepLeft with the same 0.8 unit target and distance bookkeeping, but plays the
	/// right-first step, queues the idle on the left leg and sets balanceLeg to 0.
	/// </summary>
	void TakeAStepRight()
	{
		print("*** =>Balancing Walk Right First");
		Vector3 targ = new Vector3(0.0f,0.0f,0.0f);
		
		if (currentRaceCompassDirection == 1) {
			targ = new Vector3 (athleteAnimGO.transform.position.x + 0.8f, runnerRB.transform.position.y, runnerRB.transform.position.z);					
		} else if (currentRaceCompassDirection == 3) {
			targ = new Vector3 (athleteAnimGO.transform.position.x - 0.8f, runnerRB.transform.position.y, runnerRB.transform.position.z);	
		} else if (currentRaceCompassDirection == 0) {
			targ = new Vector3 (runnerRB.transform.position.x, runnerRB.transform.position.y, athleteAnimGO.transform.position.z + 0.8f);	
		} else if (currentRaceCompassDirection == 2) {
			targ = new Vector3 (runnerRB.transform.position.x, runnerRB.transform.position.y, athleteAnimGO.transform.position.z - 0.8f);
		}

		LeanTween.move(athleteAnimGO, targ, 0.75f);
		uiAmazon.distanceTravelled += Vector3.Distance(athleteAnimGO.transform.position, targ);
		uiAmazon.tileDistanceTravelled += Vector3.Distance(athleteAnimGO.transform.position, targ);
		athleteAnim.athleteAnim.Stop ();
		athleteAnim.athleteAnim.Play ("Balancing Walk Right First");
		athleteAnim.athleteAnim.PlayQueued ("Balancing Idle Static on Left");
		athleteAnim.balanceLeg = 0;
		numberOfBalancingSteps++;
	}

	/// <summary>
	/// Blinks the athlete body while isFlashing is set. elapsedTime is a per-phase timer and
	/// flashStatus is the phase: 0 shows the body for onTime seconds and 1 hides it for offTime
	/// seconds. Each switch resets elapsedTime to 0, so any overshoot from a long frame is dropped
	/// rather than carried into the next phase. Example: with an onTime of 0.3 and an offTime of
	/// 0.1, the body stays visible for about 0.3 s, then hidden for about 0.1 s, and repeats.
	/// </summary>
	void FlashingDeath ()
	{
		if (this.isFlashing) {
			elapsedTime += Time.deltaTime;

			if (this.flashStatus == 0) {
				if (this.elapsedTime >= this.onTime) {
					elapsedTime = 0;
					flashStatus = 1;
					athleteBodyGO.SetActive (false);
				}
			} else if (this.flashStatus == 1) {
				if (this.elapsedTime >= this.offTime) {
					elapsedTime = 0;
					flashStatus = 0;
					athleteBodyGO.SetActive (true);
				}
			}
		}
	}

	/// <summary>
	/// Puts the athlete back on the first stepping stone and the camera on its first position.
	/// stones needs at least one entry. currentStone is then set to 1, so the next stone aimed for
	/// is the second one and not the stone the athlete is standing on.
	/// </summary>
	void ResetPositionFromDrowning ()
	{
		steppingStones.currentStone = 0;
		athleteAnimGO.transform.position = steppingStones.stones [steppingStones.currentStone].transform.position;
		steppingStones.currentStone = 1;
		camDirector.gameCam.transform.position = camDirector.camPosition[0].transform.position;
	}

	/// <summary>
	/// Tilts the athlete body around its local z axis according to the current track id. The first
	/// set of ids eases to 10 degrees and the second to 350 degrees, which is -10 degrees, each
	/// over 2 s. The third set returns the body upright over 0.5 s. A track id in none of the sets
	/// leaves the current tilt as it is.
	/// </summary>
	void LeanRunner ()
	{			
		if (gameData.currentRaceTrackOn == 16 || gameData.currentRaceTrackOn == 18 
			|| gameData.currentRaceTrackOn == 69 || gameData.currentRaceTrackOn == 70 
			|| gameData.currentRaceTrackOn == 119 || gameData.currentRaceTrackOn == 118
			|| gameData.currentRaceTrackOn == 111) {
				
			LeanTween.rotateLocal (athleteBodyGO, new Vector3 (0, 0, 10), 2f);
			
		} else if (gameData.currentRaceTrackOn == 17 || gameData.currentRaceTrackOn == 19 || gameData.currentRaceTrackOn == 72 
			|| gameData.currentRaceTrackOn == 73 || gameData.currentRaceTrackOn == 113) {
				
			LeanTween.rotateLocal (athleteBodyGO, new Vector3 (0, 0, 350), 2f);
			
		} else if (gameData.currentRaceTrackOn == 25 || gameData.currentRaceTrackOn == 35 || gameData.currentRaceTrackOn == 84 || gameData.currentRaceTrackOn == 43 
			|| gameData.currentRaceTrackOn == 36 || gameData.currentRaceTrackOn == 85 || gameData.currentRaceTrackOn == 32 || gameData.currentRaceTrackOn == 83
			|| gameData.currentRaceTrackOn == 37 || gameData.currentRaceTrackOn == 104 || gameData.currentRaceTrackOn == 40 || gameData.currentRaceTrackOn == 41
			|| gameData.currentRaceTrackOn == 30 || gameData.currentRaceTrackOn == 22 || gameData.currentRaceTrackOn == 23 || gameData.currentRaceTrackOn == 75 
			|| gameData.currentRaceTrackOn == 31 || gameData.currentRaceTrackOn == 24 || gameData.currentRaceTrackOn == 108 || gameData.currentRaceTrackOn == 106
			|| gameData.currentRaceTrackOn == 107 || gameData.currentRaceTrackOn == 11 || gameData.currentRaceTrackOn == 0
			|| gameData.currentRaceTrackOn == 99 || gameData.currentRaceTrackOn == 96 || gameData.currentRaceTrackOn == 97 || gameData.currentRaceTrackOn == 98 
			|| gameData.currentRaceTrackOn == 90 || gameData.currentRaceTrackOn == 91 || gameData.currentRaceTrackOn == 92 || gameData.currentRaceTrackOn == 93 
			|| gameData.currentRaceTrackOn == 94 || gameData.currentRaceTrackOn == 95 || gameData.currentRaceTrackOn == 49 || gameData.currentRaceTrackOn == 50
			|| gameData.currentRaceTrackOn == 51 || gameData.currentRaceTrackOn == 52 || gameData.currentRaceTrackOn == 53 || gameData.currentRaceTrackOn == 54
			|| gameData.currentRaceTrackOn == 115 || gameData.currentRaceTrackOn == 122 || gameData.currentRaceTrackOn == 123 || gameData.currentRaceTrackOn == 124
			|| gameData.currentRaceTrackOn == 125 || gameData.currentRaceTrackOn == 55 || gameData.currentRaceTrackOn == 100 || gameData.currentRaceTrackOn == 56 
			|| gameData.currentRaceTrackOn == 101 || gameData.currentRaceTrackOn == 57 || gameData.currentRaceTrackOn == 102 || gameData.currentRaceTrackOn == 58 
			|| gameData.currentRaceTrackOn == 59 || gameData.currentRaceTrackOn == 60 || gameData.currentRaceTrackOn == 61 || gameData.currentRaceTrackOn == 62
			|| gameData.currentRaceTrackOn == 116 || gameData.currentRaceTrackOn == 117 || gameData.currentRaceTrackOn == 120 || gameData.currentRaceTrackOn == 121 
			|| gameData.currentRaceTrackOn == 63 || gameData.currentRaceTrackOn == 64 || gameData.currentRaceTrackOn == 65 || gameData.currentRaceTrackOn == 66 
			|| gameData.currentRaceTrackOn == 67 || gameData.currentRaceTrackOn == 68 || gameData.currentRaceTrackOn == 105 || gameData.currentRaceTrackOn == 39
			|| gameData.currentRaceTrackOn == 76 || gameData.currentRaceTrackOn == 109 || gameData.currentRaceTrackOn == 126 || gameData.currentRaceTrackOn == 127
			|| gameData.currentRaceTrackOn == 82 || gameData.currentRaceTrackOn == 110 || gameData.currentRaceTrackOn == 128 || gameData.currentRaceTrackOn == 103 
			|| gameData.currentRaceTrackOn == 129 || gameData.currentRaceTrackOn == 26 || gameData.currentRaceTrackOn == 42 || gameData.currentRaceTrackOn == 27
			|| gameData.currentRaceTrackOn == 38 || gameData.currentRaceTrackOn == 28 || gameData.currentRaceTrackOn == 33 || gameData.currentRaceTrackOn == 29
			|| gameData.currentRaceTrackOn == 86 || gameData.currentRaceTrackOn == 87 || gameData.currentRaceTrackOn == 89 || gameData.currentRaceTrackOn == 88
			|| gameData.currentRaceTrackOn == 71 || gameData.currentRaceTrackOn == 112 || gameData.currentRaceTrackOn == 74 || gameData.currentRaceTrackOn == 114) { 
				
				LeanTween.rotateLocal (athleteBodyGO, new Vector3 (0, 0, 0), 0.5f);		
		} 
	}
	
	/// <summary>
	/// Plays one of four locker-room clips for an id from 1 to 4; any other id plays nothing.
	/// CheckLockerRoomAnims uses the same id to know which clip to wait for.
	/// </summary>
	void PlayAnimation (int id)
	{
		if (id == 1) {	
			athleteAnim.athleteAnim.Play ("Idle Looking Part 1");					
				
		} else if (id == 2) {
			athleteAnim.athleteAnim.Play ("Idle Looking Part 2");				
				
		} else if (id == 3) {
			athleteAnim.athleteAnim.Play ("Jog On Spot 1");				                         
				
		} else if (id == 4) {    
			athleteAnim.athleteAnim.Play ("Jumping Jacks");				
		}	
	}

	/// <summary>
	/// Cycles the locker-room clips. When the clip for currentAnimId has stopped, currentSequence
	/// moves to the next index of animSequence, wrapping to 0 at the end, and that entry becomes
	/// the new id and is played. Nothing changes while the clip is still playing, so only a later
	/// call can advance the cycle. Example: with animSequence of length 3 and currentSequence at 2,
	/// the index wraps to 0. An empty animSequence throws on the wrap, and a currentAnimId outside
	/// 1 to 4 never advances.
	/// </summary>
	public void CheckLockerRoomAnims ()
	{		
		if (currentAnimId == 1) {		
			if (!athleteAnim.athleteAnim.IsPlaying ("Idle Looking Part 1")) {
				
				currentSequence++;
				if (currentSequence >= animSequence.Length) {
					currentSequence = 0;
				}

				currentAnimId = animSequence[currentSequence];
				PlayAnimation(currentAnimId);
			} 					
		} else if (currentAnimId == 2) {
			if (!athleteAnim.athleteAnim.IsPlaying ("Idle Looking Part 2")) {
				
				currentSequence++;
				if (currentSequence >= animSequence.Length) {
					currentSequence = 0;
				}

				currentAnimId = animSequence[currentSequence];
				PlayAnimation(currentAnimId);
			} 
					
		}  else if (currentAnimId == 3) {
			if (!athleteAnim.athleteAnim.IsPlaying ("Jog On Spot 1")) {
				
				currentSequence++;
				if (currentSequence >= animSequence.Length) {
					currentSequence = 0;
				}

				currentAnimId = animSequence[currentSequence];
				PlayAnimation(currentAnimId);
			} 
					
		} else if (currentAnimId == 4) {
			if (!athleteAnim.athleteAnim.IsPlaying ("Jumping Jacks")) {
				
				currentSequence++;
				if (currentSequence >= animSequence.Length) {
					currentSequence = 0;
				}

				currentAnimId = animSequence[currentSequence];
				PlayAnimation(currentAnimId);
			} 								
		}
	}	

	/// <summary>
	/// Shows or hides the race overlay. The time and coin animators get Show or Hide triggers, and
	/// the speed bar, encouragement animation and marker display follow the same choice.
	/// </summary>
	void ToggleRaceUI (bool argShouldDisplay)
	{
		if (argShouldDisplay) {
			timeDataAnimator.SetTrigger ("Show");
			coinDataAnimator.SetTrigger ("Show");
			uiAmazon.ShowSpeedBar ();
			uiAmazon.encouragementAnim.gameObject.SetActive (true);
			// On show, every marker bar except the last four is switched on and the last four are
			// switched off. Example: with 10 bars, indices 0 to 5 are shown and 6 to 9 are hidden.
			// The array needs at least four entries, otherwise the second loop starts at a
			// negative index and throws.
			int markerBarCount = uiAmazon.markerBarGO.Length;

			for (int i = 0; i < markerBarCount - 4; i++) {
				uiAmazon.markerBarGO [i].SetActive (true);
			}

			for (int i = markerBarCount - 4; i < markerBarCount; i++) {
				uiAmazon.markerBarGO [i].SetActive (false);
			}

			uiAmazon.markerDisplayGO.SetActive (true);
		} else {
			timeDataAnimator.SetTrigger ("Hide");
			coinDataAnimator.SetTrigger ("Hide");
			uiAmazon.HideSpeedBar ();
			uiAmazon.encouragementAnim.gameObject.SetActive (false);
			// On hide, every marker bar is switched off, including the last four.
			for (int i = 0; i < uiAmazon.markerBarGO.Length; i++) {				
				uiAmazon.markerBarGO [i].SetActive (false);
			}
			uiAmazon.markerDisplayGO.SetActive (false);
		}
	}

	/// <summary>
	/// Runs the chamber cut scene as stages held in cutSceneStatusChamber, and only while
	/// gameData.isCutScene is set. Each stage waits until its clip has stopped, then starts the
	/// next clip, resets cutSceneElapsedTime and increments the stage, so one call moves forward at
	/// most one stage. The stages are: camera 1a to 1b, spawn the totem and look up, walk, collect,
	/// run in place, then hand over to the chase. After the last stage the counter is 7, which no
	/// branch matches, so further calls do nothing.
	/// </summary>
	void CutSceneChamber ()
	{
		if (gameData.isCutScene) {
			if (this.cutSceneStatusChamber == 1) {
				this.cutSceneElapsedTime += Time.deltaTime;
				
				if (!athleteAnim.athleteAnim.IsPlaying ("Cut Scene Cam - 1a")) {
					athleteAnim.athleteAnim.Play ("Cut Scene Cam - 1b");    
					this.cutSceneElapsedTime = 0;
					this.cutSceneStatusChamber++;	
				}
							
			} else if (this.cutSceneStatusChamber == 2) {
				this.cutSceneElapsedTime += Time.deltaTime;

				if (!athleteAnim.athleteAnim.IsPlaying ("Cut Scene Cam - 1b")) {
					totemTileParentGO.SetActive(false);
					// The totem is spawned at the parent's position with no rotation, then
					// parented and scaled to 50. SetItemVisible chooses the item to show from
					// totemID, which this method reads but does not set.
					totemPlayerCurrentGO = Instantiate(totemsGO, new Vector3 (totemPlayerParentGO.transform.position.x, 
						totemPlayerParentGO.transform.position.y, totemPlayerParentGO.transform.position.z ), 
						Quaternion.Euler(0f, 0f, 0f)) as GameObject;						                               

					totemPlayerCurrentGO.transform.parent = totemPlayerParentGO.transform;
					totemPlayerCurrentGO.transform.localScale = new Vector3(50.0f, 50.0f, 50.0f);
					totemPlayerCurrentGO.GetComponent<SetCollectable>().SetItemVisible(totemID);

					athleteAnim.athleteAnim.Play ("Pedestal look up at Trophy"); 
					this.cutSceneElapsedTime = 0;
					this.cutSceneStatusChamber++;
					sFX.PlayWonderMent();
				}
				
			} else if (this.cutSceneStatusChamber == 3) {
				this.cutSceneElapsedTime += Time.deltaTime;

				if (!athleteAnim.athleteAnim.IsPlaying ("Pedestal look up at Trophy")) {
					athleteAnim.athleteAnim.Play ("Pedestal walk to Trophy");
					this.cutSceneElapsedTime = 0;
					this.cutSceneStatusChamber++;
					cameraCutScene.GetComponent<Camera>().fieldOfView = 60;
				}

			} else if (this.cutSceneStatusChamber == 4) {
				this.cutSceneElapsedTime += Time.deltaTime;

				if (!athleteAnim.athleteAnim.IsPlaying ("Pedestal walk to Trophy")) {
					athleteAnim.athleteAnim.Play ("Pedestal collect Trophy"); 
					this.cutSceneElapsedTime = 0;
					this.cutSceneStatusChamber++;
					cameraCutScene.GetComponent<Camera>().fieldOfView = 60;
				}

			} else if (this.cutSceneStatusChamber == 5) {
				this.cutSceneElapsedTime += Time.deltaTime;

				if (!athleteAnim.athleteAnim.IsPlaying ("Pedestal collect Trophy")) {
					// This stage destroys the totem spawned in stage 2, so it depends on stage 2
					// having run. The runner is moved to the chamber reposition point before the
					// running clip starts.
					Destroy(totemPlayerCurrentGO.gameObject);
					totemCollectPS.Play();
					runnerRB.transform.position = chamberPlayerReposGO.transform.position;
					cameraCutScene.GetComponent<Camera>().fieldOfView = 80;
					athleteAnim.athleteAnim.Play ("Cut Scene Cam - 4");    
					this.cutSceneElapsedTime = 0;
					this.cutSceneStatusChamber++;
					runOnSpotDustGO.SetActive(true);

					sFX.StopWonderMent();
					sFX.PlayBoulderRolling ();
					sFX.PickupGem ();
				}

			} else if (this.cutSceneStatusChamber == 6) {
				this.cutSceneElapsedTime += Time.deltaTime;

				if (!athleteAnim.athleteAnim.IsPlaying ("Cut Scene Cam - 4")) {
					this.cutSceneElapsedTime = 0;
					this.cutSceneStatusChamber++;

					runOnSpotDustGO.SetActive(false);
					// Hands control back to the race: raceStatus becomes RACE_1 with a countdown
					// of 1, the falling debris is set running, and the player launches at three
					// quarters of maxSpeed. Example: a maxSpeed of 20 gives a launch speed of 15.
					EndOfCutSceneGoChamber ();					
					twoFeetDown = true;
					
					gameData.raceStatus = GameData.RACE_1;
					gameData.countdownTime = 1;
					
					airborneState.isFallingDebris = true;
					airborneState.isLeadingCutScene = false;
					athleteAnim.isBeingChased = true;
					athleteAnim.chaseAnimCount = UnityEngine.Random.Range (1, 4); //randomise 1, 2 or 3						
					fallingDebrisMC.runStatus = FallingDebrisMoveControl.RUN_START;
					
					airborneState.toSlowDown = false;
					
					athleteAnim.isStanding = false;
					athleteAnim.getSet = 0;
					
					gameData.lastStepId = 1;
					athleteAnim.lastFoot = 1;
					
					gameData.LaunchPlayerIntoRun (4, 5, 4, playerRMC.maxSpeed * 0.75f);
					// The debris starts at the player's current speed. Resetting chaseElapsedTime
					// opens the five second matched-speed window in CalculateBoulderSpeed.
					fallingDebrisMC.speed = playerRMC.speed;	
					this.chaseElapsedTime = 0;
				}
			}
		}
	}
	
	/// <summary>
	/// Runs the queen bee cut scene with the same staged pattern, using cutSceneStatusQueenBee.
	/// Stage 3 jumps straight to 5, so the stage 4 branch runs only if the counter is set to 4
	/// outside this method. After stage 5 the counter is 6 and no branch matches.
	/// </summary>
	void CutSceneQueenBee ()
	{

		if (gameData.isCutScene) {
			if (this.cutSceneStatusQueenBee == 1) {
				this.cutSceneElapsedTime += Time.deltaTime;
				
				if (!athleteAnim.athleteAnim.IsPlaying ("Cut Scene Cam - 1a")) {
					athleteAnim.athleteAnim.Play ("Cut Scene Cam - 1b");    
					this.cutSceneElapsedTime = 0;
					this.cutSceneStatusQueenBee++;	
				}
							
			} else if (this.cutSceneStatusQueenBee == 2) {
				this.cutSceneElapsedTime += Time.deltaTime;
				
				if (!athleteAnim.athleteAnim.IsPlaying ("Cut Scene Cam - 1b")) {
					athleteAnim.athleteAnim.Play ("Cut Scene Cam - 2");   
					this.cutSceneElapsedTime = 0;
					this.cutSceneStatusQueenBee++;
				}
				
			} else if (this.cutSceneStatusQueenBee == 3) {
				this.cutSceneElapsedTime += Time.deltaTime;
				
				if (!athleteAnim.athleteAnim.IsPlaying ("Cut Scene Cam - 2")) {
					athleteAnim.athleteAnim.Play ("Cut Scene Cam - 4");   
					this.cutSceneElapsedTime = 0;
					// Jumping to 5 makes the next stage wait on Cut Scene Cam - 4, the clip
					// started just above.
					this.cutSceneStatusQueenBee = 5;
					runOnSpotDustGO.SetActive(true);
					cameraCutScene.GetComponent<Camera>().fieldOfView = 60;
				}
				
			}else if (this.cutSceneStatusQueenBee == 4) {
				this.cutSceneElapsedTime += Time.deltaTime;
				
				if (!athleteAnim.athleteAnim.IsPlaying ("Cut Scene Cam - 3")) {
					cameraCutScene.GetComponent<Camera>().fieldOfView = 80;
					athleteAnim.athleteAnim.Play ("Cut Scene Cam - 4");    
					this.cutSceneElapsedTime = 0;
					this.cutSceneStatusQueenBee++;	
					runOnSpotDustGO.SetActive(true);
				}
				
			} else if (this.cutSceneStatusQueenBee == 5) {
				this.cutSceneElapsedTime += Time.deltaTime;
				
				if (!athleteAnim.athleteAnim.IsPlaying ("Cut Scene Cam - 4")) {
					this.cutSceneElapsedTime = 0;
					this.cutSceneStatusQueenBee++;
					
					runOnSpotDustGO.SetActive(false);
					EndOfCutSceneGoQueenBee ();					
					twoFeetDown = true;
					
					gameData.raceStatus = GameData.RACE_1;
					gameData.countdownTime = 1;
					
					// Ends like the chamber scene, but it flags isQueenBee and starts queenBeeMC
					// instead of the falling debris.
					airborneState.isQueenBee = true;
					airborneState.isLeadingCutScene = false;
					athleteAnim.isBeingChased = true;
					athleteAnim.chaseAnimCount = UnityEngine.Random.Range (1, 4); //randomise 1, 2 or 3						
					queenBeeMC.runStatus = FallingDebrisMoveControl.RUN_START;
					
					airborneState.toSlowDown = false;
					
					athleteAnim.isStanding = false;
					athleteAnim.getSet = 0;
					athleteAnim.lastFoot = 1;
					
					gameData.LaunchPlayerIntoRun (4, 5, 4, playerRMC.maxSpeed * 0.75f);
					queenBeeMC.speed = playerRMC.speed;	
					this.chaseElapsedTime = 0;
				}
				
			} 
		}
	}
	
	/// <summary>
	/// Runs the boulder cut scene in the same staged form. It steps through camera clips 1a, 1b, 2,
	/// 3 and 4 before starting the boulder chase, and the counter ends at 6.
	/// </summary>
	void CutSceneBoulder ()
	{
		if (gameData.isCutScene) {

			if (this.cutSceneStatusBoulder == 1) {
				this.cutSceneElapsedTime += Time.deltaTime;
				
				if (!athleteAnim.athleteAnim.IsPlaying ("Cut Scene Cam - 1a")) {
					athleteAnim.athleteAnim.Play ("Cut Scene Cam - 1b");    
					this.cutSceneElapsedTime = 0;
					this.cutSceneStatusBoulder++;	
				}
				
				
			} else if (this.cutSceneStatusBoulder == 2) {
				this.cutSceneElapsedTime += Time.deltaTime;
				
				if (!athleteAnim.athleteAnim.IsPlaying ("Cut Scene Cam - 1b")) {
					athleteAnim.athleteAnim.Play ("Cut Scene Cam - 2");   
					this.cutSceneElapsedTime = 0;
					this.cutSceneStatusBoulder++;
				}
				
			} else if (this.cutSceneStatusBoulder == 3) {
				this.cutSceneElapsedTime += Time.deltaTime;
				
				if (!athleteAnim.athleteAnim.IsPlaying ("Cut Scene Cam - 2")) {
					athleteAnim.athleteAnim.Play ("Cut Scene Cam - 3");   
					this.cutSceneElapsedTime = 0;
					this.cutSceneStatusBoulder++;
					cameraCutScene.GetComponent<Camera>().fieldOfView = 60;
					// While clip 3 plays, the footprint objects are shown and the track objects
					// hidden; stage 4 swaps them back before the running clip.
					footprintCutScene.footprintObjects.SetActive(true);
					footprintCutScene.trackObjects.SetActive(false);
				}
				
			}else if (this.cutSceneStatusBoulder == 4) {
				this.cutSceneElapsedTime += Time.deltaTime;
				
				if (!athleteAnim.athleteAnim.IsPlaying ("Cut Scene Cam - 3")) {
					cameraCutScene.GetComponent<Camera>().fieldOfView = 80;
					athleteAnim.athleteAnim.Play ("Cut Scene Cam - 4");    
					this.cutSceneElapsedTime = 0;
					this.cutSceneStatusBoulder++;	
					runOnSpotDustGO.SetActive(true);
					footprintCutScene.footprintObjects.SetActive(false);
					footprintCutScene.trackObjects.SetActive(true);
				}
				
			} else if (this.cutSceneStatusBoulder == 5) {
				this.cutSceneElapsedTime += Time.deltaTime;
				
				if (!athleteAnim.athleteAnim.IsPlaying ("Cut Scene Cam - 4")) {
					this.cutSceneElapsedTime = 0;
					this.cutSceneStatusBoulder++;
					
					runOnSpotDustGO.SetActive(false);
					EndOfCutSceneGo ();					
					twoFeetDown = true;
					
					gameData.raceStatus = GameData.RACE_1;
					gameData.countdownTime = 1;
					
					airborneState.isBoulder = true;
					airborneState.isLeadingCutScene = false;
					athleteAnim.isBeingChased = true;
					athleteAnim.chaseAnimCount = UnityEngine.Random.Range (1, 4); //randomise 1, 2 or 3						
					boulderMC.runStatus = BoulderMoveControl.RUN_START;
					
					airborneState.toSlowDown = false;
					
					athleteAnim.isStanding = false;
					athleteAnim.getSet = 0;
					athleteAnim.lastFoot = 1;
					
					// The launch and the boulder's speed match follow the chamber hand-over, and
					// chaseElapsedTime is reset for CalculateBoulderSpeed.
					gameData.LaunchPlayerIntoRun (4, 5, 4, playerRMC.maxSpeed * 0.75f);
					boulderMC.speed = playerRMC.speed;	
					this.chaseElapsedTime = 0;
				}
				
			} 
		}		
	}

	/// <summary>
	/// Runs the totem collection cut scene. Stage 1 waits for Cut Scene Cam - 2 to stop, then stops
	/// the ambient sound, picks totemID with GetProperTotemId and spawns that totem. Stages 2 to 4
	/// run the same look, walk and collect clips as the chamber scene. The last stage destroys the
	/// totem and calls EndOfCutSceneCollectTotem with no chase, leaving the counter at 5.
	/// </summary>
	void CutSceneCollectTotem ()
	{
		if (gameData.isCutScene) {
			if (this.cutSceneStatusCollectTotem == 1) {
				this.cutSceneElapsedTime += Time.deltaTime;
				
				if (!athleteAnim.athleteAnim.IsPlaying ("Cut Scene Cam - 2")) {
					sFX.StopAmbient();
					totemID = GetProperTotemId();
					totemPlayerCurrentGO = Instantiate(totemsGO, new Vector3 (totemPlayerParentGO.transform.position.x, 
						totemPlayerParentGO.transform.position.y, totemPlayerParentGO.transform.position.z ), 
						Quaternion.Euler(0f, 0f, 0f)) as GameObject;						                               
					
					totemPlayerCurrentGO.transform.parent = totemPlayerParentGO.transform;
					totemPlayerCurrentGO.transform.localScale = new Vector3(50.0f, 50.0f, 50.0f);
					totemPlayerCurrentGO.GetComponent<SetCollectable>().SetItemVisible(totemID);
					
					athleteAnim.athleteAnim.Play ("Pedestal look up at Trophy"); 
					this.cutSceneElapsedTime = 0;
					this.cutSceneStatusCollectTotem++;
					sFX.PlayWonderMent();
				}
				
			} else if (this.cutSceneStatusCollectTotem == 2) {
				this.cutSceneElapsedTime += Time.deltaTime;
				
				if (!athleteAnim.athleteAnim.IsPlaying ("Pedestal look up at Trophy")) {
					athleteAnim.athleteAnim.Play ("Pedestal walk to Trophy");
					this.cutSceneElapsedTime = 0;
					this.cutSceneStatusCollectTotem++;
					cameraCutScene.GetComponent<Camera>().fieldOfView = 60;
				}
				
			} else if (this.cutSceneStatusCollectTotem == 3) {
				this.cutSceneElapsedTime += Time.deltaTime;
				
				if (!athleteAnim.athleteAnim.IsPlaying ("Pedestal walk to Trophy")) {
					athleteAnim.athleteAnim.Play ("Pedestal collect Trophy"); 
					this.cutSceneElapsedTime = 0;
					this.cutSceneStatusCollectTotem++;
					cameraCutScene.GetComponent<Camera>().fieldOfView = 60;
				}
				
			} else if (this.cutSceneStatusCollectTotem == 4) {
				this.cutSceneElapsedTime += Time.deltaTime;				
				
				if (!athleteAnim.athleteAnim.IsPlaying ("Pedestal collect Trophy")) {
					Destroy(totemPlayerCurrentGO.gameObject);
					totemCollectPS.Play();
					this.cutSceneElapsedTime = 0;
					this.cutSceneStatusCollectTotem++;
					
					sFX.StopWonderMent();
					EndOfCutSceneCollectTotem ();	
				}				
			}
		}
	}	
	
	/// <summary>
	/// Starts a 0.25 s tween to the current hop stone and marks the hop as in motion. Past the last
	/// stone no tween starts, but the flag is still set; LandedOnHopscoth clears it and advances
	/// the index.
	/// </summary>
	void MoveHopScotch ()
	{
		this.isInMotionHopscotch = true;

		if (hopScotches.currentHopStone >= hopScotches.hopStones.Length) {
			
		} else {
			LeanTween.move(athleteAnimGO, hopScotches.hopStones[hopScotches.currentHopStone].transform.position, 0.25f);
		}
	}
	
	/// <summary>
	/// Finishes a hop. It clears the motion flag, lights the landed stone only when jumpHopCheck is
	/// 1, and always advances currentHopStone. Example: with 5 hop stones, landing on index 4 moves
	/// the index to 5, which equals the length and ends the hopscotch.
	/// </summary>
	void LandedOnHopscoth ()
	{		
		this.isInMotionHopscotch = false;
		if (this.jumpHopCheck == 1) {
			// lightUpStones and unlitStones are indexed in step with hopStones, so each must be at
			// least as long as hopStones.
			hopScotches.lightUpStones[hopScotches.currentHopStone].SetActive(true);
			hopScotches.unlitStones[hopScotches.currentHopStone].SetActive(false);
			sFX.GoodHop();
		}
		hopScotches.currentHopStone++;

		if (hopScotches.currentHopStone >= hopScotches.hopStones.Length) {
			FinishedHopScotch();
		}
	}
	
	/// <summary>
	/// Chooses what follows the hopscotch: track 99 leads into a cut scene, and every other track
	/// goes straight into running.
	/// </summary>
	void FinishedHopScotch ()
	{
		if (gameData.currentRaceTrackOn == 99) {
			this.hopscotchMode = HopScotch.MODE_FINISHED_DO_CUT_SCENE;				
		} else {			
			this.hopscotchMode = HopScotch.MODE_FINISHED_START_RUNNING;
		}		
	}

	/// <summary>
	/// On track 81, ends an active sprint once when the beach head is near. isSprinting is set to 2
	/// while the changes are made and to 0 at the end. The isSprinting == 1 check therefore fails
	/// on later calls until a sprint starts again.
	/// </summary>
	void CheckForRiverClosingBeachHead ()
	{
		if (gameData.currentRaceTrackOn == 81) {
			if (airborneState.isBeachHeadNear == true) {     
				if (gameData.isSprinting == 1) {

					gameData.isSprinting = 2;
					athleteAnim.isMightyGymEffect = false;					
					uiAmazon.BringOnFeet();
					uiAmazon.BringOnMightyEffect();					  
					uiAmazon.BringOffArrows ();
					this.isMightyGymEffectStatus = 3;	
					waterWakeGO.SetActive (false);
					this.amazonRaceStatus = 3; 
					// maxSpeed is capped at 15 and autoSprint is turned off. After the foot calls,
					// speed is set to the new maxSpeed, so the runner carries on at exactly 15.
					this.playerRMC.maxSpeed = 15f;
					this.playerRMC.autoSprint = false;
					gameData.LeftFoot ();
					gameData.RightFoot ();
					this.playerRMC.speed = playerRMC.maxSpeed;
					gameData.isSprinting = 0;
				}
			}
		}
	}

	/// <summary>
	/// Paces each active chaser while the player is being chased and the race is not over. For the
	/// first five seconds of chaseElapsedTime, the chaser copies the player's speed. After that it
	/// gets a fixed 0.2 s step interval and recomputes its own acceleration each call.
	/// </summary>
	void CalculateBoulderSpeed() 
	{
		if (!(playerRMC.airborneState.raceOver) && !gameData.raceCompleted) {

			if (queenBeeGO.activeSelf && athleteAnim.isBeingChased) {
				// All three chasers share chaseElapsedTime, and it is incremented once for each
				// active one. With two chasers active at once, it advances twice per call, and the
				// five second window ends after about 2.5 s of frame time.
				chaseElapsedTime += Time.deltaTime;
				if (chaseElapsedTime <= 5.0f) {
					queenBeeMC.speed = playerRMC.speed;		
				} else {
					queenBeeMC.elapsedTimeBetweenSteps = 0.2f;
					queenBeeMC.CalculateAccelerationRate ();
				}
			}

			if (fallingDebrisGO.activeSelf && athleteAnim.isBeingChased) {
				chaseElapsedTime += Time.deltaTime;
				if (chaseElapsedTime <= 5.0f) {
					fallingDebrisMC.speed = playerRMC.speed;		
				} else {
					fallingDebrisMC.elapsedTimeBetweenSteps = 0.2f;
					fallingDebrisMC.CalculateAccelerationRate ();
				}
			}

			if (boulderGO.activeSelf && athleteAnim.isBeingChased) {
				chaseElapsedTime += Time.deltaTime;
				if (chaseElapsedTime <= 5.0f) {
					boulderMC.speed = playerRMC.speed;		
				} else {
					boulderMC.elapsedTimeBetweenSteps = 0.2f;
					boulderMC.CalculateAccelerationRate ();
				}
			}

		}
	}

	/// <summary>
	/// Reads keyboard controls only when key input is on, the race is not completed and time has
	/// not run out. A swaps between the look-back and look-forward cameras, and Space presses or
	/// releases both mighty effect buttons together. The arrow keys drive the feet, except during a
	/// cut scene.
	/// </summary>
	void CheckKeyboardForInput ()
	{
		if (gameData.usingKeyInput) {
			if (!(gameData.raceCompleted)) {
				if (!isOutOfTime) {
					if (Input.GetKeyDown (KeyCode.A)) {
						if (this.cameraLookBack.activeSelf) {
							this.cameraLookBack.SetActive (false);
							this.cameraLookForward.SetActive (true);
						}else{
							this.cameraLookBack.SetActive (true);
							this.cameraLookForward.SetActive (false);
						}
					}

					if (Input.GetKeyDown (KeyCode.Space)) {
						uiAmazon.MightyEffectLeftButtonDown();
						uiAmazon.MightyEffectRightButtonDown();							
						gameData.InAction ();
					}
					if (Input.GetKeyUp (KeyCode.Space)) {
						uiAmazon.MightyEffectLeftButtonUp();
						uiAmazon.MightyEffectRightButtonUp();							
						gameData.InAction ();
					}

					if (Input.GetKeyDown (KeyCode.RightArrow) && !(gameData.isCutScene)) {						
						gameData.PutRightFootDown ();
					}
					if (Input.GetKeyDown (KeyCode.LeftArrow) && !(gameData.isCutScene)) {						
						gameData.PutLeftFootDown ();
					}
					if (Input.GetKeyUp (KeyCode.LeftArrow) && !(gameData.isCutScene)) {
						gameData.LeftFoot ();
						gameData.LiftLeftFootUp ();
					}				
					if (Input.GetKeyUp (KeyCode.RightArrow) && !(gameData.isCutScene)) {						
						gameData.RightFoot ();
						gameData.LiftRightFootUp ();
					}
				}			
			}
		}
			
		// Escape sits outside all the guards above, so pausing works with key input off, after the
		// race is completed, or once time has run out.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			uiAmazon.PressedPauseButton ();
		}
	}
}
