/*
 * Drives the end of a race and the per-frame chase, cut scene and effect logic of this level type.
 * FadeToShamenScene records the outcome in raceSuccess and sets gameData.fadeOutShamenState, and
 * SwitchToShameScene and the achievement checks read that outcome later. Cut scenes, the mighty
 * gym white-out and the flashing body are small state machines: a status field is advanced by one
 * step function called each frame, and each status waits for an animation or a timer before moving
 * on. Keyboard and mat input are turned into the same gameData and uiAmazon calls, and both stop
 * feeding the race once gameData.raceCompleted is set.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public partial class SelraRaZombieIsland : MonoBehaviour {

	#region shame scene
	
	/// <summary>
	/// Relies on raceSuccess having been set by FadeToShamenScene, since it picks the player's
	/// finish animation from it. It then sets the fade state to 4 with a fresh timer and hides the
	/// race HUD pieces.
	/// </summary>
	void SwitchToShameScene()
	{	
		// The letterbox bars are placed at their end positions at once rather than moved over
		// time, so the outro opens already framed.
		uiAmazon.letterboxTopGO.transform.position = uiAmazon.letterboxTopEndPosGO.transform.position;
		uiAmazon.letterboxBotGO.transform.position = uiAmazon.letterboxBotEndPosGO.transform.position;
		
		outroSceneGO.SetActive(true);
		uiCanvas.enabled = true;

		// The short talk loop plays first and the long loop is queued to start when it ends.
		outroSceneProfessorAnim.Play("Talk 1 Loop, short");
		outroSceneProfessorAnim.PlayQueued("Talk 2 Loop, long");

		if(raceSuccess)
		{
			print("==>PLAY CELEBRATE FINISH - OUTRO SCENE");
			// Stop clears every running clip on the player before the finish pose starts, so no
			// race clip blends into it.
			outroScenePlayerAnim.Stop();
			outroScenePlayerAnim.Play("Standing Celebrate Finish 1");
		}
		else
		{
			print("==>PLAY TIRED FINISH - OUTRO SCENE");
			outroScenePlayerAnim.Stop();
			outroScenePlayerAnim.Play("Standing Tired Finish 1");
		}

		gameData.fadeOutShamenState = 4;//DisplayRewardCardUI
		// The timer is reset together with each fade state change, so it measures time spent in
		// the new state.
		elapsedTimeFadeOutOutro = 0f;
		
		for(int i = 0; i < uiAmazon.markerBarGO.Length; i++)
		{
			uiAmazon.markerBarGO[i].SetActive(false);
		}

		uiAmazon.mightyEffectLeftGO.SetActive(false);
		uiAmazon.mightyEffectRightGO.SetActive(false);
		uiAmazon.markerDisplayGO.SetActive(false);
		uiAmazon.footLeftGO.SetActive(false);
		uiAmazon.footRightGO.SetActive(false);
	}

	/// <summary>
	/// Success sets fade state 10, stops the ambient sound and hides the pause button. Failure
	/// hides the outro kids and picks state 20 when time ran out, or state 1 with an eased stop
	/// otherwise. It then runs the shared teardown. Only the failure path sets raceCompleted here.
	/// </summary>
	void FadeToShamenScene(bool success)
	{
		print("=>FadeToShamenScene: success[" + success + "]");
		raceSuccess = success;
		if(raceSuccess)
		{
			gameData.fadeOutShamenState = 10;//triggers UI card, and ding sound
			elapsedTimeFadeOutOutro = 0f;

			sFX.StopAmbient();
			
			uiAmazon.pauseButtonGO.SetActive(false);
		}
		else
		{
			// for failure, make all rescued kids invisible to remove rescue cheering from the outro
			for (int i = 0; i < NUM_TOTAL_RESCUED_KIDS; i++)
			{
				// Indexes _outroSceneRescuedKidsGO up to NUM_TOTAL_RESCUED_KIDS, so
				// SetUpOutroSceneRescuedKids must have filled that array first, with at least that
				// many entries.
				_outroSceneRescuedKidsGO[i].SetActive(false);
			}

			if (isOutOfTime)
			{
				gameData.fadeOutShamenState = 20;//angry music with doors closing
			}
			else
			{
				//STORY MODE, set to play block effect to say you failed, but bypass the picture frame
				gameData.fadeOutShamenState = 1;

				//EASE TO A STOP, then play block. At the block there is a check for raceSuccess status, to then go on the show the outroscene
				playerRMC.airborneState.toEaseToFinish = true;
			}
			
			elapsedTimeFadeOutOutro = 0f;
			sFX.StopAmbient();
			
			uiAmazon.pauseButtonGO.SetActive(false);
		
			athleteAnim.isBeingChased = false;
			
			// Once set, the keyboard and mat handlers ignore foot and power-up input.
			// CalculateChaseObjectSpeed also stops updating the combine and the hoard chasers.
			gameData.raceCompleted = true;
			playerRMC.ChangeGear(0);
		}
	}

	/// <summary>
	/// Does nothing on failure. On success, the rescued-kid step can still do nothing on levels
	/// that map to no kid.
	/// </summary>
	void StoryModeLevelEndAchievementCheck()
	{
		if (raceSuccess == true)
		{
			ZombieDashCompleteAchievement();
			UnlockRescuedKidAchievement();
		}
	}

	/// <summary>
	/// Only level 16 counts. Each successful finish there adds one to each of the four fixed
	/// achievement slots.
	/// </summary>
	void ZombieDashCompleteAchievement()
	{
		if (gameData.currentCourseLevel == 16)
		{
			AchievementData achievementDataZombieDashRescued = achievementManager.achievements[54];//Zombie Dash Rescued
			AchievementData achievementDataTeacherSave = achievementManager.achievements[55];		//Teacher Save
			AchievementData achievementDataZombieDashMaster = achievementManager.achievements[56];	//Zombie Dash Master
			AchievementData achievementDataZombieIslandSave = achievementManager.achievements[57];	//Zombie Island Save

			achievementDataZombieDashRescued.IncrementAchievementValue();
			achievementDataTeacherSave.IncrementAchievementValue();
			achievementDataZombieDashMaster.IncrementAchievementValue();
			achievementDataZombieIslandSave.IncrementAchievementValue();
		}
	}

	/// <summary>
	/// Every successful level adds one to the five slots below, and the listed boss levels add one
	/// to four more. For example, success on level 9 increments nine entries, while success on
	/// level 3 increments five.
	/// </summary>
	void GenericLevelEndAchievementCheck()
	{
		if (raceSuccess == true)
		{
			// Completing the boss levels
			if ((gameData.currentCourseLevel == 4) || (gameData.currentCourseLevel == 9) || (gameData.currentCourseLevel == 12)
				|| (gameData.currentCourseLevel == 13) || (gameData.currentCourseLevel == 14) || (gameData.currentCourseLevel == 16))
			{
				AchievementData achievementDataTeacherTerminator = achievementManager.achievements[41];	//Teacher Terminator
				AchievementData achievementDataFinFighter = achievementManager.achievements[42];			//Fin Fighter
				AchievementData achievementDataWaterPioneer = achievementManager.achievements[43];			//Water Pioneer
				AchievementData achievementDataTeaDestroyer = achievementManager.achievements[44];			//Tea Destroyer

				achievementDataTeacherTerminator.IncrementAchievementValue();
				achievementDataFinFighter.IncrementAchievementValue();
				achievementDataWaterPioneer.IncrementAchievementValue();
				achievementDataTeaDestroyer.IncrementAchievementValue();
			}

			AchievementData achievementDataAmazonDashFirstTime = achievementManager.achievements[45];	//Amazon Dash First Time
			AchievementData achievementDataAmazonDashMempheo = achievementManager.achievements[46];		//Amazon Dash Mempheo
			AchievementData achievementDataAmazonDashMaster = achievementManager.achievements[47];		//Amazon Dash Master
			AchievementData achievementDataTeacherSave = achievementManager.achievements[48];			//Teacher Save
			AchievementData achievementDataAmazonSave = achievementManager.achievements[49];			//Amazon Save

			achievementDataAmazonDashFirstTime.IncrementAchievementValue();
			achievementDataAmazonDashMempheo.IncrementAchievementValue();
			achievementDataAmazonDashMaster.IncrementAchievementValue();
			achievementDataTeacherSave.IncrementAchievementValue();
			achievementDataAmazonSave.IncrementAchievementValue();
		}
	}
	#endregion

	/// <summary>
	/// Gives each qualifying kid id a random outro slot. It builds the index list 0..n-1 and
	/// shuffles it. Then each id that was rescued before, or that belongs to this level, takes the
	/// last remaining index, which is removed so no slot is used twice. Example: the shuffled list
	/// is [3,0,2,1] and kids 0 and 2 qualify. Kid 0 goes to slot 1 and kid 2 to slot 2. If more
	/// kids qualify than there are slots, the empty list makes the index lookup throw.
	/// </summary>
	void SetUpOutroSceneRescuedKids()
	{
		// Slot GameObjects are cached here so later code, such as the failure path, can hide them
		// after the components are destroyed.
		_outroSceneRescuedKidsGO = new GameObject[_outroSceneRescuedKids.Length];

		List<int> outroSceneRescuedKidsRandomIndexes = new List<int>();
		for (int i = 0; i < _outroSceneRescuedKids.Length; i++)
		{
			_outroSceneRescuedKidsGO[i] = _outroSceneRescuedKids[i].gameObject;
			outroSceneRescuedKidsRandomIndexes.Add(i);
		}

		ShuffleRandomIndexList(outroSceneRescuedKidsRandomIndexes);
		// Loops over kid ids, not slots, so _outroSceneRescuedKids must hold at least
		// NUM_TOTAL_RESCUED_KIDS entries for the Destroy below.
		for (int i = 0; i < NUM_TOTAL_RESCUED_KIDS; i++)
		{
			if (KidHasBeenRescued(i) || (i == GetRescuedKidIdForCurrentLevel()))
			{
				int randomIndex = outroSceneRescuedKidsRandomIndexes[outroSceneRescuedKidsRandomIndexes.Count - 1];
				// The parent object is activated, not the slot itself, so the whole figure
				// appears.
				_outroSceneRescuedKids[randomIndex].transform.parent.gameObject.SetActive(true);
				_outroSceneRescuedKids[randomIndex].DressUpPremadeCharacter(i, false);

				outroSceneRescuedKidsRandomIndexes.RemoveAt(outroSceneRescuedKidsRandomIndexes.Count - 1);
			}
			// Destroy removes the component in slot i and leaves its GameObject. Unity defers the
			// removal until after the current update, so the dressing done in this loop has
			// already run.
			Destroy(_outroSceneRescuedKids[i]);
		}
	}

	/// <summary>
	/// Shuffles in place from the back: each step swaps the element at listCount with one picked
	/// from 0..listCount. Example with three items: first pick from 0..2 into position 2, then from
	/// 0..1 into position 1. Lists of zero or one item are left as they are.
	/// </summary>
	void ShuffleRandomIndexList(List<int> listToShuffle)
	{
		System.Random random = new System.Random();
		int listCount = listToShuffle.Count;
		
		while(listCount > 1)
		{
			listCount--;
			// Next with one argument is exclusive of its bound, so the +1 lets an element stay
			// where it is.
			int randomValueInRange = random.Next(listCount + 1);
			int initialValue = listToShuffle[randomValueInRange];
			listToShuffle[randomValueInRange] = listToShuffle[listCount];
			listToShuffle[listCount] = initialValue;
		}
	}

	void UnlockRescuedKidAchievement()
	{
		// An index of -1 means the current level's kid has no achievement entry, and then nothing
		// is counted.
		int achievementIndex = achievementManager.GetRescuedKidAchievementIndex(GetRescuedKidIdForCurrentLevel());
		if (achievementIndex != -1)
		{
			AchievementData curRescuedKidAchievementData = achievementManager.achievements[achievementIndex];
			// Counts only the first rescue of each kid. Replaying a level leaves both this entry
			// and the overall rescue total unchanged.
			if (curRescuedKidAchievementData.achievementValue == 0)
			{
				curRescuedKidAchievementData.IncrementAchievementValue();
				achievementManager.achievements[95].IncrementAchievementValue();	//Rescues Complete
			}
		}
	}

	/// <summary>
	/// A kid counts as rescued when its achievement value is nonzero. An id with no entry (-1)
	/// counts as not rescued.
	/// </summary>
	bool KidHasBeenRescued(int argRescuedKidIndex)
	{
		int rescuedKidAchievementIndex = achievementManager.GetRescuedKidAchievementIndex(argRescuedKidIndex);
		if (rescuedKidAchievementIndex == -1)
		{
			return false;
		}

		AchievementData rescuedKidAchievement = achievementManager.achievements[rescuedKidAchievementIndex];
		return !(rescuedKidAchievement.achievementValue == 0);
	}

	/// <summary>
	/// Levels 2 to 15 each map to one distinct kid id, covering 0 to 13. Any other level, such as 1
	/// or 16, returns -1.
	/// </summary>
	int GetRescuedKidIdForCurrentLevel()
	{
		int rescuedKidId = -1;
		switch (gameData.currentCourseLevel)
		{
			case 2:
				rescuedKidId = 4;	//Dox
				break;
			case 3:
				rescuedKidId = 6;	//Pullz
				break;
			case 4:
				rescuedKidId = 1;	//Bargy
				break;
			case 5:
				rescuedKidId = 7;	//Navigator
				break;
			case 6:
				rescuedKidId = 11;	//Cazam
				break;
			case 7:
				rescuedKidId = 2;	//GrapGals
				break;
			case 8:
				rescuedKidId = 8;	//Turtle Tube
				break;
			case 9:
				rescuedKidId = 9;	//FinFighter
				break;
			case 10:
				rescuedKidId = 0;	//AgeHero
				break;
			case 11:
				rescuedKidId = 12;	//Mimix
				break;
			case 12:
				rescuedKidId = 13;	//Tea Fairy
				break;
			case 13:
				rescuedKidId = 10;	//Big Ted
				break;
			case 14:
				rescuedKidId = 3;	//Bou
				break;
			case 15:
				rescuedKidId = 5;	//Teacher
				break;
		}
		return rescuedKidId;
	}

	#region Zombie Island Specifc Code

	void TakeAStepRight()
	{
		// Compass 1 steps +x, 3 steps -x, 0 steps +z and 2 steps -z, always 0.8 units. Any other
		// value leaves newStepPos at the world origin.
		Vector3 newStepPos = new Vector3(0f, 0f, 0f);
		if(currentRaceCompassDirection == 1)
		{
			newStepPos = new Vector3(athleteAnimGO.transform.position.x + 0.8f, runnerRB.transform.position.y, 
				runnerRB.transform.position.z);
		}
		else if(currentRaceCompassDirection == 3)
		{
			newStepPos = new Vector3(athleteAnimGO.transform.position.x - 0.8f, runnerRB.transform.position.y, 
				runnerRB.transform.position.z);
		}
		else if(currentRaceCompassDirection == 0)
		{
			newStepPos = new Vector3(runnerRB.transform.position.x, 
				runnerRB.transform.position.y, 
				athleteAnimGO.transform.position.z + 0.8f);
		}
		else if(currentRaceCompassDirection == 2)
		{
			newStepPos = new Vector3(runnerRB.transform.position.x, 
				runnerRB.transform.position.y, 
				athleteAnimGO.transform.position.z - 0.8f);
		}
		
		// The tween moves the athlete over 0.75 seconds, while the bookkeeping below is done at
		// once.
		LeanTween.move (athleteAnimGO, newStepPos, 0.75f);

		// The tween has not moved the object yet, so this adds the full distance to newStepPos. That
		// includes any gap on the other axes, which are snapped to runnerRB.
		uiAmazon.distanceTravelled += Vector3.Distance(athleteAnimGO.transform.position, newStepPos);
		// The same distance goes to the tile counter. For example, facing direction 1 at x 2.0
		// with the runner level on y and z, both counters grow by 0.8.
		uiAmazon.tileDistanceTravelled += Vector3.Distance(athleteAnimGO.transform.position, newStepPos);

		athleteAnim.athleteAnim.Play("Balancing Walk Right First");
		athleteAnim.athleteAnim.PlayQueued("Balancing Idle Static on Left");

		athleteAnim.balanceLeg = 0;

		// Counts every call, whatever the compass value was.
		numberOfBalancingSteps++;
	}

	/// <summary>
	/// Toggles the athlete's body each frame while isFlashing is set. Status 0 keeps it visible for
	/// onTime, then hides it. Status 1 keeps it hidden for offTime, then shows it. The timer resets
	/// at each switch. When isFlashing is cleared the body stays in whatever state it was last
	/// left.
	/// </summary>
	void FlashingDeath()
	{
		if(isFlashing == true)
		{
			elapsedTime += Time.deltaTime;

			if(flashStatus == 0)
			{
				if(elapsedTime >= onTime)
				{
					elapsedTime = 0f;
					flashStatus = 1;
					athleteBodyGO.SetActive(false);
				}
			}
			else if(flashStatus == 1)
			{
				if(elapsedTime >= offTime)
				{
					elapsedTime = 0f;
					flashStatus = 0;
					athleteBodyGO.SetActive(true);
				}
			}
		}
	}

	/// <summary>
	/// Puts the athlete on the first stone, then sets currentStone to 1 so the second stone is the
	/// next target. It also moves the game camera back to its first preset. The stones array must
	/// not be empty.
	/// </summary>
	void ResetPositionFromDrowning()
	{
		steppingStones.currentStone = 0;
		athleteAnimGO.transform.position = steppingStones.stones[steppingStones.currentStone].transform.position;
		steppingStones.currentStone = 1;

		camDirector.gameCam.transform.position = camDirector.camPosition[0].transform.position;
	}

	#endregion

	#region UI/Event Inputs
	
	/// <summary>
	/// Space drives both mighty-effect sides together. Each arrow key puts a foot down on press,
	/// and on release calls the foot step and then the lift, the same order the mat handler uses.
	/// </summary>
	void CheckKeyboardForInput()
	{
		if(gameData.usingKeyInput)
		{
			if(gameData.raceCompleted == false)
			{
				if(Input.GetKeyDown(KeyCode.Space))
				{
					uiAmazon.MightyEffectLeftButtonDown();
					uiAmazon.MightyEffectRightButtonDown();
					gameData.InAction();
				}
				
				if(Input.GetKeyUp(KeyCode.Space))
				{
					uiAmazon.MightyEffectLeftButtonUp();
					uiAmazon.MightyEffectRightButtonUp();
					gameData.InAction();
				}
				
				if(Input.GetKeyDown (KeyCode.RightArrow))
				{
					gameData.PutRightFootDown();
				}
				
				if(Input.GetKeyDown (KeyCode.LeftArrow))
				{
					gameData.PutLeftFootDown();
				}
				
				if(Input.GetKeyUp (KeyCode.LeftArrow))
				{
					gameData.LeftFoot();
					gameData.LiftLeftFootUp();
				}
				
				if(Input.GetKeyUp (KeyCode.RightArrow))
				{
					gameData.RightFoot();
					gameData.LiftRightFootUp();
				}
			}
		}
		
		// Checked outside both guards, so Escape pauses even after the race is completed or when
		// keyboard input is off.
		if(Input.GetKeyDown (KeyCode.Escape))
		{
			uiAmazon.PressedPauseButton();
		}
	}
	
	/// <summary>
	/// Reads one mat code per call and does nothing once time has run out. Foot codes are ignored
	/// during a cut scene, but lane changes, pause and power-up codes still act. The code fields
	/// record the last pressed/released state of each input as 1/0 pairs.
	/// </summary>
	void CheckGarnorenMatForInput()
	{
		if(gameData.usingGARNORENMatInput)
		{
			if(gameData.raceCompleted == false)
			{
				if(isOutOfTime)
				{
					//DO NOTHING
				}
				else
				{
					BT_MAT_CODE matInput = BTButtonDetector.GetInput();
					if(matInput == BT_MAT_CODE.LEFT_BUTTON)
					{
						gameData.PlayerChangeLaneLeft();
					}
					else if(matInput == BT_MAT_CODE.RIGHT_BUTTON)
					{
						gameData.PlayerChangeLaneRight();
					}
					else if(matInput == BT_MAT_CODE.CENTER_BUTTON) 
					{
						uiAmazon.PressedPauseButton();
					}
					else if(matInput == BT_MAT_CODE.POWERUP) 
					{
						uiAmazon.MightyEffectLeftButtonDown();
						uiAmazon.MightyEffectRightButtonDown();
						
						codePowerupDown = 1;
						codePowerupUp = 0;
						gameData.InAction();
					}
					else if(matInput == BT_MAT_CODE.POWERUP_RELEASED) 
					{
						uiAmazon.MightyEffectLeftButtonUp();
						uiAmazon.MightyEffectRightButtonUp();
						codePowerupDown = 0;
						codePowerupUp = 1;
						gameData.InAction();
					}
					else if(matInput == BT_MAT_CODE.LEFT_PRESSED) 
					{
						if(!gameData.isCutScene)
						{
							codeLeftFootUp = 0;
							codeLeftFootDown = 1;
							gameData.PutLeftFootDown();
						}
					}
					else if(matInput == BT_MAT_CODE.LEFT_RELEASED) 
					{
						if(!gameData.isCutScene)
						{
							codeLeftFootUp = 1;
							codeLeftFootDown = 0;
							gameData.LeftFoot();
							gameData.LiftLeftFootUp();
						}
					}
					else if(matInput == BT_MAT_CODE.RIGHT_PRESSED) 
					{
						if(!gameData.isCutScene)
						{
							codeRightFootUp = 0;
							codeRightFootDown = 1;
							// Only the right foot also tells matRight about the press and release.
							matRight.PressedDown();
							gameData.PutRightFootDown();
						}
					}
					else if(matInput == BT_MAT_CODE.RIGHT_RELEASED) 
					{
						if(!gameData.isCutScene)
						{
							codeRightFootUp = 1;
							codeRightFootDown = 0;
							matRight.ReleasedUp();
							gameData.RightFoot();
							gameData.LiftRightFootUp();
						}
					}
				}
			}
		}
	}

	#endregion

	/// <summary>
	/// Returns the sign of the up component of fwd × targetDir. Example: fwd (0,0,1), target
	/// (1,0,0) and up (0,1,0) give a cross product of (0,1,0) and a dot of 1, so the result is 1.
	/// Parallel vectors give 0.
	/// </summary>
	float AngleDir(Vector3 fwd, Vector3 targetDir, Vector3 up)
	{
		Vector3 perp = Vector3.Cross(fwd, targetDir);
		float dir = Vector3.Dot(perp, up);
		if (dir > 0.0f) 
		{
			return 1.0f;
		} 
		else if (dir < 0.0f) 
		{
			return -1.0f;
		} 
		else 
		{
			return 0.0f;
		}
	}

	/// <summary>
	/// Handles a flagged zombie collision once. The first matching case wins: a left barge, a right
	/// barge, a tricycle charge, an evasive move (the player knocks the zombie over), or else an
	/// active zombie grabs the player. The flag is cleared at the end in every case.
	/// </summary>
	void CheckForZombieContact()
	{
		// Handle new set of zombie contact interactions
		if (airborneState.isZombieCollision == true)
		{
			if (athleteAnim.athleteAnim.IsPlaying("Running Shoulder Barge Left Shoulder Down") 
				|| athleteAnim.isShoulderBarge == true) 
			{
				athleteAnim.athleteAnim.Stop();
				athleteAnim.athleteAnim.Play("Running Barge Push Left Shoulder Down");
				// sfx swoosh
				sFX.PlayZombieSwoosh();
				isSwoosh = true;
				elapsedTimeSwoosh = 0f;

				HandleZombieBashedAchievements();

				// toggle knock over
				airborneState.zombieToKnockGO.HitByPlayer();
			}
			else if (athleteAnim.athleteAnim.IsPlaying("Running Shoulder Barge Right Shoulder Down")
				|| athleteAnim.isShoulderBarge == true) 
			{
				//use shoulder bash right animation
				athleteAnim.athleteAnim.Stop();
				athleteAnim.athleteAnim.Play("Running Barge Push Right Shoulder Down");
				// sfx swoosh
				sFX.PlayZombieSwoosh();
				isSwoosh = true;
				elapsedTimeSwoosh = 0f;

				HandleZombieBashedAchievements();

				// toggle knock over
				airborneState.zombieToKnockGO.HitByPlayer();
			}
			else if (gameData.isTricycleCharge == true)
			{
				sFX.PlayZombieSwoosh();
				isSwoosh = true;
				elapsedTimeSwoosh = 0f;

				print ("=>TRICYCLE CHARGE!!! THWACK ZOMBIE");

				HandleZombieBashedAchievements();

				// toggle knock over
				airborneState.zombieToKnockGO.HitByPlayer();
			}
			else if (athleteAnim.athleteAnim.IsPlaying("Slide Under Obstacle Start")
				|| athleteAnim.athleteAnim.IsPlaying("Slide Under Obstacle Hold")
				|| athleteAnim.athleteAnim.IsPlaying("Slide Under Obstacle End")
				|| athleteAnim.athleteAnim.IsPlaying("Vault Over Obstacle")
				|| athleteAnim.athleteAnim.IsPlaying("Land from Jump Stumble")
				|| athleteAnim.athleteAnim.IsPlaying("Land from Jump Roll")
				|| athleteAnim.athleteAnim.IsPlaying("Tyre Dive")
				|| athleteAnim.athleteAnim.IsPlaying("Jump Amazon"))
			{
				HandleZombieBashedAchievements();

				airborneState.zombieToKnockGO.HitByPlayer();
				sFX.PlayZombieHit();
			}
			else if (airborneState.zombieToKnockGO.isActive == true)
			{
				// player hit by zombie
				airborneState.zombieToKnockGO.GrabAtPlayer();
				// Deactivating the zombie stops it from grabbing the player again on a later
				// collision.
				airborneState.zombieToKnockGO.isActive = false;

				if (gameData.isTricycleRacing)
				{
					athleteAnim.athleteAnim.Stop();
					athleteAnim.athleteAnim["Tricycle Spin Out"].speed = 1f;
					athleteAnim.athleteAnim.Play("Tricycle Spin Out");

					coinBurstPS.Play();
					playerRMC.SlowRunner();
					// A tricycle hit costs five coins, floored at zero. For example, 3 coins
					// become 0. The new count is saved to the profile and shown.
					coinCount -= 5;
					if (coinCount < 0)
					{
						coinCount = 0;
					}
					PlayerProfiles.SetCoinCount(gameData.currentPlayerProfile, coinCount);
					coinData.text = coinCount.ToString ();
					coinDataAnimator.SetTrigger("Pulse");
				}
				else
				{
					PlayerHitLoseCoins();
				}
				// Counts only hits taken from zombies, not zombies knocked over.
				zombieHitCount += 1;
			}
			
			//setFalse
			airborneState.isZombieCollision = false;
		}
	}

	#region Combine
	
	/// <summary>
	/// Steps the combine lead-in: status 1 to 2 to 3 to 5 to 6, advancing each time the current
	/// camera clip stops playing. At status 5 it ends the cut scene and starts the race with a
	/// one-second countdown. When the corn chopper is still harvesting, it also starts the chase.
	/// Status 6 matches no branch, so later calls do nothing.
	/// </summary>
	void CutSceneCombine()
	{
		if(gameData.isCutScene == true)
		{
			// LEAD CUT SCENE
			if (cutSceneStatusCombine == 1)
			{
				cutSceneElapsedTime += Time.deltaTime;
				
				if(!athleteAnim.athleteAnim.IsPlaying("Cut Scene Cam - 1a"))
				{
					athleteAnim.athleteAnim.Play("Cut Scene Cam - 1b");
					cutSceneElapsedTime = 0f;
					cutSceneStatusCombine = cutSceneStatusCombine + 1;
				}
			}
			else if (cutSceneStatusCombine == 2)
			{
				cutSceneElapsedTime += Time.deltaTime;
				
				if(!athleteAnim.athleteAnim.IsPlaying("Cut Scene Cam - 1b"))
				{
					athleteAnim.athleteAnim.Play("Cut Scene Cam - 2");
					cutSceneElapsedTime = 0f;
					cutSceneStatusCombine = cutSceneStatusCombine + 1;
				}
			}
			else if (cutSceneStatusCombine == 3)
			{
				cutSceneElapsedTime += Time.deltaTime;
				
				if(!athleteAnim.athleteAnim.IsPlaying("Cut Scene Cam - 2"))
				{
					athleteAnim.athleteAnim.Play("Cut Scene Cam - 4");
					cutSceneElapsedTime = 0f;
					cutSceneStatusCombine = 5;//skip 4 because just waits1 frame
					runOnSpotDustGO.SetActive(true);
				}
			}
			else if (cutSceneStatusCombine == 5)
			{
				cutSceneElapsedTime += Time.deltaTime;
				
				if(!athleteAnim.athleteAnim.IsPlaying("Cut Scene Cam - 4"))
				{
					cutSceneElapsedTime = 0f;
					cutSceneStatusCombine += 1; 
					runOnSpotDustGO.SetActive(false);
					EndOfCutSceneCombineGo();
					twoFeetDown = true;
					gameData.raceStatus = GameData.RACE_1;
					gameData.countdownTime = 1f;
					
					airborneState.isCombine = true;
					airborneState.isLeadingCutScene = false;
					
					if(cornChopper.isStopHarvestingCorn == true)
					{
						//noMachine
					}
					else
					{
						athleteAnim.isBeingChased = true;
						// The integer overload of Random.Range excludes its maximum, so this picks
						// 1, 2 or 3.
						athleteAnim.chaseAnimCount = Random.Range (1, 4);
						
						combineMC.runStatus = CombineMoveControl.RUN_START;
						airborneState.toSlowDown = false;
						athleteAnim.isStanding = false;
						athleteAnim.getSet = 0;
						athleteAnim.lastFoot = 1;
						
						//Override player with run buildup
						gameData.LaunchPlayerIntoRun(4, 5, 4, playerRMC.maxSpeed*0.75f);
						
						combineMC.speed = playerRMC.speed;
						
						chaseElapsedTime = 0f;
						
						// Records the track index at which the chase began.
						combineCurrentRaceTrackIndex = currentRaceTrackIndex;
					}
				}
			}
		}
	}
	
	#endregion

	#region Evil Giant

	/// <summary>
	/// Same status sequence as the combine lead-in, but the giant chase always starts when the last
	/// clip ends.
	/// </summary>
	void CutSceneGiant()
	{
		if(gameData.isCutScene == true)
		{
			// LEAD CUT SCENE
			if (cutSceneStatusGiant == 1)
			{
				cutSceneElapsedTime += Time.deltaTime;
				
				if(!athleteAnim.athleteAnim.IsPlaying("Cut Scene Cam - 1a"))
				{
					athleteAnim.athleteAnim.Play("Cut Scene Cam - 1b");
					cutSceneElapsedTime = 0f;
					cutSceneStatusGiant = cutSceneStatusGiant + 1;
				}
			}
			else if (cutSceneStatusGiant == 2)
			{
				cutSceneElapsedTime += Time.deltaTime;
				
				if(!athleteAnim.athleteAnim.IsPlaying("Cut Scene Cam - 1b"))
				{
					athleteAnim.athleteAnim.Play("Cut Scene Cam - 2");
					cutSceneElapsedTime = 0f;
					cutSceneStatusGiant = cutSceneStatusGiant + 1;
				}
			}
			else if (cutSceneStatusGiant == 3)
			{
				cutSceneElapsedTime += Time.deltaTime;
				
				if(!athleteAnim.athleteAnim.IsPlaying("Cut Scene Cam - 2"))
				{
					athleteAnim.athleteAnim.Play("Cut Scene Cam - 4");
					cutSceneElapsedTime = 0f;
					cutSceneStatusGiant = 5;//skip 4 because just waits1 frame
					runOnSpotDustGO.SetActive(true);
				}
			}
			else if (cutSceneStatusGiant == 5)
			{
				cutSceneElapsedTime += Time.deltaTime;
				
				if(!athleteAnim.athleteAnim.IsPlaying("Cut Scene Cam - 4"))
				{
					cutSceneElapsedTime = 0f;
					cutSceneStatusGiant += 1; 
					runOnSpotDustGO.SetActive(false);
					EndOfCutSceneGiantGo();
					twoFeetDown = true;
					gameData.raceStatus = GameData.RACE_1;
					gameData.countdownTime = 1f;
					
					airborneState.isGiant = true;
					airborneState.isLeadingCutScene = false;

					athleteAnim.isBeingChased = true;
					athleteAnim.chaseAnimCount = Random.Range (1, 4);
					
					giantMC.runStatus = GiantMoveControl.RUN_START;
					airborneState.toSlowDown = false;
					athleteAnim.isStanding = false;
					athleteAnim.getSet = 0;
					athleteAnim.lastFoot = 1;

					//Override player with run buildup
					gameData.LaunchPlayerIntoRun(4, 5, 4, playerRMC.maxSpeed*0.75f);
					
					giantMC.speed = playerRMC.speed;
					
					chaseElapsedTime = 0f;
					
					giantCurrentRaceTrackIndex = currentRaceTrackIndex;
				}
			}
		}
	}
	
	/// <summary>
	/// Clears the cut scene flag, which lets mat foot input through again. It also resets the
	/// obstacle flags, restores the race HUD, shows the combine and switches to the look-back
	/// camera.
	/// </summary>
	void EndOfCutSceneCombineGo()
	{
		gameData.isCutScene = false;
		
		isAutoTrigger = true;
		
		uiAmazon.pauseButtonGO.SetActive(true);
		
		playerRMC.airborneState.isObstacleUnder = false;
		playerRMC.airborneState.isObstacleOver = false;
		playerRMC.airborneState.isObstacleJump = false;
		
		courseData.course.SetLevel(gameData.currentCourseLevel);
		
		athleteAnim.athleteAnim.Play("Pre Start Loop");
		
		uiAmazon.BringOnFeet();
		uiAmazon.BringOnLR();
		uiAmazon.BringOffClapperboard();
		ToggleRaceUI(true);
		
		athleteAnim.isBeingChased = true;
		athleteAnim.chaseAnimCount = Random.Range (1, 4);
		
		sFX.StopBoulderRolling();
		
		combineGO.SetActive(true);
		isUsingCombine = true;

		cameraCutScene.SetActive(false);
		cameraLookForward.SetActive(false);
		cameraLookBack.SetActive(true);
	}

	/// <summary>
	/// Same hand-over as the combine version, plus setting the giant walking from its first foot
	/// and swapping track loops. Example: currentRaceTrackNum 9 activates loops 4, 3 and 2. The
	/// value must therefore be at least 7.
	/// </summary>
	void EndOfCutSceneGiantGo()
	{
		gameData.isCutScene = false;
		
		isAutoTrigger = true;
		
		uiAmazon.pauseButtonGO.SetActive(true);
		
		playerRMC.airborneState.isObstacleUnder = false;
		playerRMC.airborneState.isObstacleOver = false;
		playerRMC.airborneState.isObstacleJump = false;
		
		courseData.course.SetLevel(gameData.currentCourseLevel);
		
		athleteAnim.athleteAnim.Play("Pre Start Loop");
		
		uiAmazon.BringOnFeet();
		uiAmazon.BringOnLR();
		uiAmazon.BringOffClapperboard();
		ToggleRaceUI(true);
		
		athleteAnim.isBeingChased = true;
		athleteAnim.chaseAnimCount = Random.Range (1, 4);
		
		sFX.StopBoulderRolling();
		
		giantGO.SetActive(true);
		giantMC.lastFoot = 1;
		giantMC.isWalking = true;
		isUsingGiant = true;
		
		cameraCutScene.SetActive(false);
		cameraLookForward.SetActive(false);
		cameraLookBack.SetActive(true);

		//change track loop
		trackLoopsALL[currentRaceTrackNum - 5].SetActive(true);
		trackLoopsALL[currentRaceTrackNum - 6].SetActive(true);
		trackLoopsALL[currentRaceTrackNum - 7].SetActive(true);
		trackCurrent[3].SetActive(false);
	}

	/// <summary>
	/// For the first five seconds of a chase, each chaser copies the player's speed. After that it
	/// steps every 0.2 seconds and recalculates its acceleration each frame. chaseElapsedTime is
	/// shared, so with two chasers active it grows twice per frame. The giant is handled outside
	/// the race-over guard.
	/// </summary>
	void CalculateChaseObjectSpeed()
	{
		if(!playerRMC.airborneState.raceOver && !gameData.raceCompleted)
		{
			if(combineGO.activeSelf && athleteAnim.isBeingChased)
			{
				chaseElapsedTime += Time.deltaTime;
				if(chaseElapsedTime <= 5f)
				{
					combineMC.speed = playerRMC.speed;
				}
				else
				{
					combineMC.elapsedTimeBetweenSteps = 0.2f;
					combineMC.CalculateAccelerationRate();
				}
			}
			
			if(hoardesGO.activeSelf && athleteAnim.isBeingChased)
			{
				chaseElapsedTime += Time.deltaTime;
				if(chaseElapsedTime <= 5f)
				{
					hoardesMC.speed = playerRMC.speed;
				}
				else
				{
					hoardesMC.elapsedTimeBetweenSteps = 0.2f;
					hoardesMC.CalculateAccelerationRate();
				}
			}
		}
		
		if(giantGO.activeSelf)
		{
			chaseElapsedTime += Time.deltaTime;
			if(chaseElapsedTime <= 5f)
			{
				giantMC.speed = playerRMC.speed;
			}
			else
			{
				giantMC.elapsedTimeBetweenSteps = 0.2f;
				giantMC.CalculateAccelerationRate();
			}

			//BLOCK LOOP - need a check for when they become blocked
			if(giantMC.airborneState.blockGiant == 1)
			{
				giantMC.isWalking = false;
				
				print ("=>play: Boss Join to Bridge Grapple");
				giantMC.zombieAnim["Boss Join to Bridge Grapple"].speed = 1f;
				giantMC.zombieAnim.Play("Boss Join to Bridge Grapple");
				
				giantMC.airborneState.blockGiant = 2;//get him outta here
				
				athleteAnim.isBeingChased = false;
			}
		}
	}
	#endregion

	#region Mighty Gym Effect

	/// <summary>
	/// Runs the white-out around the hyperspace tube. At 2 alpha per second each fade takes about
	/// half a second, roughly 30 frames at 60 fps. Status 2 only fades out and holds there, so
	/// something outside this method must set status 3 to end the effect. Status 4 returns to 0,
	/// which is idle.
	/// </summary>
	void MightyGymEffect()
	{
		Color planeColor;
		if(mightyGymEffectStatus == 1)
		{
			// fade the white plane in, then start the tube
			alphaValuePlane += Time.deltaTime * 2f;
			planeColor = new Color(255f, 255f, 255f, alphaValuePlane);
			if(alphaValuePlane >= 1f)
			{
				alphaValuePlane = 1f;
				mightyGymEffectStatus = 2;
				hyperspaceTubeGO.SetActive(true);
				sFX.PowerUp();
			}
			whitoutGO.GetComponent<Renderer>().material.color = planeColor;
		}
		else if(mightyGymEffectStatus == 2)
		{
			// fade the white plane out while the tube shows
			alphaValuePlane -= Time.deltaTime * 2f;
			if(alphaValuePlane <= 0f)
			{
				alphaValuePlane = 0f;
			}
			planeColor = new Color(255f, 255f, 255f, alphaValuePlane);
			whitoutGO.GetComponent<Renderer>().material.color = planeColor;
		}
		else if(mightyGymEffectStatus == 3)
		{
			// fade the white plane in again, then hide the tube
			alphaValuePlane += Time.deltaTime * 2f;
			planeColor = new Color(255f, 255f, 255f, alphaValuePlane);
			whitoutGO.GetComponent<Renderer>().material.color = planeColor;
			if(alphaValuePlane >= 1f)
			{
				alphaValuePlane = 1f;
				mightyGymEffectStatus = 4;
				hyperspaceTubeGO.SetActive(false);
				// Clearing the athlete's mighty flag happens at the white peak, while the tube is
				// hidden.
				athleteAnim.isMightyGymEffect = false;
			}
		}
		else if(mightyGymEffectStatus == 4)
		{
			// fade the white plane out and finish
			alphaValuePlane -= Time.deltaTime * 2f;
			if(alphaValuePlane <= 0f)
			{
				alphaValuePlane = 0f;
			}
			planeColor = new Color(255f, 255f, 255f, alphaValuePlane);
			whitoutGO.GetComponent<Renderer>().material.color = planeColor;
			if(alphaValuePlane <= 0f)
			{
				alphaValuePlane = 0f;
				// Status 0 matches no branch, so the effect stays idle until it is restarted at 1.
				mightyGymEffectStatus = 0;
			}
		}
	}

	#endregion
}
