/*
 * Runs the in-race screen overlay. It moves panels, buttons, feet, countdown graphics and reward
 * popups between paired start, end and final marker objects, lays out a strip of marker bars that
 * tracks course progress, shows a countdown clock, and turns taps and clicks on named colliders
 * into calls on gameData. Other scripts call the public Bring On and Bring Off methods. Most of
 * these move an object at once with LeanTween.move toward a marker's position, while a few only
 * set a state code or flag that Update acts on later. Each frame, Update clears finished
 * encouragement popups, runs the 0.15 s pause and unpause delays, advances the reward and feet
 * state codes, refreshes the clock and progress strip according to gameData.raceStatus, and
 * raycasts touches and mouse clicks through uiCam. SetUpMarkerBarsRoute has to run before
 * moveMarkerBarsRoute, because it builds markerBarGO and sums totalCourseDistance.
 */
using UnityEngine;
using UnityEngine.UI; 

/// <summary>
/// Holds only scene references and small timers and state codes. All game rules are delegated to
/// gameData, and every move goes through LeanTween or a direct position assignment.
/// </summary>
public class UIZombie : MonoBehaviour
{
	public CourseData courseData;
	public GameData gameData;
	public SelraRaGameScript trackMeet1;
	public Camera uiCam;
	public SFXManagerAmazon sFX;
	public LiftOpenDoor liftDoorGauge;
	public WriggleBar wriggleGauge;
	public GameObject resumeButtonGO;
	public GameObject restartButtonGO;
	public GameObject quitButtonGO;
	public GameObject pauseButtonGO;
	/// <summary>
	/// PlayEncouragementPopup only picks from indices 0 to 3, so this array needs at least four
	/// entries.
	/// </summary>
	public GameObject[] encouragementPos;
	public Animation encouragementAnim;
	/// <summary>
	/// Indexed by the ENC_ ids. PlayEncouragementPopup keeps at most one entry active, and Update
	/// turns them all off once the popup clips stop.
	/// </summary>
	public GameObject[] encouragementPopup;
	public int encouragementCount;
	/// <summary>
	/// Set by HidePausedButtons. While it is true, Update counts elapsedTimeHide and the RESUME,
	/// RESTART and QUIT GAME clicks are ignored.
	/// </summary>
	public bool hidePausedBtns;
	public float elapsedTimeHide;
	/// <summary>
	/// Set by PressedPauseButton while the game is not paused. Update waits 0.15 s, then calls
	/// gameData.PauseButton and hides the pause button, so repeated presses in that window are
	/// ignored.
	/// </summary>
	public bool pausedBtnPressed;
	public float elapsedPauseBtn;
	public GameObject coinDisplayGO;
	public GameObject timerDisplayGO;
	public GameObject markerDisplayGO;
	public float lastDistanceTravelled;
	/// <summary>
	/// Input to moveMarkerBarsRoute, in the same units as courseData.trackDistRun.
	/// </summary>
	public float distanceTravelled;
	/// <summary>
	/// SetUpMarkerBarsRoute adds to this without resetting it, so it equals the route length only
	/// after a single call made from zero.
	/// </summary>
	public float totalCourseDistance;
	public float currentTileDistance;
	/// <summary>
	/// Stored as a float but used as an array index through an int cast in moveMarkerBarsRoute.
	/// </summary>
	public float numberOfCompletedTiles;
	public float tilePercentage;
	public GameObject markerBarStartPos;
	/// <summary>
	/// Indexed by the tile type ids stored in courseData.course.trackRouteTile. The x scale of
	/// element 0 sets the spacing of every bar, whatever prefab a bar comes from.
	/// </summary>
	public GameObject[] markerBarPrefabs;
	public GameObject[] markerBarGO;
	public GameObject sweetspotButtonGO;
	public GameObject sweetspotButtonEndPosGO;
	public GameObject sweetspotButtonStartPosGO;
	public GameObject liftSlideDoorBarGO;
	public GameObject webEscapeBarGO;
	public GameObject sweetspotBounceGO;
	public GameObject sweetspotBounceEndPosGO;
	public GameObject sweetspotBounceStartPosGO;
	public GameObject titleButtonGO;
	public GameObject levelGraphicGO;
	public Material[] levelGraphic;

	/// <summary>
	/// Parallel arrays: entry i of each belongs to the same button. Start places it at StartPos,
	/// BringOnMainGameButtons moves it to EndPos, and BringOffMainGameButtons moves it to FinalPos.
	/// The click handlers pulse indices 0 to 5, so six buttons are expected.
	/// </summary>
	public GameObject[] mainGameButtonsGO;
	public GameObject[] mainGameButtonsEndPosGO;
	public GameObject[] mainGameButtonsStartPosGO;
	public GameObject[] mainGameButtonsFinalPosGO;

	public BlindScaleProfile yesButtonGO;
	public BlindScaleProfile noButtonGO;
	public BlindScaleProfile finishStoryButtonGO;

	public GameObject finishStoryGO;
	public GameObject finishStoryEndPosGO;
	public GameObject finishStoryStartPosGO;
	public GameObject finishStoryFinalPosGO;
	public bool showFinishStoryPopup;
	/// <summary>
	/// Controls rewardsGO[2]. Entries 0 and 1 always move, entry 2 moves only when this is true,
	/// and entries above 2 are never moved.
	/// </summary>
	public bool showRewardsPopup;
	/// <summary>
	/// Parallel arrays like the main game buttons. Update treats the arrival of the last entry at
	/// its final marker as the end of the bring-off.
	/// </summary>
	public GameObject[] rewardsGO;
	public GameObject[] rewardsEndPosGO;
	public GameObject[] rewardsStartPosGO;
	public GameObject[] rewardsFinalPosGO;

	/// <summary>
	/// Countdown graphics in call order: index 0 for BringOn3, 1 for BringOn2, 2 for BringOn1, 3
	/// for BringOnGo and 4 for BringOnFalseStart. All of them share the same start and end markers.
	/// </summary>
	public GameObject[] readSetGoGO;
	public GameObject readSetGoStartPosGO;
	public GameObject readSetGoEndPosGO;

	public GameObject footLeftGO;
	public GameObject footLeftStartPosGO;
	public GameObject footLeftEndPosGO;
	public GameObject footRightGO;
	public GameObject footRightStartPosGO;
	public GameObject footRightEndPosGO;

	public GameObject letterboxTopGO;
	public GameObject letterboxTopStartPosGO;
	public GameObject letterboxTopEndPosGO;
	public GameObject letterboxBotGO;
	public GameObject letterboxBotStartPosGO;
	public GameObject letterboxBotEndPosGO;
	public GameObject clapperboardGO;
	public GameObject clapperboardStartPosGO;
	public GameObject clapperboardEndPosGO;

	public GameObject arrowLeftGO;
	public GameObject arrowLeftStartPosGO;
	public GameObject arrowRightGO;
	public GameObject arrowRightStartPosGO;
	public GameObject mightyEffectLeftGO;
	public GameObject mightyEffectLeftStartPosGO;
	public GameObject mightyEffectLeftEndPosGO;
	public GameObject mightyEffectRightGO;
	public GameObject mightyEffectRightStartPosGO;
	public GameObject mightyEffectRightEndPosGO;
	public GameObject timerPanelGO;
	public GameObject timerPanelStartPosGO;
	public GameObject timerPanelEndPosGO;

	public TextMesh timeData;
	public TextMesh timeShadowData;
	public TextMesh coinData;
	public TextMesh coinShadowData;
	public TextMesh levelData;
	public TextMesh levelShadowData;
	public TextMesh rewardsCoinData;
	public TextMesh rewardsXpData;

	/// <summary>
	/// Reset by BringOnGo and BringOnFalseStart, and advanced by Update only while the race status
	/// is RACE_GO_CD.
	/// </summary>
	float elapsedTimeGo = 0.0f;
		
	/// <summary>
	/// Per-index stagger added to the reward tween durations, and also the duration of the finish
	/// story tween.
	/// </summary>
	public float tweenTime;
	public float tweenTimeMoveInPlace;
	
	public int uiStatusOn = 0;
	public int uiStatusOnTarget = 4;
		
	/// <summary>
	/// BringOffFeet sets this to 50, and Update steps it to 51 once the delayed feet move has
	/// started.
	/// </summary>
	public int uiStatusOff = 0;
	public int uiStatusOffTarget = 4;
	
	/// <summary>
	/// StartBringOnRewards sets this to 140. BringOnRewards then moves it to 141, so the reward
	/// tweens start once for each arming.
	/// </summary>
	public int uiStatusRewardsOn = 0;
	public int uiStatusRewardsOnTarget = 4;
	
	/// <summary>
	/// StartBringOffRewards sets this to 144. BringOffRewards moves it to 145, and Update moves it
	/// to 146 when the last reward arrives.
	/// </summary>
	public int uiStatusRewardsOff = 0;
	public int uiStatusRewardsOffTarget = 4;

	int selectedEvent;
	public const int UI_BRING_OFF_FEET_START				= 50;
	public const int UI_BRING_ON_REWARDS_START				= 140;
	public const int UI_BRING_OFF_REWARDS_START				= 144;
	public const int UI_BRING_OFF_REWARDS_IN_PROGRESS		= 145;
	int checkButtonPulseCompleted = 0;
	
	/// <summary>
	/// Counts up from BringOffFeet to the 0.5 s point at which Update moves the feet off.
	/// </summary>
	float elapsedTimeBringOffFeet;
	/// <summary>
	/// Down flags that pair each press with one release. A release with no prior press, or a second
	/// release, does nothing.
	/// </summary>
	public bool mightyEffectLeftButtonDown = false;
	public bool mightyEffectRightButtonDown= false;
	public bool arrowLeftButtonDown = false;
	public bool arrowRightButtonDown= false;
	string testString;
	
	/// <summary>
	/// Ids passed to PlayEncouragementPopup as indices into encouragementPopup. Twelve ids, 0 to
	/// 11, mean the array needs twelve entries to show them all.
	/// </summary>
	public const int ENC_BOOM					= 0;
	public const int ENC_COME_ON				= 1;
	public const int ENC_LIFT					= 2;
	public const int ENC_DANGER					= 3;
	public const int ENC_PUSH_IT				= 4;
	public const int ENC_RUN					= 5;
	public const int ENC_SPRINT					= 6;
	public const int ENC_YAAAS					= 7;
	public const int ENC_WOOHOO					= 8;
	public const int ENC_JUMP					= 9;
	public const int ENC_OPEN					= 10;
	public const int ENC_HOP					= 11;
	public int lastEncouragementPopup 			= 0;
	public int indexEncouragementPopup 			= 0;
	public int groupingEncouragementPopup 		= 2;
	public float elapsedTimePopup				= 0.0f;
	/// <summary>
	/// Hides every popup, shows only the one at id, then plays the In clip, queues Loop three times
	/// and queues Out. Update hides the popup again once none of these clips is playing. An id
	/// outside encouragementPopup throws.
	/// </summary>
	public void PlayEncouragementPopup( int id )
	{
		for( int i = 0; i < encouragementPopup.Length; i++ )
		{
			encouragementPopup[i].SetActive( false );
		}
		encouragementPopup[id].SetActive( true );
		encouragementAnim.Play( "Encouragement_In" );
		encouragementAnim.PlayQueued( "Encouragement_Loop" );
		encouragementAnim.PlayQueued( "Encouragement_Loop" );
		encouragementAnim.PlayQueued( "Encouragement_Loop" );
		encouragementAnim.PlayQueued( "Encouragement_Out" );
		// The int overload of Random.Range excludes its upper bound, so the popup lands on one of
		// encouragementPos[0] to encouragementPos[3].
		encouragementAnim.transform.position = encouragementPos[Random.Range( 0, 4 )].transform.position;
	}
	// Use this for initialization
	void Start()
	{
		for( int i = 0; i < mainGameButtonsGO.Length; i++ )
		{
			mainGameButtonsGO[i].transform.position = mainGameButtonsStartPosGO[i].transform.position;
		}		
		resumeButtonGO.SetActive( false );
		restartButtonGO.SetActive( false );
		quitButtonGO.SetActive( false );
		coinDisplayGO.SetActive( false );
		testString = "TEST";
		finishStoryGO.transform.position = finishStoryStartPosGO.transform.position;
		
		print("=>gameData.currentCourseLevel = " + gameData.currentCourseLevel);
		clapperboardGO.transform.position = clapperboardStartPosGO.transform.position;
		letterboxTopGO.transform.position = letterboxTopStartPosGO.transform.position;
		letterboxBotGO.transform.position = letterboxBotStartPosGO.transform.position;
		// Course levels 1 to 6 set the title and its shadow copy. Any other value leaves both text
		// meshes as they are in the scene.
		if(gameData.currentCourseLevel == 1)
		{
			levelData.text = "JUNGLE JOG";
			levelShadowData.text = levelData.text;
		}
		else if(gameData.currentCourseLevel == 2)
		{
			levelData.text = "TOUGH TRAIL";
			levelShadowData.text = levelData.text;
		}
		else if(gameData.currentCourseLevel == 3)
		{
			levelData.text = "HILL CLIMB";
			levelShadowData.text = levelData.text;
		}
		else if(gameData.currentCourseLevel == 4)
		{
			levelData.text = "SUMMIT ATTACK";
			levelShadowData.text = levelData.text;
		}
		else if(gameData.currentCourseLevel == 5)
		{
			levelData.text = "PERIL PATH";
			levelShadowData.text = levelData.text;
		}
		else if(gameData.currentCourseLevel == 6)
		{
			levelData.text = "MOUNTAIN CLIMB";
			levelShadowData.text = levelData.text;
		}
		// All rewards are parked here, including entry 2, whatever showRewardsPopup says.
		for( int i = 0; i < rewardsGO.Length; i++ )
		{
			rewardsGO[i].transform.position = rewardsStartPosGO[i].transform.position;
		}
		sweetspotButtonGO.transform.position = sweetspotButtonStartPosGO.transform.position;
		sweetspotBounceGO.transform.position = sweetspotBounceStartPosGO.transform.position;
		// The web escape bar and the lift bar park at the sweetspot bounce start marker. All three
		// bars tween to the same end marker, so they share one on-screen slot.
		webEscapeBarGO.transform.position = sweetspotBounceStartPosGO.transform.position;
		liftSlideDoorBarGO.transform.position = sweetspotBounceStartPosGO.transform.position;
	}
	/// <summary>
	/// Places the progress strip from distanceTravelled. Example with tile lengths 10, 20 and 30
	/// and a distance of 15: the running sums are 10, 30 and 60, and only 15 &gt; 10 holds, so one
	/// tile is completed. The second loop sums tiles 0 and 1 to get 30, the difference is 15, and
	/// tilePercentage is 1 - 15/20 = 0.25. The strip therefore shifts by 1*2.56 + 0.25*2.56 = 3.2.
	/// </summary>
	public void moveMarkerBarsRoute()
	{
		currentTileDistance = 0;
		numberOfCompletedTiles = 0;
		
		tilePercentage = 0;
		
		//determine how many tiles have be completed and which tile you are currently on
		for( int i = 0; i < courseData.course.trackRouteTile.Length; i++)
		{
			currentTileDistance +=  courseData.trackDistRun[courseData.course.trackRouteTile[i]];
			// The comparison is strict, so a distance exactly on a tile boundary still counts as
			// inside the earlier tile.
			if(distanceTravelled > currentTileDistance)
			{	
				numberOfCompletedTiles++;
			}
		}		
			
		
		// Keeps the index inside the route once the distance passes the end. With the example
		// above and a distance of 70, the index stays at 2, the difference is -10 and
		// tilePercentage becomes 1 + 10/30, about 1.33.
		if( numberOfCompletedTiles > courseData.course.trackRouteTile.Length - 1 )
		{
			numberOfCompletedTiles = courseData.course.trackRouteTile.Length - 1;
		}
		
		//calculate current tiles remaining distance
		currentTileDistance = 0;
		
		for( int i = 0; i <= numberOfCompletedTiles; i++)
		{
			currentTileDistance +=  courseData.trackDistRun[courseData.course.trackRouteTile[i]];
		}
		
		float difference = currentTileDistance - distanceTravelled;
	    
		//calculate the percentage this tile has been completed
		tilePercentage = 1.0f - (difference / courseData.trackDistRun[courseData.course.trackRouteTile[(int)numberOfCompletedTiles]]);
		
		//moev the marker bars to left
		float movetilemarkerBar = numberOfCompletedTiles * 2.56f + tilePercentage * 2.56f;
		// Bar i lands at the start x minus i times the prefab 0 width, plus the shared shift. This
		// is the same spacing SetUpMarkerBarsRoute used, so the bars stay adjacent as they move.
		float offset = 0.0f;
		for( int i = 0; i < courseData.course.trackRouteTile.Length; i++)
		{
			markerBarGO[i].transform.position = new Vector3( markerBarStartPos.transform.position.x + offset + movetilemarkerBar, markerBarStartPos.transform.position.y, markerBarStartPos.transform.position.z);
			offset -= markerBarPrefabs[0].transform.localScale.x;
		}
	}
	/// <summary>
	/// Builds one bar per route tile, from the prefab that matches that tile's type, stepping left
	/// by the x scale of prefab 0 each time. It also adds each tile's run distance to
	/// totalCourseDistance. Each call replaces markerBarGO but does not destroy the bars made
	/// earlier.
	/// </summary>
	public void SetUpMarkerBarsRoute()
	{
		Vector3 position = markerBarStartPos.transform.position;

		markerBarGO = new GameObject[courseData.course.trackRouteTile.Length];

		bool isFirst = true;
		for( int i = 0; i < courseData.course.trackRouteTile.Length; i++)
		{
			totalCourseDistance += courseData.trackDistRun[courseData.course.trackRouteTile[i]];
			// Quaternion.Euler(0, 0, 0) is the identity rotation, so every bar is created
			// unrotated.
			markerBarGO[i] = Instantiate( markerBarPrefabs[courseData.course.trackRouteTile[i]], position, Quaternion.Euler( 0, 0, 0 ) ) as GameObject;
			markerBarGO[i].name = "Marker Bar";
			position.x -= markerBarPrefabs[0].transform.localScale.x;

		}
	}
	/// <summary>
	/// Snaps the finish story panel back to its start marker at once. FinishStoryOnScreen, in
	/// contrast, tweens it in over tweenTime.
	/// </summary>
	public void FinishStoryOffScreen()
	{
		finishStoryGO.transform.position = finishStoryStartPosGO.transform.position;
	}
	public void FinishStoryOnScreen()
	{
		LeanTween.move(finishStoryGO, finishStoryEndPosGO.transform.position, tweenTime);
	}
	/// <summary>
	/// Snaps the rewards back to their start markers at once. Entry 2 is included only when
	/// showRewardsPopup is true.
	/// </summary>
	public void RewardsOffScreen()
	{
		for( int i = 0; i < rewardsGO.Length; i++ )
		{
			
			if( (i == 2 && showRewardsPopup) || i < 2 )
			{
				rewardsGO[i].transform.position = rewardsStartPosGO[i].transform.position;
			}
		}
	}
	public void ShowPausedButtons()
	{
    	resumeButtonGO.SetActive( true );
    	restartButtonGO.SetActive( true );
    	quitButtonGO.SetActive( true );
	}
	/// <summary>
	/// Only arms a timer. Update hides the three menu buttons and re-shows the pause button once
	/// more than 0.15 s have passed.
	/// </summary>
	public void HidePausedButtons()
	{
		hidePausedBtns = true;
		elapsedTimeHide = 0;
	}
	public void BringOnSweetspot()
	{
		LeanTween.move(sweetspotButtonGO, sweetspotButtonEndPosGO.transform.position, 0.25f);
	}
	public void BringOffSweetspot()
	{
		LeanTween.move(sweetspotButtonGO, sweetspotButtonStartPosGO.transform.position, 0.25f);
	}
	/// <summary>
	/// Each of the three gauge bars is activated before tweening in over 0.5 s. On the way out it
	/// is deactivated and snapped back to the start marker at once.
	/// </summary>
	public void BringOnWebEscapeBar()
	{
		webEscapeBarGO.SetActive(true);
		LeanTween.move(webEscapeBarGO, sweetspotBounceEndPosGO.transform.position, 0.5f);
	}
	public void BringOffWebEscapeBar()
	{
		webEscapeBarGO.SetActive(false);
		webEscapeBarGO.transform.position = sweetspotBounceStartPosGO.transform.position;
	}
	/// <summary>
	/// Shows exactly one of the two gauge bars, bars[0] when isLift is true and bars[1] otherwise,
	/// before sliding the shared bar in.
	/// </summary>
	public void BringOnLiftSlideDoorBar(bool isLift)
	{
		if(isLift)
		{
			liftDoorGauge.bars[0].SetActive(true);
			liftDoorGauge.bars[1].SetActive(false);
		}
		else
		{
			liftDoorGauge.bars[1].SetActive(true);
			liftDoorGauge.bars[0].SetActive(false);
		}
		liftSlideDoorBarGO.SetActive ( true );
		LeanTween.move(liftSlideDoorBarGO, sweetspotBounceEndPosGO.transform.position, 0.5f);
	}
	public void BringOffLiftSlideDoorBar()
	{
		liftSlideDoorBarGO.SetActive ( false );
		liftSlideDoorBarGO.transform.position = sweetspotBounceStartPosGO.transform.position;
	}
	public void BringOnSweetspotBounce()
	{
		sweetspotBounceGO.SetActive ( true );
		LeanTween.move(sweetspotBounceGO, sweetspotBounceEndPosGO.transform.position, 0.5f);
	}
	public void BringOffSweetspotBounce()
	{
		sweetspotBounceGO.SetActive ( false );
		sweetspotBounceGO.transform.position = sweetspotBounceStartPosGO.transform.position;
	}
	/// <summary>
	/// Snaps the rewards back, arms the state code that BringOnRewards starts on the next Update,
	/// and starts the 0.5 s feet bring-off timer.
	/// </summary>
	public void StartBringOnRewards()
	{
		print ("==>StartBringOnRewards()");
		RewardsOffScreen();
		uiStatusRewardsOn = UI_BRING_ON_REWARDS_START;	
		BringOffFeet();
	}
	/// <summary>
	/// Called every frame from Update, but it acts only while the state is 140, and the increment
	/// makes that happen once. The durations are staggered: with tweenTimeMoveInPlace 0.5 and
	/// tweenTime 0.25, entries 0, 1 and 2 take 0.5, 0.75 and 1.0 s, so all start together and
	/// arrive one after another.
	/// </summary>
	public void BringOnRewards()
	{
		if( uiStatusRewardsOn == UI_BRING_ON_REWARDS_START )
		{
			print("==>BringOnRewardsGO()");
			uiStatusRewardsOn++;
			
			for( int i = 0; i < rewardsGO.Length; i++ )
			{
				
				if( (i == 2 && showRewardsPopup) || i < 2 )
				{
					LeanTween.move(rewardsGO[i], rewardsEndPosGO[i].transform.position, tweenTimeMoveInPlace + i * tweenTime);
				}
			}
		}
	}
	public void StartBringOffRewards()
	{
		print("==>StartBringOffSelectEvent()");
		uiStatusRewardsOff = UI_BRING_OFF_REWARDS_START;
	}
	/// <summary>
	/// Mirrors BringOnRewards for state 144, sending each moved reward to its final marker with the
	/// same staggered durations.
	/// </summary>
	public void BringOffRewards()
	{
		if( uiStatusRewardsOff == UI_BRING_OFF_REWARDS_START )
		{
			print("==>BringOffRewards()");
			uiStatusRewardsOff++;
			for( int i = 0; i < rewardsGO.Length; i++ )
			{
				
				if( (i == 2 && showRewardsPopup) || i < 2 )
				{
					LeanTween.move(rewardsGO[i], rewardsFinalPosGO[i].transform.position, tweenTimeMoveInPlace + i * tweenTime);
				}

			}
		}
	}
	
	
	
	public void ReadySetGoPosOffscreen()
	{
		for( int i = 0; i < readSetGoGO.Length; i++ )
		{
			readSetGoGO[i].transform.position = readSetGoStartPosGO.transform.position;
		}		
	}
	public void BringOn3()
	{
		LeanTween.move(readSetGoGO[0], readSetGoEndPosGO.transform.position, 0.25f);
	}
	public void BringOn2()
	{
		readSetGoGO[0].transform.position = readSetGoStartPosGO.transform.position;
		LeanTween.move(readSetGoGO[1], readSetGoEndPosGO.transform.position, 0.25f);
	}
	public void BringOn1()
	{
		readSetGoGO[1].transform.position = readSetGoStartPosGO.transform.position;
		LeanTween.move(readSetGoGO[2], readSetGoEndPosGO.transform.position, 0.25f);
	}
	/// <summary>
	/// Clears only index 2, so it relies on BringOn2 and BringOn1 having already put indices 0 and
	/// 1 back at the start marker.
	/// </summary>
	public void BringOnGo()
	{
		readSetGoGO[2].transform.position = readSetGoStartPosGO.transform.position;
		LeanTween.move(readSetGoGO[3], readSetGoEndPosGO.transform.position, 0.25f);
		elapsedTimeGo = 0.0f;
	}
	/// <summary>
	/// Clears indices 1 and 2 but leaves 0 and 3 where they are, then slides in the false start
	/// graphic at index 4.
	/// </summary>
	public void BringOnFalseStart()
	{
		readSetGoGO[1].transform.position = readSetGoStartPosGO.transform.position;
		readSetGoGO[2].transform.position = readSetGoStartPosGO.transform.position;
		LeanTween.move(readSetGoGO[4], readSetGoEndPosGO.transform.position, 0.25f);
		elapsedTimeGo = 0.0f;
	}
	public void FeetOffScreen()
	{
		footLeftGO.transform.position = footLeftStartPosGO.transform.position;
		footRightGO.transform.position = footRightStartPosGO.transform.position;	
	}
	/// <summary>
	/// The four foot methods only pulse the foot graphics. The game-side foot calls are made from
	/// the touch handling in Update.
	/// </summary>
	public void LeftFootDown()
	{
		footLeftGO.GetComponent<BlindScaleProfile>().PulseUp();
	}
	public void LeftFootUp()
	{
		footLeftGO.GetComponent<BlindScaleProfile>().PulseDown();

	}
	public void RightFootDown()
	{
		footRightGO.GetComponent<BlindScaleProfile>().PulseUp();
		
	}
	public void RightFootUp()
	{
		footRightGO.GetComponent<BlindScaleProfile>().PulseDown();
	}
	/// <summary>
	/// Slides in the clapperboard and the letterbox bars, takes the mighty effect buttons off, and
	/// starts the delayed feet removal, which happens 0.5 s later in Update.
	/// </summary>
	public void BringOnClapperbaord()
	{
		print("=>UI: BringOnClapperbaord()");
		LeanTween.move(clapperboardGO, clapperboardEndPosGO.transform.position, 0.25f);
		LeanTween.move(letterboxTopGO, letterboxTopEndPosGO.transform.position, 0.25f);
		LeanTween.move(letterboxBotGO, letterboxBotEndPosGO.transform.position, 0.25f);	
		BringOffMightyEffect();
		BringOffFeet();
	}
	/// <summary>
	/// Reverses BringOnClapperbaord, and also brings the feet and the timer panel back at once. If
	/// this runs within 0.5 s of BringOffFeet, the pending timer in Update still moves the feet off
	/// afterwards.
	/// </summary>
	public void BringOffClapperbaord()
	{
		print("=>UI: BringOffClapperbaord()");
		LeanTween.move(clapperboardGO, clapperboardStartPosGO.transform.position, 0.25f);
		LeanTween.move(letterboxTopGO, letterboxTopStartPosGO.transform.position, 0.25f);
		LeanTween.move(letterboxBotGO, letterboxBotStartPosGO.transform.position, 0.25f);	
		BringOnMightyEffect();
		BringOnFeet();
	}
	/// <summary>
	/// Makes the same two moves as BringOnMightyEffect and BringOffMightyEffect, without the log
	/// line.
	/// </summary>
	public void BringOnLR()
	{
		LeanTween.move(mightyEffectLeftGO, mightyEffectLeftEndPosGO.transform.position, 0.25f);
		LeanTween.move(mightyEffectRightGO, mightyEffectRightEndPosGO.transform.position, 0.25f);
	}
	public void BringOffLR()
	{
		LeanTween.move(mightyEffectLeftGO, mightyEffectLeftStartPosGO.transform.position, 0.25f);
		LeanTween.move(mightyEffectRightGO, mightyEffectRightStartPosGO.transform.position, 0.25f);
	}
	
	public void BringOnFeet()
	{
		print("=>UI: BringOnFeet()");
		LeanTween.move(timerPanelGO, timerPanelEndPosGO.transform.position, 0.25f);
		LeanTween.move(footLeftGO, footLeftEndPosGO.transform.position, 0.25f);
		LeanTween.move(footRightGO, footRightEndPosGO.transform.position, 0.25f);
	}
	public void BringOffMightyEffect()
	{
		print("=>UI: BringOffMightyEffect()");
		LeanTween.move(mightyEffectLeftGO, mightyEffectLeftStartPosGO.transform.position, 0.25f);
		LeanTween.move(mightyEffectRightGO, mightyEffectRightStartPosGO.transform.position, 0.25f);
	}
	public void BringOnMightyEffect()
	{
		print("=>UI: BringOnMightyEffect()");
		LeanTween.move(mightyEffectLeftGO, mightyEffectLeftEndPosGO.transform.position, 0.25f);
		LeanTween.move(mightyEffectRightGO, mightyEffectRightEndPosGO.transform.position, 0.25f);
	}
	/// <summary>
	/// The arrows tween to the mighty effect end markers and share those on-screen spots, but they
	/// return to their own start markers.
	/// </summary>
	public void BringOnArrows()
	{
		LeanTween.move(arrowLeftGO, mightyEffectLeftEndPosGO.transform.position, 0.25f);
		LeanTween.move(arrowRightGO, mightyEffectRightEndPosGO.transform.position, 0.25f);
	}
	public void BringOffArrows()
	{
		LeanTween.move(arrowLeftGO, arrowLeftStartPosGO.transform.position, 0.25f);
		LeanTween.move(arrowRightGO, arrowRightStartPosGO.transform.position, 0.25f);
	}
	/// <summary>
	/// Only arms the feet timer. The timer panel is not moved here, although BringOnFeet brings it
	/// on.
	/// </summary>
	public void BringOffFeet()
	{
		print("=>UI: BringOffFeet()");
		uiStatusOff = UI_BRING_OFF_FEET_START;	
		elapsedTimeBringOffFeet = 0;
	}
	
	/// <summary>
	/// Each button takes 0.15 s longer than the one before it, so they arrive one after another.
	/// BringOffMainGameButtons uses the same stagger.
	/// </summary>
	public void BringOnMainGameButtons()
	{
		print("=>BringOnMainGameButtons()");
		for( int i = 0; i < mainGameButtonsGO.Length; i++ )
		{
			LeanTween.move(mainGameButtonsGO[i], mainGameButtonsEndPosGO[i].transform.position, tweenTimeMoveInPlace + i * 0.15f);
		}
	}
	public void BringOffMainGameButtons()
	{
		print("=>BringOffMainGameButtons()");
		for( int i = 0; i < mainGameButtonsGO.Length; i++ )
		{
			LeanTween.move(mainGameButtonsGO[i], mainGameButtonsFinalPosGO[i].transform.position, tweenTimeMoveInPlace + i * 0.15f);
		}
	}
	
	/// <summary>
	/// Runs only after a matching press. It pulses the graphic down, asks gameData to slide and
	/// clears the flag, so each press gives one slide. The right-hand button does the same thing.
	/// </summary>
	public void MightyEffectLeftButtonUp()
	{
		if(mightyEffectLeftButtonDown)
		{
			
			mightyEffectLeftGO.GetComponent<BlindScaleProfile>().PulseDown();
			print ("PERFORM SLIDE MOUSE CLICK");
			gameData.PerformSlide();
			mightyEffectLeftButtonDown = false;
		}
	}
	public void MightyEffectLeftButtonDown()
	{
		if(!mightyEffectLeftButtonDown)
		{
		mightyEffectLeftGO.GetComponent<BlindScaleProfile>().PulseUp();
		mightyEffectLeftButtonDown = true;
		}
	}
	/// <summary>
	/// Changes lane once for each press, then clears the flag so a second release does nothing.
	/// </summary>
	public void ArrowLeftButtonUp()
	{
		if(arrowLeftButtonDown)
		{
		
			arrowLeftGO.GetComponent<BlindScaleProfile>().PulseDown();
			gameData.PlayerChangeLaneLeft();
			arrowLeftButtonDown = false;
		}
	}
	public void ArrowRightButtonUp()
	{
		if(arrowRightButtonDown)
		{
		
			arrowRightGO.GetComponent<BlindScaleProfile>().PulseDown();
			gameData.PlayerChangeLaneRight();
			arrowRightButtonDown = false;
		}
	}
	public void ArrowLeftButtonDown()
	{
		if(!arrowLeftButtonDown)
		{
			arrowLeftGO.GetComponent<BlindScaleProfile>().PulseUp();
			arrowLeftButtonDown = true;
		}
	}
	public void ArrowRightButtonDown()
	{
		if(!arrowRightButtonDown)
		{
			arrowRightGO.GetComponent<BlindScaleProfile>().PulseUp();
			arrowRightButtonDown = true;
		}
	}
	
	public void MightyEffectRightButtonUp()
	{
		if(mightyEffectRightButtonDown)
		{
		mightyEffectRightGO.GetComponent<BlindScaleProfile>().PulseDown();
		print ("PERFORM SLIDE MOUSE CLICK");
		gameData.PerformSlide();
		mightyEffectRightButtonDown = false;
		}
	}
	public void MightyEffectRightButtonDown()
	{
		if(!mightyEffectRightButtonDown)
		{
		mightyEffectRightGO.GetComponent<BlindScaleProfile>().PulseUp();
		mightyEffectRightButtonDown = true;
		}
	}
	/// <summary>
	/// Toggles pause. When not paused, it arms the 0.15 s delay that Update completes through
	/// gameData.PauseButton, unless a fade is running or a press is already pending. When paused,
	/// it resumes at once and schedules the menu to hide.
	/// </summary>
	public void PressedPauseButton()
	{
		if(!gameData.isPaused)
		{
			if( gameData.fadeOutWhite == 0 &&
			    !pausedBtnPressed)
			{
				sFX.ButtonClick();
			    pauseButtonGO.GetComponent<BlindScaleProfile>().Pulse();
			    pausedBtnPressed = true;
			    elapsedPauseBtn = 0;
			    resumeButtonGO.GetComponent<TextColorChange>().ChangeColorMain();
			}
		}
		else
		{
			if( gameData.fadeOutWhite == 0 &&
			    !hidePausedBtns )
			{
				sFX.ButtonClick();
				resumeButtonGO.GetComponent<BlindScaleProfile>().Pulse();
			    resumeButtonGO.GetComponent<TextColorChange>().ChangeColorSelected();
				gameData.isPaused = false;
				// While Time.timeScale is 0, Time.deltaTime is also 0. Restoring the scale here
				// lets the hide delay in Update advance.
				Time.timeScale = 1.0f;
			    HidePausedButtons();	
			}
		}
	}
		#region GAME STATUS
		/// <summary>
		/// Shows the time left for the current level as minutes:seconds:hundredths. Example with a
		/// limit of 90 and raceTime 12.345: 77.655 is left, which gives 1 minute 17 seconds, and
		/// 7765.5 % 100 gives 65, so the text is 1:17:65. Level 1 reads element 0, and a level of 0
		/// or less throws. Once time runs out, the C# remainder keeps the sign, so the fields show
		/// as negative.
		/// </summary>
		private void SetRaceTimeDisplay()
		{
			float timeRemaining = courseData.course.levelCompleteTime[gameData.currentCourseLevel -1] - gameData.raceTime;
			int intTime = (int)timeRemaining;
			int minutes = intTime/60;
			int seconds = intTime % 60;
			float hundredths = timeRemaining * 100;
			hundredths = (int)(hundredths % 100);
			timeData.text = string.Format("{0:0}:{1:00}:{2:00}", minutes, seconds, hundredths);
			timeShadowData.text = timeData.text;
		}
		
		#endregion
		// Update is called once per frame
	void Update()
	{
		//update encouragment
		if( !encouragementAnim.IsPlaying( "Encouragement_In" ) &&
		    !encouragementAnim.IsPlaying( "Encouragement_Loop" ) &&
		    !encouragementAnim.IsPlaying( "Encouragement_Out" ) )
			{
				// Hides every popup on each frame in which none of the three encouragement clips
				// is playing.
				for( int i = 0; i < encouragementPopup.Length; i++ )
				{
					encouragementPopup[i].SetActive( false );
				}
			}
		
		if( hidePausedBtns )
		{
			elapsedTimeHide += Time.deltaTime;
			
			// Runs once the hide timer set by HidePausedButtons passes 0.15 s. It turns off the
			// pause menu, clears the flag and shows the pause button again.
			if(elapsedTimeHide > 0.15f)
			{
				resumeButtonGO.SetActive( false );
				restartButtonGO.SetActive( false );
				quitButtonGO.SetActive( false );
				hidePausedBtns = false;
				elapsedTimeHide = 0;
				print("SHOW PAUSED BUTTON");
				pauseButtonGO.SetActive( true );
			}
		}
		if( pausedBtnPressed )
		{
			elapsedPauseBtn += Time.deltaTime;
			
			// Completes the pause that PressedPauseButton armed 0.15 s earlier, then hides the
			// pause button.
			if(elapsedPauseBtn >= 0.15f )
			{
				pausedBtnPressed = false;
				gameData.PauseButton();
				print("HIDE PAUSED BUTTON");
				pauseButtonGO.SetActive( false );
			}
		}
		
		// Both are polled every frame and do nothing unless their state code has been armed.
		BringOnRewards();
		BringOffRewards();
		
		// Unity's Vector3 == allows a tiny tolerance, so this holds once the tween reaches the
		// final marker. The check always looks at the last rewardsGO entry.
		if( uiStatusRewardsOff == UI_BRING_OFF_REWARDS_IN_PROGRESS &&
		    rewardsGO[rewardsGO.Length-1].transform.position == rewardsFinalPosGO[rewardsGO.Length-1].transform.position )
		{
			uiStatusRewardsOff++;
		}

		// The remaining time is shown while the race status is RACE_3.
		if(gameData.raceStatus == GameData.RACE_3)
		{
			SetRaceTimeDisplay();
		}
		
		// In race status RACE_GO_CD the progress bar and timer update every frame. The countdown graphics
		// are pushed off screen from 0.85 s after BringOnGo or BringOnFalseStart reset
		// elapsedTimeGo; the 0.75 s check adds nothing beyond that.
		if(gameData.raceStatus == GameData.RACE_GO_CD)
		{
			moveMarkerBarsRoute();
			
			elapsedTimeGo += Time.deltaTime;
			
			if(elapsedTimeGo >= 0.75f)
			{
				if(elapsedTimeGo >= 0.85f)
				{
					ReadySetGoPosOffscreen();
				}
			}
			SetRaceTimeDisplay();
		}
		
		
		// Runs 0.5 s after BringOffFeet. It starts 0.25 s tweens back to the start markers, and
		// the step to 51 stops them from being started again.
		if(uiStatusOff == UI_BRING_OFF_FEET_START)
		{
			elapsedTimeBringOffFeet += Time.deltaTime;
			if(elapsedTimeBringOffFeet > 0.5f)
			{
				LeanTween.move(footLeftGO, footLeftStartPosGO.transform.position, 0.25f);
				LeanTween.move(footRightGO, footRightStartPosGO.transform.position, 0.25f);
				uiStatusOff++;
			}
		}
		// A mouse release anywhere completes any held on-screen button, even when it is released
		// away from the button.
		if(Input.GetMouseButtonUp(0))
		{
			if(mightyEffectLeftButtonDown)
			{
				MightyEffectLeftButtonUp();
			}
			if(mightyEffectRightButtonDown)
			{
				MightyEffectRightButtonUp();
			}
			
			if(arrowLeftButtonDown)
			{
				ArrowLeftButtonUp();
			}
			if(arrowRightButtonDown)
			{
				ArrowRightButtonUp();
			}
		}
		
		// Each touch is raycast from uiCam up to 100 units, and the hit is routed by the collider
		// object's name, so renaming a scene object breaks its button. A touch that begins presses
		// a control, and a touch that ends releases it.
		for( int i = 0; i < Input.touchCount; i++ )
		{
			if( Input.GetTouch( i ).phase == TouchPhase.Began )
			{
				// Construct a ray from the current touch coordinates
				RaycastHit hit;
				Ray ray = uiCam.ScreenPointToRay(Input.GetTouch(i).position );
				if (Physics.Raycast(ray, out hit,100))
				{
					Debug.Log("BEGAN: You selected the " + hit.transform.name);
					testString = "BEGAN: hit.transform.name = " + hit.transform.name;
					
					// The title button is checked first, so it responds whatever the input mode or
					// race state.
					if(hit.transform.name == "Title Button")
					{
						if( gameData.fadeOutWhite == 0 )
			    		{
							sFX.ButtonClick(); 
							titleButtonGO.GetComponent<BlindScaleProfile>().Pulse();
							gameData.sceneToLoad = "Level Select Amazon";
						        gameData.LeaveScene();
						}
					}
					else if(gameData.usingTouchInput && !gameData.raceCompleted)
					{
						// Reached only while touch input is on and the race is unfinished. In that
						// state this branch takes every hit other than the title button, so a
						// touch never reaches the menu button names below it.
						if(hit.transform.name == "Mighty Effect Left")
						{
							MightyEffectLeftButtonDown();
						}
						
						else if(hit.transform.name == "Mighty Effect Right")
						{
							MightyEffectRightButtonDown();
						}
						
						else if(hit.transform.name == "ARROW Left")
						{
							ArrowLeftButtonDown();
						}
						else if(hit.transform.name == "ARROW Right")
						{
							ArrowRightButtonDown();
						}
						
						else if(hit.transform.name == "Foot Left")
						{
							// Foot taps are ignored during cut scenes. A touch that begins puts
							// the foot down, and the matching ended touch calls LeftFoot or
							// RightFoot and then lifts that foot.
							if(!gameData.isCutScene)
							{
								gameData.PutLeftFootDown();
							}
						}
						else if(hit.transform.name == "Foot Right")
						{
							if(!gameData.isCutScene)
							{
								gameData.PutRightFootDown();
							}
						}
					}
					
					else if(hit.transform.name == "CONTINUE Button")
					{
		    			sFX.ButtonClick(); 
						mainGameButtonsGO[0].GetComponent<BlindScaleProfile>().Pulse();
						gameData.sceneToLoad = "Level Select Amazon";
						gameData.LeaveScene();
					}
					else if(hit.transform.name == "RETRY Button")
					{
						sFX.ButtonClick(); 
						mainGameButtonsGO[1].GetComponent<BlindScaleProfile>().Pulse();
						gameData.sceneToLoad = "World 2 Aztec Theme Park";
						gameData.LeaveScene();
						
					}
					else if(hit.transform.name == "QUIT Button")
					{
						if( gameData.fadeOutWhite == 0 )
			    		{
							sFX.ButtonClick();
						mainGameButtonsGO[2].GetComponent<BlindScaleProfile>().Pulse();
							gameData.sceneToLoad = "Amazon Mode Select";
							gameData.LeaveScene();
						}
					}
					else if(hit.transform.name == "WORLD Button")
					{
						if( gameData.fadeOutWhite == 0 )
			    		{
						sFX.ButtonClick();
						mainGameButtonsGO[3].GetComponent<BlindScaleProfile>().Pulse();
						gameData.sceneToLoad = "Select World";
						gameData.LeaveScene();
						}
					}
					else if(hit.transform.name == "EVENT Button")
					{
						if( gameData.fadeOutWhite == 0 )
			    		{
						sFX.ButtonClick();
						mainGameButtonsGO[4].GetComponent<BlindScaleProfile>().Pulse();
						gameData.sceneToLoad = "Amazon Event Select";
						gameData.LeaveScene();
						}
					}
					else if(hit.transform.name == "PROFILE Button")
					{
						if( gameData.fadeOutWhite == 0 )
			    		{
						sFX.ButtonClick();
						mainGameButtonsGO[5].GetComponent<BlindScaleProfile>().Pulse();
						gameData.sceneToLoad = "Locker Room";
						gameData.LeaveScene();
						}	
					}
					else if(hit.transform.name == "Reward Yes Btn")
					{
						if( gameData.fadeOutWhite == 0 )
			    		{
						sFX.ButtonExit();					
						yesButtonGO.Pulse();
						gameData.sceneToLoad = "Locker Room";
						gameData.LeaveScene();
						}
					}
				else if(hit.transform.name == "Reward No Btn")
				{
					// Declining the reward hides the rewards and brings on the main game buttons.
					// Both sets of tweens start in the same frame.
					sFX.ButtonClick();					
					noButtonGO.Pulse();
					StartBringOffRewards();
					BringOnMainGameButtons();
				}
				}
			}
			
			else if( Input.GetTouch( i ).phase == TouchPhase.Ended )
			{
				// Construct a ray from the current touch coordinates
				RaycastHit hit;
				Ray ray = uiCam.ScreenPointToRay(Input.GetTouch(i).position );
				if (Physics.Raycast(ray, out hit,100))
				{
					Debug.Log("ENDED: You selected the " + hit.transform.name);
					testString = "ENDED: hit.transform.name = " + hit.transform.name;
					
					// Ended touches only release the in-race controls. Every menu button acts on
					// the touch that begins.
					if(gameData.usingTouchInput && !gameData.raceCompleted )
					{
						if(hit.transform.name == "Mighty Effect Left")
						{
							MightyEffectLeftButtonUp();
						}							
						else if(hit.transform.name == "Mighty Effect Right")
						{
							MightyEffectRightButtonUp();
						}
						
						else if(hit.transform.name == "ARROW Left")
						{
							ArrowLeftButtonUp();
						}
						else if(hit.transform.name == "ARROW Right")
						{
							ArrowRightButtonUp();
						}
						
						else if(hit.transform.name == "Foot Left")
						{
							if(!gameData.isCutScene)
							{
								gameData.LeftFoot();
								gameData.LiftLeftFootUp();
							}
						}
						else if(hit.transform.name == "Foot Right")
						{
							if(!gameData.isCutScene)
							{
								gameData.RightFoot();
								gameData.LiftRightFootUp();
							}
						}
					}
				}
			}
		}
		
		// Mouse presses drive the pause menu and the end-of-race buttons. The in-race controls are
		// pressed only by touch, although a mouse release can still complete them.
		if(Input.GetMouseButtonDown(0))
		{
			// Construct a ray from the current touch coordinates
			RaycastHit hit;
			Ray ray = uiCam.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hit,100))
			{
				Debug.Log("You selected the " + hit.transform.name);
				
				// Delegates to PressedPauseButton, which resumes when gameData.isPaused is true
				// and otherwise starts the pause delay.
				if(hit.transform.name == "RESUME Button")
				{
					if( gameData.fadeOutWhite == 0 &&
					    	!hidePausedBtns )
			    	{
						PressedPauseButton();
					}
				}
				else if(hit.transform.name == "RESTART Button")
				{
					if( gameData.fadeOutWhite == 0 &&
					    	!hidePausedBtns )
			    	{
			    		sFX.ButtonClick();
			    		restartButtonGO.GetComponent<BlindScaleProfile>().Pulse();
			    		restartButtonGO.GetComponent<TextColorChange>().ChangeColorSelected();
						// Unpauses and restores normal time before asking gameData to load the
						// race scene again.
						gameData.isPaused = false;
						Time.timeScale = 1.0f;
			    		HidePausedButtons();	
						gameData.sceneToLoad = "World 2 Aztec Theme Park";
						gameData.LeaveScene();
					}
				}
				else if(hit.transform.name == "QUIT GAME Button")
				{
					if( gameData.fadeOutWhite == 0 &&
					    	!hidePausedBtns )
			    	{
			    		sFX.ButtonClick();
			    		quitButtonGO.GetComponent<BlindScaleProfile>().Pulse();
			    		quitButtonGO.GetComponent<TextColorChange>().ChangeColorSelected();
						gameData.isPaused = false;
						Time.timeScale = 1.0f;
						gameData.sceneToLoad = "Amazon Mode Select";
						gameData.LeaveScene();
			    		HidePausedButtons();				
					}
				}
				else if(hit.transform.name == "PAUSE Button")
				{
					// This branch has no guard of its own. PressedPauseButton checks the fade and
					// the pending flags itself.
					PressedPauseButton();
				}
				else if(hit.transform.name == "CONTINUE Button")
				{
					if( gameData.fadeOutWhite == 0 )
			    	{
		    			sFX.ButtonClick(); 
						mainGameButtonsGO[0].GetComponent<BlindScaleProfile>().Pulse();
						gameData.sceneToLoad = "Level Select Amazon";
						gameData.LeaveScene();
					}
				}
				else if(hit.transform.name == "RETRY Button")
				{
					if( gameData.fadeOutWhite == 0 )
			    	{
						sFX.ButtonClick(); 
						mainGameButtonsGO[1].GetComponent<BlindScaleProfile>().Pulse();
						gameData.sceneToLoad = "World 2 Aztec Theme Park";
						gameData.LeaveScene();
					}
					
				}
				else if(hit.transform.name == "QUIT Button")
				{
					if( gameData.fadeOutWhite == 0 )
			    	{
						sFX.ButtonClick();
						mainGameButtonsGO[2].GetComponent<BlindScaleProfile>().Pulse();
						gameData.sceneToLoad = "Amazon Mode Select";
						gameData.LeaveScene();
					}
				}
				else if(hit.transform.name == "WORLD Button")
				{
					if( gameData.fadeOutWhite == 0 )
			    	{
						sFX.ButtonClick();
						mainGameButtonsGO[3].GetComponent<BlindScaleProfile>().Pulse();
						gameData.sceneToLoad = "Select World";
						gameData.LeaveScene();
					}
				}
				else if(hit.transform.name == "EVENT Button")
				{
					if( gameData.fadeOutWhite == 0 )
			    	{
						sFX.ButtonClick();
						mainGameButtonsGO[4].GetComponent<BlindScaleProfile>().Pulse();
						gameData.sceneToLoad = "Amazon Event Select";
						gameData.LeaveScene();
					}
				}
				else if(hit.transform.name == "PROFILE Button")
				{
					if( gameData.fadeOutWhite == 0 )
			    	{
						sFX.ButtonClick();
						mainGameButtonsGO[5].GetComponent<BlindScaleProfile>().Pulse();
						gameData.sceneToLoad = "Locker Room";
						gameData.LeaveScene();
					}	
				}
				else if(hit.transform.name == "Reward Yes Btn")
				{
					if( gameData.fadeOutWhite == 0 )
			    	{
						sFX.ButtonExit();					
						yesButtonGO.Pulse();
						gameData.sceneToLoad = "Locker Room";
						gameData.LeaveScene();
					}
				}
				else if(hit.transform.name == "FINISH STORY Btn")
				{
					if( gameData.fadeOutWhite == 0 )
			    	{
						sFX.ButtonExit();					
						finishStoryButtonGO.Pulse();
						gameData.sceneToLoad = "Amazon Mode Select";
						gameData.LeaveScene();
					}
				}
				else if(hit.transform.name == "Reward No Btn")
				{
					// The reward No button has no fade guard, and it behaves the same as its touch
					// counterpart.
					sFX.ButtonClick();					
					noButtonGO.Pulse();
					StartBringOffRewards();
					BringOnMainGameButtons();
				}
			}
		}
	}
}
