/*
 * Reads a Bluetooth gym mat and handles the end of a race for this partial MonoBehaviour.
 * CheckGarnorenMatForInput takes one code from BTButtonDetector per call and routes it to lane
 * changes, pause, power-up and foot press or release handlers, keeping 0/1 flags for the last foot
 * and power-up states. FadeToShamenScene stores whether the race succeeded and sets
 * gameData.fadeOutShamenState (10, 20 or 1) with elapsedTimeFadeOutShamen zeroed.
 * SwitchToShameScene sets the state to 4, shows the shaman scene, picks the player's animation
 * from raceSuccess and hides the race UI. TestForMat pauses and shows a popup when no mat is
 * connected.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Runtime.InteropServices;




public partial class SelraRaGameScript : MonoBehaviour {

	// Check the LB Gym Mat OnMat sensors
	void CheckGarnorenMatForInput()
	{
		// Mat input is ignored once the race is completed or time has run out, so late presses
		// cannot move or pause the player.
		if (gameData.usingGARNORENMatInput == true && gameData.raceCompleted == false && isOutOfTime == false)
		{
			// Only one code is read per call, so at most one of the branches below runs.
			BT_MAT_CODE onMatCode = BTButtonDetector.GetInput();
			
			
			// RIGHT
			if(onMatCode == BT_MAT_CODE.RIGHT_BUTTON)
			{
				gameData.PlayerChangeLaneRight();
				
			}
			
			// LEFT
			if(onMatCode == BT_MAT_CODE.LEFT_BUTTON)
			{
				gameData.PlayerChangeLaneLeft();
				
			}
			
			// PAUSE
			if(onMatCode == BT_MAT_CODE.CENTER_BUTTON)
			{
				uiAmazon.PressedPauseButton();
				
			}
			
			
			// MIGHTY EFFECT Button Down
			if(onMatCode == BT_MAT_CODE.POWERUP)
			{
				// The single power-up pad drives both the left and right on-screen power-up
				// buttons together.
				uiAmazon.MightyEffectLeftButtonDown();
				uiAmazon.MightyEffectRightButtonDown();
			
			
				// The Down and Up flags are always set as opposites, so exactly one of them is 1
				// after a power-up event.
				codePowerupDown = 1;
				codePowerupUp = 0;
				
				gameData.InAction();
			}
			
			// MIGHTY EFFECT Button Up
			if(onMatCode == BT_MAT_CODE.POWERUP_RELEASED)
			{
				uiAmazon.MightyEffectLeftButtonUp();
				uiAmazon.MightyEffectRightButtonUp();
			
			
				codePowerupDown = 0;
				codePowerupUp = 1;
				
				gameData.InAction();
			}
			
			
			// LEFT FOOT DOWN
			if(onMatCode == BT_MAT_CODE.LEFT_PRESSED)
			{
				// During a cut scene foot presses are dropped and the foot flags keep their
				// previous values.
				if(!gameData.isCutScene)
				{
					codeLeftFootUp = 0;
					codeLeftFootDown = 1;
					
					gameData.PutLeftFootDown();
				}
				
			}
			
			// LEFT FOOT UP
			if(onMatCode == BT_MAT_CODE.LEFT_RELEASED)
			{
				if(!gameData.isCutScene)
				{
					codeLeftFootUp = 1;
					codeLeftFootDown = 0;
					
					gameData.LeftFoot();
					gameData.LiftLeftFootUp();
				}
				
			}
			
			// RIGHT FOOT DOWN
			if(onMatCode == BT_MAT_CODE.RIGHT_PRESSED)
			{
				if(!gameData.isCutScene)
				{
					codeRightFootUp = 0;
					codeRightFootDown = 1;
					
					// Only the right foot branches call matRight; the left foot branches touch no
					// mat object.
					matRight.PressedDown();
					
					gameData.PutRightFootDown();
				}
				
			}
			
			// RIGHT FOOT UP
			if(onMatCode == BT_MAT_CODE.RIGHT_RELEASED)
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
		
		}//Input to GARNOREN Mat if loop
		
	
	}
	
	
	void SwitchToShameScene()
	{
		
		print("=>SwitchToShameScene:");
		
		
		// Move letter boxes off screen
		uiAmazon.letterboxTopGO.transform.position = uiAmazon.letterboxTopEndPosGO.transform.position;
		uiAmazon.letterboxBotGO.transform.position = uiAmazon.letterboxBotEndPosGO.transform.position;
		
		
		shamanSceneGO.SetActive(true);
		uiCanvas.enabled = true;
		
		shamanSceneShamanAnim.Play("Shaman Idle");
		shamanSceneShamanAnim.PlayQueued("Shaman Gesture");
		
		if (raceSuccess == true)
		{
			shamanScenePlayerAnim.Stop();
			shamanScenePlayerAnim.Play("Standing Celebrate Finish 1");
			
			// Only course level 16 shows the totem object, and only on a successful finish.
			if (gameData.currentCourseLevel == 16)
			{
				shamanSceneTotemToeTeeGO.SetActive(true);
			}			
			
		}
		else
		{
			shamanScenePlayerAnim.Stop();
			shamanScenePlayerAnim.Play("Standing Tired Finish 1");
		}
		
		
		
		// The shaman scene sets state 4 and restarts the fade timer from zero.
		gameData.fadeOutShamenState = 4;
		elapsedTimeFadeOutShamen = 0.0f;
		
		
		//Disable all UI for race complete
		for(int i=0; i<uiAmazon.markerBarGO.Length; i++)
		{
			uiAmazon.markerBarGO[i].SetActive(false);
		}
		
		uiAmazon.mightyEffectLeftGO.SetActive(false);
		uiAmazon.mightyEffectRightGO.SetActive(false);
		
		
		uiAmazon.markerDisplayGO.SetActive(false);
	
		uiAmazon.footLeftGO.SetActive(false);
		uiAmazon.footRightGO.SetActive(false);
	}
	
	
	
	void FadeToShamenScene(bool success)
	{
		// raceSuccess is stored here so SwitchToShameScene can later pick the celebrate or tired
		// animation.
		raceSuccess = success;
		
		
		if (raceSuccess == true)
		{
			gameData.fadeOutShamenState = 10;
			elapsedTimeFadeOutShamen = 0.0f;
			
			sFX.StopAmbient();
			
			uiAmazon.pauseButtonGO.SetActive(false);
			
			amazonRaceStatus = 3;     //Race Over
		}
		else
		{
			// Failure splits in two: running out of time gives state 20, anything else gives state
			// 1 and eases the airborne player to the finish.
			if (isOutOfTime == true)
			{
				gameData.fadeOutShamenState = 20; //AMAZON OUT OF TIME FINISH!
			}
			else
			{
				gameData.fadeOutShamenState = 1;
				playerRMC.airborneState.toEaseToFinish = true;
			}
			
			
			elapsedTimeFadeOutShamen = 0.0f;			
			
			sFX.StopAmbient();
		
			uiAmazon.pauseButtonGO.SetActive(false);
			
			athleteAnim.isBeingChased = false;
			
			// Only the failure path marks the race completed and drops the gear to 0 here; the
			// success path leaves both unchanged.
			gameData.raceCompleted = true;
			playerRMC.ChangeGear(0);
			amazonRaceStatus = 3;     //Race Over
		
		}
	}
	
	
	

	void TestForMat()
	{
		// A result of 0 means no paired mat was found; pause is pressed only when the game is not
		// already paused.
		if (BTButtonDetector.IsConnected() == 0)
		{
			// didn't found any device already paired to a LB mat!
			
			if (gameData.isPaused == false)
			{
				uiAmazon.PressedPauseButton();
			}
			
			
			DisplayNoBluetoothPopup();
		}
	
	}


	//Prompt Player that LB Gym Mat is Out of Range.
	void DisplayNoBluetoothPopup()
	{
		// The language is set first, and the same language object supplies messages 4, 5 and 6 for
		// the popup; the last argument is passed as null.
		achievementManager.SetLanguageText(language);
		achievementManager.DisplayBluetoothConnectionPopup(language.blueToothConnectivityMessages[4], 
										 					language.blueToothConnectivityMessages[5], 
															language.blueToothConnectivityMessages[6],
											 				null);
	}



}
