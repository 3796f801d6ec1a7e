/*
 * Runs the track-meet screen's UI. It slides panels, buttons and banners between scene anchor
 * objects with LeanTween, fills in time, distance and lane text from trackMeet1, and passes button
 * clicks back to it. Showing or hiding a group is split in two. A public Start... method sets
 * uiStatusOn or uiStatusOff to a phase constant. Update then polls every Bring... method, and each
 * one acts only when the status matches, advancing it so the work runs once or steps frame by
 * frame. Lineup and standings panels are revealed one at a time by timers that compare
 * elapsedTimeStart against tweenTime and elapsedTimeStartMax.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class UITrackAndField : MonoBehaviour {

	/// <summary>
	/// Source of the game state that Update reads every frame (raceStatus, gameState, race times,
	/// jump distance, event id). It is also called back for event selection, next, retry and scene
	/// changes.
	/// </summary>
	public SelraRaTrackMeet trackMeet1;
	/// <summary>
	/// May be null. Every use is null-checked except SetUpTutorialHurdles, which needs it set.
	/// </summary>
	public GARNORENTrackMeetTutorialHelper tutorialHelper;

	//Audio
	[Header("Audio")]
	public SFXManagerTrackMusic sfxTrackMusic;
	public SFXManager sFX;

	//Camera
	[Header("Camera")]
	public Camera uiCam;

	/// <summary>
	/// Each ...StartPos, ...EndPos and ...FinalPos object is only a position anchor. An element is
	/// placed at StartPos, tweened to EndPos to show it, and tweened to FinalPos (or back to
	/// StartPos) to hide it.
	/// </summary>
	[Header("Replay")]
	public GameObject replayButtonGO;
	public GameObject replayEndPosGO;
	public GameObject replayStartPosGO;
	public GameObject replayDisplayGO;
	public GameObject replayDisplayStartPosGO;
	public GameObject replayDisplayEndPosGO;

	/// <summary>
	/// The four arrays run in parallel by index. The click handlers and LocalizeText use index 0 as
	/// retry, 1 as world, 2 as event and 3 as profile.
	/// </summary>
	[Header("Main Game Buttons")]
	public GameObject[] mainGameButtonsGO;
	public GameObject[] mainGameButtonsStartPosGO;
	public GameObject[] mainGameButtonsEndPosGO;
	public GameObject[] mainGameButtonsFinalPosGO;

	[Header("Name Panel Screen")]
	public CanvasGroup namePanelsCanvasGroup;
	/// <summary>
	/// One panel per lane. A lane number from medalLane maps to index lane-1.
	/// NamePanelsPosOffscreen indexes rankingsGO with the same i, so rankingsGO must be at least as
	/// long as this array.
	/// </summary>
	public GameObject[] namePanelsGO;
	public Text[] names;
	/// <summary>
	/// Holds references into namePanelsGO, reordered by medalLane. StartBringOnNamePanels fills
	/// exactly entries 0 to 7.
	/// </summary>
	public GameObject[] standingsPanelsGO;
	public GameObject[] namePanelsStartPosGO;
	public GameObject[] namePanelsEndPosGO;
	/// <summary>
	/// Re-chosen each frame by the lineup sequences: standingsPanelsGO for the long jump,
	/// namePanelsGO for the races.
	/// </summary>
	public GameObject[] targetPanelsGO;

	[Space(10f)]
	public GameObject eventTitleSingleGO;
	/// <summary>
	/// The code uses index 0 as the parked spot, 1 as the shown spot and 2 as the exit spot.
	/// </summary>
	public GameObject[] eventTitleSinglePosGO;
	public GameObject eventTitleResultGO;
	/// <summary>
	/// Index 0 is used for races. For the long jump the index is trackMeet1.numberOfJumps, so that
	/// value must stay below this array's length.
	/// </summary>
	public GameObject[] eventTitleResultsGO;
	public GameObject[] eventTitleResultsPosGO;

	[Header("Ready, Set, Go")]
	public GameObject[] readSetGoGO;
	public GameObject readSetGoStartPosGO;
	public GameObject readSetGoEndPosGO;

	[Header("Ranking")]
	public CanvasGroup rankingsCanvasGroup;
	public GameObject[] rankingsGO;
	public GameObject[] rankingsStartPosGO;
	public GameObject[] rankingsEndPosGO;
	/// <summary>
	/// Eight lane text slots, filled by StartBringOnNamePanels, SetDistances and SetRaceTimes.
	/// </summary>
	public Text[] raceTimeData;

	[Header("Long Jump")]
	public GameObject[] longJumpStatusGO;
	public GameObject longJumpStatusStartPosGO;
	public GameObject longJumpStatusEndPosGO;
	public GameObject longJumpStatusFinalPosGO;
	public GameObject speedLockGO;
	public GameObject speedLockStartPosGO;
	public GameObject speedLockEndPosGO;
	public GameObject speedLockFinalPosGO;
	/// <summary>
	/// Index into longJumpStatusGO of the banner last shown. BringOffLongJumpStatusScreen reads it
	/// again, including inside its delayed callback.
	/// </summary>
	private int longJumpStatus;
	/// <summary>
	/// 1 arms the auto-hide in Update, which closes the banner 2 seconds after it was shown. 0
	/// means disarmed.
	/// </summary>
	private int longJumpTimeout;

	[Header("Time and Distance")]
	public GameObject timerPanelGO;
	public GameObject distancePanelGO;
	public GameObject timerPanelStartPosGO;
	public GameObject timerPanelEndPosGO;
	public Text timeData;
	public Text distanceData;

	[Header("Coins")]
	public Text coinData;
	public GameObject coinPanelGO;
	public GameObject coinPanelStartPosGO;
	public GameObject coinPanelEndPosGO;

	[Header("Select Event Screen")]
	public GameObject[] selectEventBtnGO;
	public GameObject[] selectEventBtnStartPosGO;
	public GameObject[] selectEventBtnEndPosGO;
	public GameObject[] selectEventBtnFinalPosGO;
	public GameObject[] selectEventDisplayGO;
	public GameObject[] selectEventDisplayEndPosGO;
	public GameObject[] selectEventDisplayStartPosGO;

	[Header("Other Buttons")]
	public GameObject playButtonGO;
	public GameObject nextButtonGO;
	public GameObject playNextEndPosGO;
	public GameObject playNextStartPosGO;
	public GameObject footLeftGO;
	public GameObject footLeftStartPosGO;
	public GameObject footLeftEndPosGO;
	public GameObject footRightGO;
	public GameObject footRightStartPosGO;
	public GameObject footRightEndPosGO;

	/// <summary>
	/// Cached in Awake so that FeetOffScreen and the foot handlers skip repeated lookups.
	/// </summary>
	private Transform distancePanelGOTransform;
	private Transform timerPanelStartPosGOTransform;
	private Transform timerPanelGOTransform;
	private Transform coinPanelGOTransform;
	private Transform coinPanelStartPosGOTransform;
	private Transform footLeftGOTransform;
	private Transform footLeftStartPosGOTransform;
	private Transform footRightGOTransform;
	private Transform footRightStartPosGOTransform;

	private BlindScaleProfile footLeftGOBlindScaleProfile;
	private BlindScaleProfile footRightGOBlindScaleProfile;
	private UguiActions nextButtonGOUguiActions;
	private UguiActions replayButtonGOUguiActions;
	private UguiActions playButtonGOUguiActions;

	[Header("Elapsed Time")]
	public float elapsedTimeStartMax;
	/// <summary>
	/// A single timer shared by all four panel sequences. Any of them that is active adds
	/// Time.deltaTime to it and resets it.
	/// </summary>
	private float elapsedTimeStart;
	private float elapsedTimeGo;
	/// <summary>
	/// tweenTime is the per-item stagger and tweenTimeMoveInPlace the base duration. With 0.5 and
	/// 0.1, the item at index 3 moves in 0.5 + 3*0.1 = 0.8 seconds.
	/// </summary>
	public float tweenTime;
	public float tweenTimeMoveInPlace;

	[HideInInspector]
	public int selectedEvent;
	[HideInInspector]
	public int checkButtonPulseCompleted;
	private float elapsedTimeBringOffFeet;
	private float elapsedTimeBringOffLongJumpStatus;

	[Header("UI Status")]
	public int uiStatusOn;
	public int uiStatusOnTarget;
	public int uiStatusOff;
	public int uiStatusOffTarget;
	/// <summary>
	/// Position, in namePanelsEndPosGO and targetPanelsGO, of the panel currently being revealed or
	/// hidden.
	/// </summary>
	private int currentEndPos;

	/// <summary>
	/// The lineup reveal climbs from 1 toward 11. With eight end anchors, panel k shows at status
	/// 2+k, and the target reaches 11 on the step after panel 7.
	/// </summary>
	public const int UI_BRING_ON_PLAYER_LINEUP_START = 1;
	public const int UI_BRING_ON_PLAYER_LINEUP_COMPLETE = 11;
	public const int UI_BRING_OFF_PLAYER_LINEUP_START = 20;

	/// <summary>
	/// 40 and 45 start the select-event show and exit. 46 means the exit tweens are still running,
	/// and Update moves it to 47 once they land.
	/// </summary>
	public const int UI_BRING_ON_SELECT_EVENT_START = 40;
	public const int UI_BRING_OFF_SELECT_EVENT_START = 45;
	public const int UI_BRING_OFF_SELECT_EVENT_IN_PROGRESS = 46;

	/// <summary>
	/// While uiStatusOff holds this value, Update counts down to the HUD exit and then moves it to
	/// 51.
	/// </summary>
	public const int UI_BRING_OFF_FEET_START = 50;

	/// <summary>
	/// Standings go 81, 82, then one step per standings panel. With eight panels that ends at 91.
	/// </summary>
	public const int UI_BRING_ON_PLAYER_STANDINGS_START = 81;
	public const int UI_BRING_ON_PLAYER_STANDINGS_COMPLETE = 91;
	public const int UI_BRING_OFF_PLAYER_STANDINGS_START = 100;

	/// <summary>
	/// Main-game buttons: 130 leads to 131 on show. 135 leads to 136, and then to 137 once the last
	/// button lands.
	/// </summary>
	public const int UI_BRING_ON_MAIN_GAME_START = 130;
	public const int UI_BRING_OFF_MAIN_GAME_START = 135;
	public const int UI_BRING_OFF_MAIN_GAME_IN_PROGRESS = 136;

	private const float TRANSPARENT_VALUE = 0f;
	private const float OPAQUE_VALUE = 1f;


	// Use this for initialization
	void Awake () {
		CacheReferences();
	}

	/// <summary>
	/// Parks the HUD, the ready/set/go banners, the panels and the long-jump banners offscreen.
	/// FeetOffScreen depends on the transforms that Awake cached before this runs.
	/// </summary>
	void Start() {
		FeetOffScreen();
		ReadySetGoPosOffscreen();
		NamePanelsPosOffscreen();
		speedLockGO.transform.position = speedLockStartPosGO.transform.position;
		longJumpStatusGO[0].transform.position = longJumpStatusStartPosGO.transform.position;
		longJumpStatusGO[1].transform.position = longJumpStatusStartPosGO.transform.position;
	}

	/// <summary>
	/// Must run before FeetOffScreen, the foot handlers, the button click handlers and
	/// LocalizeText, which all use these cached values.
	/// </summary>
	void CacheReferences() {
		distancePanelGOTransform = distancePanelGO.transform;
		timerPanelStartPosGOTransform = timerPanelStartPosGO.transform;
		timerPanelGOTransform = timerPanelGO.transform;
		coinPanelGOTransform = coinPanelGO.transform;
		coinPanelStartPosGOTransform = coinPanelStartPosGO.transform;
		footLeftGOTransform = footLeftGO.transform;
		footLeftStartPosGOTransform = footLeftStartPosGO.transform;
		footRightGOTransform = footRightGO.transform;
		footRightStartPosGOTransform = footRightStartPosGO.transform;

		footLeftGOBlindScaleProfile = footLeftGO.GetComponent<BlindScaleProfile>();
		footRightGOBlindScaleProfile = footRightGO.GetComponent<BlindScaleProfile>();
		nextButtonGOUguiActions = nextButtonGO.GetComponent<UguiActions>();
		replayButtonGOUguiActions = replayButtonGO.GetComponent<UguiActions>();
		playButtonGOUguiActions = playButtonGO.GetComponent<UguiActions>();
	}

	// Update is called once per frame
	void Update () {
		BringOnMainGameButtons();
		BringOffMainGameButtons();

		BringOnSelectEvent();
		BringOffSelectEvent();

		BringOnNamePanels();
		BringOffNamePanels();

		BringOnStandingsPanels();
		BringOffStandingsPanels();

		// Auto-hides the long-jump status banner 2 seconds after BringOnLongJumpStatusScreen armed
		// it. Clearing longJumpTimeout first makes the hide fire once.
		if(longJumpTimeout == 1){
			elapsedTimeBringOffLongJumpStatus += Time.deltaTime;
			if(elapsedTimeBringOffLongJumpStatus >= 2f){
				longJumpTimeout = 0;
				BringOffLongJumpStatusScreen();
			}
		}

		// BringOffFeet sets this phase. After a 2-second pause everything in the block runs in a
		// single frame.
		if(uiStatusOff == UI_BRING_OFF_FEET_START){
			elapsedTimeBringOffFeet += Time.deltaTime;
			if(elapsedTimeBringOffFeet > 2f){
					float slideOffTime = 0.25f;

					// Only one of the two panels was brought on by BringOnFeet. It is remembered
					// so the delayed callback deactivates the right one.
					GameObject distanceOrTimer=null;
					if(trackMeet1.gameData.eventId == GameData.EVT_LONG_JUMP || trackMeet1.gameData.eventId == GameData.EVT_LONG_JUMP_MP){
						LeanTween.move(distancePanelGO, timerPanelStartPosGOTransform.position, slideOffTime);
						distanceOrTimer = distancePanelGO;
					}else{
						LeanTween.move(timerPanelGO, timerPanelStartPosGOTransform.position, slideOffTime);
						distanceOrTimer = timerPanelGO;
					}
					LeanTween.move(coinPanelGO, coinPanelStartPosGOTransform.position, slideOffTime);
					LeanTween.move(footLeftGO, footLeftStartPosGOTransform.position, slideOffTime);
					LeanTween.move(footRightGO, footRightStartPosGOTransform.position, slideOffTime);
					// Deactivates the panels only after the 0.25-second slide-off, so the move is
					// seen before they vanish.
					LeanTween.delayedCall(slideOffTime, () => {
						distanceOrTimer.SetActive(false);
						coinPanelGO.SetActive(false);
					});

					print("==>Bring ON Next Button()");
					LeanTween.move(nextButtonGO, playNextEndPosGO.transform.position, slideOffTime);
					
					
					nextButtonGO.SetActive(true);
					
					// Argument 1 makes the following Update frames reveal the standings rather
					// than the lineup.
					StartBringOnNamePanels(1);
					
					print ("====>runnerCamera.depth = 1");
					// Returns to the game camera, undoing the runner camera switch made in
					// OnClickPlayButton for races.
					trackMeet1.camDirector.gameCamera.enabled = true;
					trackMeet1.runnerCamera.enabled = false;
					trackMeet1.runnerCamera.depth = 1;

					// Moves to 51 so this block cannot run again until BringOffFeet re-arms it.
					uiStatusOff++;
			}
		}

		// The last button has the longest tween (tweenTimeMoveInPlace plus (n-1)*tweenTime), so
		// its arrival means every button is done. Unity's Vector3 == allows a tiny difference, so
		// this holds once the tween lands.
		if(uiStatusOff == UI_BRING_OFF_SELECT_EVENT_IN_PROGRESS && selectEventBtnGO[selectEventBtnGO.Length-1].transform.position == selectEventBtnFinalPosGO[selectEventBtnGO.Length-1].transform.position){
			uiStatusOff++;
			
			// Dispatches on the 1-based selectedEvent. A value outside 1 to 6 only advances the
			// status.
			if(selectedEvent == 1){
				trackMeet1.Select100m();
			}else if(selectedEvent == 2){
				trackMeet1.Select200m();
			}else if(selectedEvent == 3){
				trackMeet1.Select400m();
			}else if(selectedEvent == 4){
				trackMeet1.Select110mHurdles();
			}else if(selectedEvent == 5){
				trackMeet1.SelectLongJump();
			}else if(selectedEvent == 6){
				trackMeet1.SelectLongJumpMP();
			}
		}

		// Marks the main-game exit as done once the last, slowest button reaches its final anchor.
		if(uiStatusOff == UI_BRING_OFF_MAIN_GAME_IN_PROGRESS && mainGameButtonsGO[mainGameButtonsGO.Length-1].transform.position == mainGameButtonsFinalPosGO[mainGameButtonsGO.Length-1].transform.position){
			uiStatusOff++;
		}

		// During the race this refreshes the timer and distance text every frame.
		if (trackMeet1.raceStatus == GameData.RACE_GO) {
				elapsedTimeGo += Time.deltaTime;
	
				// Both tests must hold, so the banners are cleared once 0.85 seconds have passed
				// since BringOnGo or BringOnFalseStart zeroed the timer. After that they are
				// re-parked on every frame of this state.
				if (elapsedTimeGo >= 0.75f && elapsedTimeGo >= 0.85f) {
					ReadySetGoPosOffscreen();
			}
			
			// The timer shows the eighth entry of aiRaceTime, truncated to whole seconds.
			int seconds = (int)trackMeet1.aiRaceTime [7];
			
			if (seconds < 60) {
				// This holds whole seconds below 60, so the first field is seconds, not minutes.
				// Example: 12.83 gives 12.
				int shownSeconds = (seconds % 60);
				
				// this is the point where we extract the _hundredth_ of a second
				// denoted by the decimal point, so if the fetched time is
				// 1.83, you'll obtain 83 as a result
				float fraction = (trackMeet1.aiRaceTime [7] * 100);
				
				fraction = (int)(fraction % 100);
				
				// output the result, the {} act as a recepticle for the object that is
				// being assigned; the first object is in the 0 position, the second is in
				// the 1 position, etc..
				timeData.text = String.Format ("{0:00}:{1:00}", shownSeconds, fraction);
			} else {
				// Times of 60 seconds or more freeze the display at 59:99 in red. For example,
				// 61.2 shows 59:99. BringOnFeet resets the colour to white.
				timeData.color = Color.red;
				timeData.text = String.Format ("{0:00}:{1:00}", 59, 99);
			}
			
			// Two decimals plus a metre sign, so 6.5 shows as "6.50m".
			distanceData.text = trackMeet1.currentJumpDist.ToString("F2") + "m";
		} 

		// For the listed gameState values only, waits for the clicked event button to finish its
		// pulse before starting the exit, so the click feedback plays out first.
		if(trackMeet1.gameState == 7 || trackMeet1.gameState == 1 || trackMeet1.gameState == 3 || trackMeet1.gameState == 6 || trackMeet1.gameState == 5 || trackMeet1.gameState == 8){
			// Requires selectedEvent of at least 1 whenever the flag is 1, which the click
			// handlers guarantee. Clearing hasPulsed and the flag makes this fire once per click.
			if(checkButtonPulseCompleted == 1 && selectEventBtnGO[selectedEvent-1].GetComponent<UguiActions>().hasPulsed){
				selectEventBtnGO[selectedEvent-1].GetComponent<UguiActions>().hasPulsed = false;
				checkButtonPulseCompleted = 0;
				
				StartBringOffSelectEvent();
				
			}
			
		}

	}



	/// <summary>
	/// Snaps the speed-lock and both status banners back to their start anchors and disarms the
	/// auto-hide timer.
	/// </summary>
	public void ResetLongJumpStatus(){
		print("==>ResetLongJumpStatus");

		speedLockGO.transform.position = speedLockStartPosGO.transform.position;
		longJumpStatusGO[0].transform.position = longJumpStatusStartPosGO.transform.position;
		longJumpStatusGO[1].transform.position = longJumpStatusStartPosGO.transform.position;
		longJumpTimeout = 0;
		elapsedTimeBringOffLongJumpStatus = 0f;
	}

	/// <summary>
	/// Snapping to the start first means that a repeat call replays the slide from the same spot.
	/// </summary>
	public void BringOnSpeedLockScreen(){
		speedLockGO.transform.position = speedLockStartPosGO.transform.position;
		LeanTween.move(speedLockGO, speedLockEndPosGO.transform.position, 0.25f);
		speedLockGO.SetActive(true);
	}

	/// <summary>
	/// Deactivates after the same 0.25 seconds the slide takes.
	/// </summary>
	public void BringOffSpeedLockScreen(){
		LeanTween.move(speedLockGO, speedLockFinalPosGO.transform.position, 0.25f);
		LeanTween.delayedCall(0.25f, () => {
			speedLockGO.SetActive(false);
		});
	}

	/// <summary>
	/// status must be a valid index into longJumpStatusGO. Both banners are parked first so only
	/// the chosen one slides in, and the 2-second auto-hide in Update is armed.
	/// </summary>
	public void BringOnLongJumpStatusScreen(int status){
		print("==>BringOnLongJumpStatusScreen status[" + status + "]");
		longJumpStatus = status;
		longJumpStatusGO[0].transform.position = longJumpStatusStartPosGO.transform.position;
		longJumpStatusGO[1].transform.position = longJumpStatusStartPosGO.transform.position;
		LeanTween.move(longJumpStatusGO[status], longJumpStatusEndPosGO.transform.position, 0.25f);
		longJumpStatusGO[status].SetActive(true);
		longJumpTimeout = 1;
		elapsedTimeBringOffLongJumpStatus = 0f;
	}

	/// <summary>
	/// The delayed callback reads longJumpStatus when it fires. If another banner is shown within
	/// 0.25 seconds, the callback deactivates that newer one.
	/// </summary>
	public void BringOffLongJumpStatusScreen(){
		print("==>BringOffLongJumpStatusScreen");
		LeanTween.move(longJumpStatusGO[longJumpStatus], longJumpStatusFinalPosGO.transform.position, 0.25f);
		LeanTween.delayedCall(0.25f, () => {
			longJumpStatusGO[longJumpStatus].SetActive(false);
		});
	}

	/// <summary>
	/// Parks and deactivates every banner, including the false-start one.
	/// </summary>
	public void ReadySetGoPosOffscreen(){
		for(int i = 0; i < readSetGoGO.Length; i++){
			readSetGoGO[i].transform.position = readSetGoStartPosGO.transform.position;
			readSetGoGO[i].SetActive(false);
		}
	}

	/// <summary>
	/// The ready banner tweens from wherever it sits, normally the start anchor set by
	/// ReadySetGoPosOffscreen.
	/// </summary>
	public void BringOnReady(){
		LeanTween.move(readSetGoGO[0], readSetGoEndPosGO.transform.position, 0.25f);
		readSetGoGO[0].SetActive(true);
	}

	/// <summary>
	/// Snaps the previous banner away instantly so only one banner is on screen.
	/// </summary>
	public void BringOnSet(){
		readSetGoGO[0].transform.position = readSetGoStartPosGO.transform.position;
		LeanTween.move(readSetGoGO[1], readSetGoEndPosGO.transform.position, 0.25f);
		readSetGoGO[1].SetActive(true);
	}

	public void BringOnGo(){
		readSetGoGO[1].transform.position = readSetGoStartPosGO.transform.position;
		LeanTween.move(readSetGoGO[2], readSetGoEndPosGO.transform.position, 0.25f);
		readSetGoGO[2].SetActive(true);

		// Zeroing this starts the 0.85-second countdown in Update that clears the banners.
		elapsedTimeGo = 0;
		//Tutorial helper unloading lockout item
		if(tutorialHelper != null)
		{
			tutorialHelper.BeginTutorialSequence();
		}
	}

	public void FalseStartOffscreen(){
		// Cancels any running tween first, because a move still in flight would otherwise drag the
		// banner back on screen.
		LeanTween.cancel(readSetGoGO[3]);	
		readSetGoGO[3].transform.position = readSetGoStartPosGO.transform.position;
		readSetGoGO[3].SetActive(false);
	}

	public void BringOnFalseStart(){
		// Removes the set banner in place of go, and restarts the same clear-down timer used by
		// BringOnGo.
		readSetGoGO[1].transform.position = readSetGoStartPosGO.transform.position;
		LeanTween.move(readSetGoGO[3], readSetGoEndPosGO.transform.position, 0.25f);
		readSetGoGO[3].SetActive(true);
		
		elapsedTimeGo = 0;
	}

	/// <summary>
	/// Snaps buttons and displays to their start anchors. Each ...StartPosGO array must be at least
	/// as long as the array it positions.
	/// </summary>
	public void SelectEventOffScreen(){
		for(int i = 0; i<selectEventBtnGO.Length; i++){
			selectEventBtnGO[i].transform.position = selectEventBtnStartPosGO[i].transform.position;
		}

		for(int i = 0; i<selectEventDisplayGO.Length; i++){
			selectEventDisplayGO[i].transform.position = selectEventDisplayStartPosGO[i].transform.position;
		}

	}

	/// <summary>
	/// Parks everything before setting the phase, so the tweens that Update starts on the next
	/// frame begin offscreen.
	/// </summary>
	public void StartBringOnSelectEvent(){
		print ("==>StartBringOnSelectEvent()");
		SelectEventOffScreen();
		uiStatusOn = UI_BRING_ON_SELECT_EVENT_START;
	}

	/// <summary>
	/// The uiStatusOn++ moves the status off 40 at once, so the tweens are issued a single time per
	/// request.
	/// </summary>
	public void BringOnSelectEvent(){
		if(uiStatusOn == UI_BRING_ON_SELECT_EVENT_START){
			print ("==>BringOnSelectEvent()");
			uiStatusOn++;

			if(tutorialHelper != null)
			{
				tutorialHelper.BeginTutorialSequence();
			}

			for(int i = 0; i<selectEventBtnGO.Length; i++){
				// Item i takes tweenTimeMoveInPlace + i*tweenTime, so later buttons arrive later
				// and the buttons appear to cascade in.
				LeanTween.move(selectEventBtnGO[i], selectEventBtnEndPosGO[i].transform.position, tweenTimeMoveInPlace + (i*tweenTime));
				selectEventBtnGO[i].SetActive(true);
			}

			for(int i = 0; i<selectEventDisplayGO.Length; i++){
				LeanTween.move(selectEventDisplayGO[i], selectEventDisplayEndPosGO[i].transform.position, tweenTimeMoveInPlace + (i*tweenTime));
				selectEventDisplayGO[i].SetActive(true);
			}

		}
	}
	
	public void StartBringOffSelectEvent(){
		print ("==>StartBringOffSelectEvent()");
		uiStatusOff = UI_BRING_OFF_SELECT_EVENT_START;
	}

	/// <summary>
	/// Buttons leave toward their final anchors, while the display items return to their start
	/// anchors.
	/// </summary>
	public void BringOffSelectEvent(){
		if(uiStatusOff == UI_BRING_OFF_SELECT_EVENT_START){
			print("==>BringOffSelectEvent()");
			uiStatusOff = UI_BRING_OFF_SELECT_EVENT_IN_PROGRESS;
			for (int i = 0; i<selectEventBtnGO.Length; i++) {
				// A for loop shares one i across iterations. Without this copy, every callback
				// would see i's final value and index past the array.
				int currentIndex = i;
				float time = tweenTimeMoveInPlace + (i*tweenTime);
				LeanTween.move(selectEventBtnGO[i], selectEventBtnFinalPosGO[i].transform.position, time);
				LeanTween.delayedCall(time, () => {
					selectEventBtnGO[currentIndex].SetActive(false);
				});
			}
			
			for(int i = 0; i<selectEventDisplayGO.Length; i++){
				int currentIndex = i;
				float time = tweenTimeMoveInPlace + (i*tweenTime);
				LeanTween.move(selectEventDisplayGO[i], selectEventDisplayStartPosGO[i].transform.position, time);
				LeanTween.delayedCall(time, () => {
					selectEventDisplayGO[currentIndex].SetActive(false);
				});
			}
			
		}
	}

	/// <summary>
	/// num is a 0-based button index. The title copies that button's sprite and first label.
	/// </summary>
	public void SetEventTitle(int num){
		eventTitleSingleGO.GetComponent<Image>().sprite = selectEventBtnGO[num].GetComponent<Image>().sprite;
		eventTitleSingleGO.GetComponent<UguiActions>().textStrings[0].text = selectEventBtnGO[num].GetComponent<UguiActions>().textStrings[0].text;
	}

	/// <summary>
	/// Tweens are cancelled before snapping so a running move cannot undo the reset. The panels are
	/// hidden through the canvas groups rather than by deactivation.
	/// </summary>
	private void NamePanelsPosOffscreen(){
		print ("==>NamePanelsPosOffscreen()");
		playButtonGO.transform.position = playNextStartPosGO.transform.position;
		nextButtonGO.transform.position = playNextStartPosGO.transform.position;
		replayButtonGO.transform.position = replayStartPosGO.transform.position;
		for(int i = 0; i < namePanelsGO.Length; i++){
			LeanTween.cancel(namePanelsGO[i]);
			namePanelsGO[i].transform.position = namePanelsStartPosGO[i].transform.position;
			namePanelsGO[i].GetComponent<BlindScaleProfile>().ScaleDown();

			LeanTween.cancel(rankingsGO[i]);
			rankingsGO[i].transform.position = rankingsStartPosGO[i].transform.position;
			rankingsGO[i].GetComponent<BlindScaleProfile>().ScaleDown();
		}

		ToggleCanvasGroup(namePanelsCanvasGroup, false);
		ToggleCanvasGroup(rankingsCanvasGroup, false);
		
		for(int i = 0; i < mainGameButtonsGO.Length; i++){
			mainGameButtonsGO[i].transform.position = mainGameButtonsStartPosGO[i].transform.position;
		}

		// Index 0 is the title's parked spot, from which BringOnNamePanels slides it to index 1.
		eventTitleSingleGO.transform.position = eventTitleSinglePosGO[0].transform.position;

	}

	/// <summary>
	/// placingsOn == 1 queues the results standings (81). Any other value queues the pre-race
	/// lineup (1). Either way, the Update-driven sequence starts from the assignment at the end.
	/// </summary>
	public void StartBringOnNamePanels(int placingsOn){
		print ("==>StartBringOnNamePanels()");
		if(tutorialHelper != null)
			tutorialHelper.BeginTutorialSequence();


		if(placingsOn == 1){
			print("=>SORT OUT PLACINGS!!!");
			uiStatusOnTarget = UI_BRING_ON_PLAYER_STANDINGS_START;
			sfxTrackMusic.FadeUpMusic();
			sfxTrackMusic.FadeDownCrowd();
			if(trackMeet1.gameData.eventId == GameData.EVT_LONG_JUMP || trackMeet1.gameData.eventId == GameData.EVT_LONG_JUMP_MP){
				trackMeet1.GetMedalLanes();
				// medalLane holds 1-based lane numbers, so subtracting 1 gives the panel index. If
				// medalLane[0] is 4, namePanelsGO[3] becomes the first standings panel.
				standingsPanelsGO[0] = namePanelsGO[trackMeet1.medalLane[0]-1];
				standingsPanelsGO[1] = namePanelsGO[trackMeet1.medalLane[1]-1];
				standingsPanelsGO[2] = namePanelsGO[trackMeet1.medalLane[2]-1];
				standingsPanelsGO[3] = namePanelsGO[trackMeet1.medalLane[3]-1];
				standingsPanelsGO[4] = namePanelsGO[trackMeet1.medalLane[4]-1];
				standingsPanelsGO[5] = namePanelsGO[trackMeet1.medalLane[5]-1];
				standingsPanelsGO[6] = namePanelsGO[trackMeet1.medalLane[6]-1];
				standingsPanelsGO[7] = namePanelsGO[trackMeet1.medalLane[7]-1];
				
				
				// The long-jump results title is picked by jump count. For example, numberOfJumps
				// of 2 selects eventTitleResultsGO[2].
				eventTitleResultGO = eventTitleResultsGO[trackMeet1.numberOfJumps];
				eventTitleResultGO.transform.position = eventTitleResultsPosGO[0].transform.position;

			}else{
				
				standingsPanelsGO[0] = namePanelsGO[trackMeet1.medalLane[0]-1];
				standingsPanelsGO[1] = namePanelsGO[trackMeet1.medalLane[1]-1];
				standingsPanelsGO[2] = namePanelsGO[trackMeet1.medalLane[2]-1];
				standingsPanelsGO[3] = namePanelsGO[trackMeet1.medalLane[3]-1];
				standingsPanelsGO[4] = namePanelsGO[trackMeet1.medalLane[4]-1];
				standingsPanelsGO[5] = namePanelsGO[trackMeet1.medalLane[5]-1];
				standingsPanelsGO[6] = namePanelsGO[trackMeet1.medalLane[6]-1];
				standingsPanelsGO[7] = namePanelsGO[trackMeet1.medalLane[7]-1];

				eventTitleResultGO = eventTitleResultsGO[0];
				eventTitleResultGO.transform.position = eventTitleResultsPosGO[0].transform.position;
			}
			
		}else{
			if(trackMeet1.gameData.eventId != GameData.EVT_LONG_JUMP && trackMeet1.gameData.eventId != GameData.EVT_LONG_JUMP_MP){
				 print ("=>SHOW LANE LINE UP for Races, blank.");
				
				// Races reveal the panels in lane order with blank times until SetRaceTimes fills
				// them.
				raceTimeData[0].text = "- - : - -";
				raceTimeData[1].text = "- - : - -";
				raceTimeData[2].text = "- - : - -";
				raceTimeData[3].text = "- - : - -";
				raceTimeData[4].text = "- - : - -";
				raceTimeData[5].text = "- - : - -";
				raceTimeData[6].text = "- - : - -";
				raceTimeData[7].text = "- - : - -";
				
			}else{
				 print ("=>SHOW LANE LINE UP for Long Jump, set jump amounts");
				
				// The long-jump lineup is ordered by the current standings, so GetMedalLanes must
				// refresh medalLane before it is read.
				trackMeet1.GetMedalLanes();
				standingsPanelsGO[0] = namePanelsGO[trackMeet1.medalLane[0]-1];
				standingsPanelsGO[1] = namePanelsGO[trackMeet1.medalLane[1]-1];
				standingsPanelsGO[2] = namePanelsGO[trackMeet1.medalLane[2]-1];
				standingsPanelsGO[3] = namePanelsGO[trackMeet1.medalLane[3]-1];
				standingsPanelsGO[4] = namePanelsGO[trackMeet1.medalLane[4]-1];
				standingsPanelsGO[5] = namePanelsGO[trackMeet1.medalLane[5]-1];
				standingsPanelsGO[6] = namePanelsGO[trackMeet1.medalLane[6]-1];
				standingsPanelsGO[7] = namePanelsGO[trackMeet1.medalLane[7]-1];
				
			}
			
			uiStatusOnTarget = UI_BRING_ON_PLAYER_LINEUP_START;
		}
		uiStatusOn = uiStatusOnTarget;
	}

	/// <summary>
	/// Reveals one panel per step. After elapsedTimeStartMax, panel 0 shows and the status becomes
	/// 2. Each later tweenTime shows the next panel. When currentEndPos passes the last anchor,
	/// only the target moves on, to 11, which stops the stepping branch and hands over to the final
	/// branch.
	/// </summary>
	private void BringOnNamePanels(){
		if(uiStatusOn == UI_BRING_ON_PLAYER_LINEUP_START){
			if(trackMeet1.gameData.eventId == GameData.EVT_LONG_JUMP || trackMeet1.gameData.eventId == GameData.EVT_LONG_JUMP_MP){
				targetPanelsGO = standingsPanelsGO;
			}else{
				targetPanelsGO = namePanelsGO;
			}
			elapsedTimeStart += Time.deltaTime;
			
			if(elapsedTimeStart >= elapsedTimeStartMax){
				LeanTween.move(eventTitleSingleGO, eventTitleSinglePosGO[1].transform.position, tweenTime*4);
				eventTitleSingleGO.SetActive(true);
				
				LeanTween.move(playButtonGO, playNextEndPosGO.transform.position, 0.25f);
				
				playButtonGO.SetActive(true);
				
				uiStatusOnTarget = UI_BRING_ON_PLAYER_LINEUP_START+1;
				uiStatusOn = uiStatusOnTarget;
				elapsedTimeStart = 0;
				currentEndPos = 0;
				ToggleCanvasGroup(namePanelsCanvasGroup, true);

				// Only x and y come from the anchor. The panel keeps its own z.
				targetPanelsGO[currentEndPos].transform.position = new Vector3(namePanelsEndPosGO[currentEndPos].transform.position.x, namePanelsEndPosGO[currentEndPos].transform.position.y, targetPanelsGO[currentEndPos].transform.position.z);
				targetPanelsGO[currentEndPos].GetComponent<BlindScaleProfile>().ScaleUp();
			}
		}else if(uiStatusOn == uiStatusOnTarget && uiStatusOn>UI_BRING_ON_PLAYER_LINEUP_START && uiStatusOn<UI_BRING_ON_PLAYER_LINEUP_COMPLETE){
			if(trackMeet1.gameData.eventId == GameData.EVT_LONG_JUMP || trackMeet1.gameData.eventId == GameData.EVT_LONG_JUMP_MP){
				targetPanelsGO = standingsPanelsGO;
			}else{
				targetPanelsGO = namePanelsGO;
			}
			elapsedTimeStart += Time.deltaTime;
			
			if(elapsedTimeStart >= tweenTime){
				uiStatusOnTarget++;
				uiStatusOn = uiStatusOnTarget;
				elapsedTimeStart = 0;
				currentEndPos++;
				
				if(currentEndPos<namePanelsEndPosGO.Length){
					targetPanelsGO[currentEndPos].transform.position = new Vector3(namePanelsEndPosGO[currentEndPos].transform.position.x,namePanelsEndPosGO[currentEndPos].transform.position.y,targetPanelsGO[currentEndPos].transform.position.z);
					targetPanelsGO[currentEndPos].GetComponent<BlindScaleProfile>().ScaleUp();
				}else{
					uiStatusOnTarget++;
					print ("==>FINISHED BLINDS, uiStatusOnTarget = " + uiStatusOnTarget);
					elapsedTimeStart = 0;
					
				}
			}
		}else if(uiStatusOnTarget == UI_BRING_ON_PLAYER_LINEUP_COMPLETE){
			elapsedTimeStart += Time.deltaTime;
			
			if(elapsedTimeStart >= elapsedTimeStartMax){
				uiStatusOnTarget++;
				elapsedTimeStart = 0;
			}
		}
	}

	public void StartBringOffNamePanels(){
		print ("==>StartBringOffNamePanels()");
		uiStatusOffTarget = UI_BRING_OFF_PLAYER_LINEUP_START;
		uiStatusOff = uiStatusOffTarget;
	}

	/// <summary>
	/// Mirrors BringOnNamePanels with ScaleDown. After the first step, uiStatusOff reuses the low
	/// lineup numbers 2 and up. The stepping branch tests uiStatusOn, which a completed lineup
	/// leaves at 10.
	/// </summary>
	private void BringOffNamePanels(){
		
		if(uiStatusOff == UI_BRING_OFF_PLAYER_LINEUP_START){
			if(trackMeet1.gameData.eventId == GameData.EVT_LONG_JUMP || trackMeet1.gameData.eventId == GameData.EVT_LONG_JUMP_MP){
				targetPanelsGO = standingsPanelsGO;
			}else{
				targetPanelsGO = namePanelsGO;
			}
			elapsedTimeStart += Time.deltaTime;
			
			if(elapsedTimeStart >= elapsedTimeStartMax){
				float time = tweenTime*4;
				LeanTween.move(eventTitleSingleGO, eventTitleSinglePosGO[2].transform.position, time);
				LeanTween.move(playButtonGO, playNextStartPosGO.transform.position, 0.25f);

				// The title and the play button are deactivated only after the longer title slide
				// (tweenTime*4) finishes.
				LeanTween.delayedCall(time, () => {
					eventTitleSingleGO.SetActive(false);
					playButtonGO.SetActive(false);
				});
				
				uiStatusOffTarget = UI_BRING_ON_PLAYER_LINEUP_START+1;
				uiStatusOff = uiStatusOffTarget;
				elapsedTimeStart = 0;
				currentEndPos=0;

				targetPanelsGO[currentEndPos].transform.position = new Vector3(namePanelsEndPosGO[currentEndPos].transform.position.x, namePanelsEndPosGO[currentEndPos].transform.position.y, targetPanelsGO[currentEndPos].transform.position.z);
				targetPanelsGO[currentEndPos].GetComponent<BlindScaleProfile>().ScaleDown();
			}
		}else if(uiStatusOff == uiStatusOffTarget && uiStatusOn>UI_BRING_ON_PLAYER_LINEUP_START && uiStatusOn<=UI_BRING_ON_PLAYER_LINEUP_COMPLETE){
			if(trackMeet1.gameData.eventId == GameData.EVT_LONG_JUMP || trackMeet1.gameData.eventId == GameData.EVT_LONG_JUMP_MP){
				targetPanelsGO = standingsPanelsGO;
			}else{
				targetPanelsGO = namePanelsGO;
			}
			elapsedTimeStart += Time.deltaTime;
			
			if(elapsedTimeStart >= tweenTime){
				uiStatusOffTarget++;
				uiStatusOff = uiStatusOffTarget;
				elapsedTimeStart = 0;
				currentEndPos++;
				
				if(currentEndPos<namePanelsEndPosGO.Length){
					targetPanelsGO[currentEndPos].transform.position = new Vector3(namePanelsEndPosGO[currentEndPos].transform.position.x, namePanelsEndPosGO[currentEndPos].transform.position.y, targetPanelsGO[currentEndPos].transform.position.z);
					targetPanelsGO[currentEndPos].GetComponent<BlindScaleProfile>().ScaleDown();
				}else{
					uiStatusOffTarget++;
					print ("==>FINISHED BLINDS, uiStatusOffTarget = " + uiStatusOffTarget);
					elapsedTimeStart = 0;
					// After the last panel, everything is parked and hidden again, ready for the
					// next reveal.
					NamePanelsPosOffscreen();
				}
			}
		}
	}

	/// <summary>
	/// aiJumpDist entries 0 to 2 go to slots 0 to 2, entries 3 to 6 to slots 4 to 7, and entry 7 to
	/// slot 3. Each is shown with two decimals and "m".
	/// </summary>
	public void SetDistances(){
		raceTimeData[0].text = trackMeet1.aiJumpDist[0].ToString("F2") + "m";
		raceTimeData[1].text = trackMeet1.aiJumpDist[1].ToString("F2") + "m";
		raceTimeData[2].text = trackMeet1.aiJumpDist[2].ToString("F2") + "m";
		raceTimeData[4].text = trackMeet1.aiJumpDist[3].ToString("F2") + "m";
		raceTimeData[5].text = trackMeet1.aiJumpDist[4].ToString("F2") + "m";
		raceTimeData[6].text = trackMeet1.aiJumpDist[5].ToString("F2") + "m";
		raceTimeData[7].text = trackMeet1.aiJumpDist[6].ToString("F2") + "m";
		raceTimeData[3].text = trackMeet1.aiJumpDist[7].ToString("F2") + "m";
	}

	/// <summary>
	/// Uses the same slot order as SetDistances. Slot 3 copies the live timer text, which Update
	/// builds from aiRaceTime[7], so it must be called after the timer's last update.
	/// </summary>
	public void SetRaceTimes(){
		raceTimeData[0].text = ConvertToRaceTimeFormat(trackMeet1.aiRaceTime[0]);
		raceTimeData[1].text = ConvertToRaceTimeFormat(trackMeet1.aiRaceTime[1]);
		raceTimeData[2].text = ConvertToRaceTimeFormat(trackMeet1.aiRaceTime[2]);
		raceTimeData[4].text = ConvertToRaceTimeFormat(trackMeet1.aiRaceTime[3]);
		raceTimeData[5].text = ConvertToRaceTimeFormat(trackMeet1.aiRaceTime[4]);
		raceTimeData[6].text = ConvertToRaceTimeFormat(trackMeet1.aiRaceTime[5]);
		raceTimeData[7].text = ConvertToRaceTimeFormat(trackMeet1.aiRaceTime[6]);
		raceTimeData[3].text = timeData.text;

	}

	public void StartBringOffStandingsPanels(){
		print ("==>StartBringOffStandingsPanels()");
		uiStatusOffTarget = UI_BRING_OFF_PLAYER_STANDINGS_START;
		uiStatusOff = uiStatusOffTarget;
	}

	/// <summary>
	/// After the pause, everything runs in one frame. Each panel and its ranking are snapped to
	/// their end anchors and scaled up by delayed calls spaced tweenTime apart. With eight panels
	/// the status goes 82 through 90, and the target ends at 91.
	/// </summary>
	public void BringOnStandingsPanels(){
		
		if(uiStatusOn == UI_BRING_ON_PLAYER_STANDINGS_START){
			elapsedTimeStart += Time.deltaTime;
			
			if(elapsedTimeStart >= elapsedTimeStartMax){
				LeanTween.move(eventTitleResultGO, eventTitleResultsPosGO[1].transform.position, tweenTime*4);
				eventTitleResultGO.SetActive(true);
				
				LeanTween.move(eventTitleSingleGO, eventTitleSinglePosGO[1].transform.position, tweenTime*4);
				eventTitleSingleGO.SetActive(true);

				LeanTween.move(nextButtonGO, playNextEndPosGO.transform.position, 0.25f);
				nextButtonGO.SetActive(true);
				
				if(trackMeet1.aiCoach!=null){trackMeet1.aiCoach.SetActive(true);}
				
				// The replay button is brought on only for races.
				if(trackMeet1.gameData.eventId != GameData.EVT_LONG_JUMP && trackMeet1.gameData.eventId != GameData.EVT_LONG_JUMP_MP){
					LeanTween.move(replayButtonGO, replayEndPosGO.transform.position, 0.25f);
				}

				uiStatusOnTarget = UI_BRING_ON_PLAYER_STANDINGS_START+1;
				uiStatusOn = uiStatusOnTarget;
				elapsedTimeStart = 0;
				ToggleCanvasGroup(namePanelsCanvasGroup, true);
				ToggleCanvasGroup(rankingsCanvasGroup, true);
				for(int i = 0; i<standingsPanelsGO.Length; i++){
					uiStatusOnTarget++;
					uiStatusOn = uiStatusOnTarget;

					LeanTween.cancel(standingsPanelsGO[i]);
					standingsPanelsGO[i].transform.position = namePanelsEndPosGO[i].transform.position;

					LeanTween.cancel(rankingsGO[i]);
					rankingsGO[i].transform.position = rankingsEndPosGO[i].transform.position;

					int lambdaIndex = i;
					LeanTween.delayedCall(tweenTime * i, () => {
						standingsPanelsGO[lambdaIndex].GetComponent<BlindScaleProfile>().ScaleUp();
						rankingsGO[lambdaIndex].GetComponent<BlindScaleProfile>().ScaleUp();
					});
				}

				uiStatusOnTarget++;
			}
		} 
	}

	/// <summary>
	/// Mirror of BringOnStandingsPanels. With tweenTime 0.1, the titles slide out over 0.4 seconds,
	/// the last panel scales down at 0.7 seconds, and the titles and canvas groups are hidden at
	/// 0.8 seconds (time*2).
	/// </summary>
	private void BringOffStandingsPanels(){
		if(uiStatusOff == UI_BRING_OFF_PLAYER_STANDINGS_START){
			elapsedTimeStart += Time.deltaTime;
			
			if(elapsedTimeStart >= elapsedTimeStartMax){
				float time = tweenTime*4;
				LeanTween.move(eventTitleResultGO, eventTitleResultsPosGO[2].transform.position, time);
				LeanTween.move(eventTitleSingleGO, eventTitleSinglePosGO[2].transform.position, time);

				LeanTween.delayedCall(time*2, () => {
					eventTitleResultGO.SetActive(false);
					eventTitleSingleGO.SetActive(false);
					
					ToggleCanvasGroup(namePanelsCanvasGroup, false);
					ToggleCanvasGroup(rankingsCanvasGroup, false);
				});
				
				// The off status reuses the standings-on numbering (82 upward), which no other
				// check in this class looks for.
				uiStatusOffTarget = UI_BRING_ON_PLAYER_STANDINGS_START+1;
				uiStatusOff = uiStatusOffTarget;

				for(int i = 0; i<standingsPanelsGO.Length; i++){
					uiStatusOffTarget++;
					uiStatusOff = uiStatusOffTarget;

					LeanTween.cancel(standingsPanelsGO[i]);
					standingsPanelsGO[i].transform.position = namePanelsEndPosGO[i].transform.position;

					LeanTween.cancel(rankingsGO[i]);
					rankingsGO[i].transform.position = rankingsEndPosGO[i].transform.position;

					int lambdaIndex = i;
					LeanTween.delayedCall(tweenTime * i, () => {
						standingsPanelsGO[lambdaIndex].GetComponent<BlindScaleProfile>().ScaleDown();
						rankingsGO[lambdaIndex].GetComponent<BlindScaleProfile>().ScaleDown();
					});
				}

				uiStatusOffTarget++;
				print ("1.==>BringOffStandingsPanels: uiStatusOffTarget = " + uiStatusOffTarget);

			}
		}
	}

	public void MainGameButtonsOffScreen(){
		for(int i = 0; i<mainGameButtonsGO.Length; i++){
			mainGameButtonsGO[i].transform.position = mainGameButtonsStartPosGO[i].transform.position;
		}
	}

	/// <summary>
	/// Parks the buttons first so the tween issued by BringOnMainGameButtons starts offscreen.
	/// </summary>
	public void StartBringOnMainGameButtons(){
		print("==>StartBringOnMainGameButtons()");
		MainGameButtonsOffScreen();
		uiStatusOn = UI_BRING_ON_MAIN_GAME_START;
	}

	public void BringOnMainGameButtons(){
		if(uiStatusOn == UI_BRING_ON_MAIN_GAME_START){
			print("==>BringOnMainGameButtons()");
			// Leaving 130 at once makes the tweens fire a single time.
			uiStatusOn++;

			for (int i = 0; i<mainGameButtonsGO.Length; i++) {
				mainGameButtonsGO[i].SetActive(true);
				LeanTween.move(mainGameButtonsGO[i], mainGameButtonsEndPosGO[i].transform.position, tweenTimeMoveInPlace + (i*tweenTime));
			}
			
		}
	}

	public void StartBringOffMainGameButtons(){
		print ("==>StartBringOffMainGameButtons()");
		uiStatusOff = UI_BRING_OFF_MAIN_GAME_START;
	}

	/// <summary>
	/// Each button is deactivated when its own tween ends. Every callback also hides aiCoach when
	/// it is set, so that runs once per button.
	/// </summary>
	private void BringOffMainGameButtons(){
		if(uiStatusOff == UI_BRING_OFF_MAIN_GAME_START){
			print("==>BringOffMainGameButtons()");
			uiStatusOff++;
			for (int i = 0; i<mainGameButtonsGO.Length; i++) {
				int lambdaIndex = i;
				float time = tweenTimeMoveInPlace + (i*tweenTime);
				LeanTween.move(mainGameButtonsGO[i], mainGameButtonsFinalPosGO[i].transform.position, time);
				LeanTween.delayedCall(time, () => {
					mainGameButtonsGO[lambdaIndex].SetActive(false);
					if(trackMeet1.aiCoach!=null){trackMeet1.aiCoach.SetActive(false);}
				});
			}
			
		}
	}

	/// <summary>
	/// The distance panel shares the timer's start anchor, and one of the two later takes the
	/// timer's end slot.
	/// </summary>
	public void FeetOffScreen(){
		distancePanelGOTransform.position = timerPanelStartPosGOTransform.position;
		timerPanelGOTransform.position = timerPanelStartPosGOTransform.position;
		coinPanelGOTransform.position = coinPanelStartPosGOTransform.position;
		footLeftGOTransform.position = footLeftStartPosGOTransform.position;
		footRightGOTransform.position = footRightStartPosGOTransform.position;
	}

	/// <summary>
	/// Foot presses pulse the matching foot graphic up, and releases pulse it down.
	/// </summary>
	public void LeftFootDown(){
		footLeftGOBlindScaleProfile.PulseUp();
	}

	public void LeftFootUp(){
		footLeftGOBlindScaleProfile.PulseDown();
	}

	public void RightFootDown(){
		footRightGOBlindScaleProfile.PulseUp();
	}
	
	public void RightFootUp(){
		footRightGOBlindScaleProfile.PulseDown();
	}

	/// <summary>
	/// The long jump shows the distance panel in the timer's slot and zeroes currentJumpDist. Races
	/// reset the timer text and undo the red colour set by an overflowing time.
	/// </summary>
	public void BringOnFeet(){
		float time = 0.25f;

		if(trackMeet1.gameData.eventId == GameData.EVT_LONG_JUMP || trackMeet1.gameData.eventId == GameData.EVT_LONG_JUMP_MP){
			distanceData.text = "0.00";
			trackMeet1.currentJumpDist = 0;
			LeanTween.move(distancePanelGO, timerPanelEndPosGO.transform.position, time);
			distancePanelGO.SetActive(true);
		}else{
			timeData.color = Color.white;
			timeData.text = "00:00";
			LeanTween.move(timerPanelGO, timerPanelEndPosGO.transform.position, time);
			timerPanelGO.SetActive(true);
		}

		LeanTween.move(coinPanelGO, coinPanelEndPosGO.transform.position, time);

		coinPanelGO.SetActive(true);
		LeanTween.move(footLeftGO, footLeftEndPosGO.transform.position, time);
		LeanTween.move(footRightGO, footRightEndPosGO.transform.position, time);
	}

	/// <summary>
	/// Only arms the delayed exit. Update performs it 2 seconds later.
	/// </summary>
	public void BringOffFeet(){
		uiStatusOff = UI_BRING_OFF_FEET_START;
		elapsedTimeBringOffFeet = 0;
	}
	
	public void BringOffReplayButton(){
		float time = 0.25f;
		print ("==>BringOffReplayButton()");
		LeanTween.move(replayDisplayGO, replayDisplayStartPosGO.transform.position, time);
		LeanTween.move(replayButtonGO, replayStartPosGO.transform.position, time);
		// Both objects are deactivated after the 0.25-second slide back to their start anchors.
		LeanTween.delayedCall(time, () => {
			replayDisplayGO.SetActive(false);
			replayButtonGO.SetActive(false);
		});

	}
	
	/// <summary>
	/// Acts only while the display is parked exactly at its start anchor, so clicks while it is
	/// shown or still moving do nothing.
	/// </summary>
	public void BringOnReplayDisplay(){
		if(replayDisplayGO.transform.position == replayDisplayStartPosGO.transform.position){
			LeanTween.move(replayDisplayGO, replayDisplayEndPosGO.transform.position, 0.25f);
			replayDisplayGO.SetActive(true);
		}

	}
	
	public void BringOffNextButton(){
		print ("==>BringOffNextButton()");
		LeanTween.move(nextButtonGO, playNextStartPosGO.transform.position, 0.25f);
		LeanTween.delayedCall(0.25f, () => {
			nextButtonGO.SetActive(false);
		});
	}
	/// <summary>
	/// sceneToLoad must be set before LeaveScene.
	/// </summary>
	public void OnClickPlayerProfileAvatar(){
		sFX.ButtonExit();
		trackMeet1.sceneToLoad = "Select Profile";
		trackMeet1.LeaveScene();
	}

	/// <summary>
	/// Click feedback, then hands the action to trackMeet1.NextButton.
	/// </summary>
	public void OnClickNextButton(){
		nextButtonGOUguiActions.Pulse(0f);
		
		//Play SFX
		sFX.ButtonClick();

		trackMeet1.NextButton();
		
	}
	
	/// <summary>
	/// Only click feedback is handled here.
	/// </summary>
	public void OnClickReplayButton(){
		replayButtonGOUguiActions.Pulse(0f);

		//Play SFX
		sFX.ButtonClick();
	}

	/// <summary>
	/// Hides the lineup, brings on the HUD, enters race mode and swaps music for crowd noise.
	/// </summary>
	public void OnClickPlayButton(){
		print ("=>OnClickPlayButton");
		playButtonGOUguiActions.Pulse(0f);
		
		//Play SFX
		sFX.ButtonClick();

		StartBringOffNamePanels();
		BringOnFeet();
		trackMeet1.SetGameState(GameData.GAME_RACE_MODE);

		sfxTrackMusic.FadeDownMusic();
		sfxTrackMusic.FadeUpCrowd();

		print ("=>trackMeet1.gameData.eventId = " + trackMeet1.gameData.eventId);
		// The long jump (5 and 6) keeps the game camera. The races switch to the runner camera
		// drawn on top. The bring-off-feet step in Update switches back.
		if(trackMeet1.gameData.eventId != GameData.EVT_LONG_JUMP && trackMeet1.gameData.eventId != GameData.EVT_LONG_JUMP_MP){
			print ("====>runnerCamera.depth = 6");
			trackMeet1.camDirector.gameCamera.enabled = false;
			trackMeet1.runnerCamera.enabled = true;
			trackMeet1.runnerCamera.depth = 6;
		}
	}

	/// <summary>
	/// Button index 0. The main-game buttons then leave through Update.
	/// </summary>
	public void OnClickRetryButton(){
		mainGameButtonsGO[0].GetComponent<UguiActions>().Pulse(0f);
		
		//Play SFX
		sFX.ButtonClick();

		trackMeet1.PlayAgain();
		StartBringOffMainGameButtons();
	}
	
	/// <summary>
	/// Button index 1, plus a pulse on the third select-event display item.
	/// </summary>
	public void OnClickSelectWorldButton(){
		mainGameButtonsGO[1].GetComponent<UguiActions>().Pulse(0f);
		selectEventDisplayGO[2].GetComponent<UguiActions>().Pulse(0f);
		
		//Play SFX
		sFX.ButtonExit();

		trackMeet1.SelectWorld();
		
	}
	
	/// <summary>
	/// Button index 2. As with retry, the main-game buttons are sent off afterwards.
	/// </summary>
	public void OnClickSelectEventButton(){
		mainGameButtonsGO[2].GetComponent<UguiActions>().Pulse(0f);
		
		//Play SFX
		sFX.ButtonClick();

		trackMeet1.SelectEvent();
		StartBringOffMainGameButtons();
	}
	
	/// <summary>
	/// Button index 3, handed straight to trackMeet1.
	/// </summary>
	public void OnClickSelectProfileButton(){
		mainGameButtonsGO[3].GetComponent<UguiActions>().Pulse(0f);
		
		//Play SFX
		sFX.ButtonExit();

		trackMeet1.SelectProfile();
		
	}

	/// <summary>
	/// Clicks are ignored while the select-event exit is running. The flag makes Update wait for
	/// this button's pulse before starting the exit.
	/// </summary>
	public void OnClick100MeterEvent(){
		if(uiStatusOff != UI_BRING_OFF_SELECT_EVENT_IN_PROGRESS){
			sFX.ButtonClick();
			
			checkButtonPulseCompleted = 1;
			
			selectedEvent = 1;
			selectEventBtnGO[selectedEvent-1].GetComponent<UguiActions>().Pulse(0f);
		}
	}
	
	public void OnClick200MeterEvent(){
		if(uiStatusOff != UI_BRING_OFF_SELECT_EVENT_IN_PROGRESS){
			sFX.ButtonClick();
			
			checkButtonPulseCompleted = 1;
			
			selectedEvent = 2;
			selectEventBtnGO[selectedEvent-1].GetComponent<UguiActions>().Pulse(0f);
		}
	}
	
	public void OnClick400MeterEvent(){
		if(uiStatusOff != UI_BRING_OFF_SELECT_EVENT_IN_PROGRESS){
			sFX.ButtonClick();
			
			checkButtonPulseCompleted = 1;
			
			selectedEvent = 3;
			selectEventBtnGO[selectedEvent-1].GetComponent<UguiActions>().Pulse(0f);
		}
	}
	
	public void OnClick110MeterHurdlesEvent(){
		if(uiStatusOff != UI_BRING_OFF_SELECT_EVENT_IN_PROGRESS){
			sFX.ButtonClick();
			
			checkButtonPulseCompleted = 1;
			
			selectedEvent = 4;
			selectEventBtnGO[selectedEvent-1].GetComponent<UguiActions>().Pulse(0f);
		}
	}
	
	public void OnClickLongJumpEvent(){
		if(uiStatusOff != UI_BRING_OFF_SELECT_EVENT_IN_PROGRESS){
			sFX.ButtonClick();

			checkButtonPulseCompleted = 1;
			
			selectedEvent = 5;
			selectEventBtnGO[selectedEvent-1].GetComponent<UguiActions>().Pulse(0f);
		}
	}

	/// <summary>
	/// Hides by alpha and raycast blocking only. The objects stay active, so tweens and scale
	/// effects keep running.
	/// </summary>
	private void ToggleCanvasGroup(CanvasGroup argCanvasGroup, bool toggleOn){
		argCanvasGroup.alpha = toggleOn ? OPAQUE_VALUE : TRANSPARENT_VALUE;
		argCanvasGroup.blocksRaycasts = toggleOn ? true : false;
	}

	/// <summary>
	/// Fills labels from the LanguageText tables by fixed indexes. Results titles 1 to 3 take
	/// trackAndFieldText entries 0 to 2. Tutorial buttons are filled only when a helper is present.
	/// </summary>
	public void LocalizeText(LanguageText argLanguage){
		selectEventDisplayGO[0].GetComponent<Text>().text = argLanguage.gameButtonMsgText[LanguageText.SELECT_EVENT];   // Tutorial
		selectEventBtnGO[0].GetComponent<UguiActions>().textStrings[0].text = argLanguage.gameButtonMsgText[LanguageText.SPRINT_110M];
		selectEventBtnGO[1].GetComponent<UguiActions>().textStrings[0].text = argLanguage.gameButtonMsgText[LanguageText.SPRINT_200M];
		selectEventBtnGO[2].GetComponent<UguiActions>().textStrings[0].text = argLanguage.gameButtonMsgText[LanguageText.SPRINT_400M];
		selectEventBtnGO[3].GetComponent<UguiActions>().textStrings[0].text = argLanguage.gameButtonMsgText[LanguageText.HURDLES_110M];
		selectEventBtnGO[4].GetComponent<UguiActions>().textStrings[0].text = argLanguage.gameButtonMsgText[LanguageText.LONG_JUMP];

		eventTitleResultsGO[0].GetComponent<Text>().text = argLanguage.gameButtonMsgText[LanguageText.RESULTS];
		eventTitleResultsGO[1].GetComponent<Text>().text = argLanguage.trackAndFieldText[0];
		eventTitleResultsGO[2].GetComponent<Text>().text = argLanguage.trackAndFieldText[1];
		eventTitleResultsGO[3].GetComponent<Text>().text = argLanguage.trackAndFieldText[2];

		nextButtonGOUguiActions.textStrings[0].text = argLanguage.gameButtonMsgText[LanguageText.NEXT];
		playButtonGOUguiActions.textStrings[0].text = argLanguage.gameButtonMsgText[LanguageText.PLAY];
		replayButtonGOUguiActions.textStrings[0].text = argLanguage.gameButtonMsgText[LanguageText.INSTANT_REPLAY];

		mainGameButtonsGO[0].GetComponent<UguiActions>().textStrings[0].text = argLanguage.gameButtonMsgText[LanguageText.RETRY];
		mainGameButtonsGO[1].GetComponent<UguiActions>().textStrings[0].text = argLanguage.gameButtonMsgText[LanguageText.WORLD];
		mainGameButtonsGO[2].GetComponent<UguiActions>().textStrings[0].text = argLanguage.gameButtonMsgText[LanguageText.EVENT];
		mainGameButtonsGO[3].GetComponent<UguiActions>().textStrings[0].text = argLanguage.gameButtonMsgText[LanguageText.PROFILE];

		if(tutorialHelper != null)
		{
			tutorialHelper.buttonNext.GetComponent<UguiActions>().textStrings[0].text = argLanguage.gameButtonMsgText[LanguageText.NEXT];
			tutorialHelper.buttonPlay.GetComponent<UguiActions>().textStrings[0].text = argLanguage.gameButtonMsgText[LanguageText.PLAY];
			tutorialHelper.buttonSelectWorld.GetComponent<UguiActions>().textStrings[0].text = argLanguage.gameButtonMsgText[LanguageText.WORLD];
			tutorialHelper.buttonRetry.GetComponent<UguiActions>().textStrings[0].text = argLanguage.gameButtonMsgText[LanguageText.RETRY];
			tutorialHelper.buttonEvents.GetComponent<UguiActions>().textStrings[0].text = argLanguage.gameButtonMsgText[LanguageText.EVENT];
			tutorialHelper.button100Meter.GetComponent<UguiActions>().textStrings[0].text = argLanguage.gameButtonMsgText[LanguageText.SPRINT_110M];
			tutorialHelper.button200Meter.GetComponent<UguiActions>().textStrings[0].text = argLanguage.gameButtonMsgText[LanguageText.SPRINT_200M];
			tutorialHelper.buttonHurdles.GetComponent<UguiActions>().textStrings[0].text = argLanguage.gameButtonMsgText[LanguageText.HURDLES_110M];
		}
	}

	/// <summary>
	/// Keeps only seconds modulo 60 and truncated hundredths, so 75.5 becomes "15:50" with the
	/// whole minute dropped.
	/// </summary>
	string ConvertToRaceTimeFormat(float time)
	{
		int seconds = (int)time;
		
		int wrappedSeconds = (seconds % 60);
		
		// this is the point where we extract the _hundredth_ of a second
		// denoted by the decimal point, so if the fetched time is
		// 1.83, you'll obtain 83 as a result
		float fraction = (time * 100);
		
		fraction = (int)(fraction % 100);
		
		// output the result, the {} act as a recepticle for the object that is
		// being assigned; the first object is in the 0 position, the second is in
		// the 1 position, etc..
		return String.Format("{0:00}:{1:00}", wrappedSeconds, fraction);
	}

	/// <summary>
	/// Deactivates every hurdle, then enables index 1 for the first hurdle tutorial stage and
	/// indexes 1 and 3 for the second. In any other state all hurdles stay off.
	/// </summary>
	public void SetUpTutorialHurdles()
	{
		for (int i = 0; i < trackMeet1.hurdleGO.Length; i++) {
			trackMeet1.hurdleGO[i].SetActive(false);
		}

		if(tutorialHelper.currentTutorialState == GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES.INTRO_TO_HURDLES_1 
		   || tutorialHelper.currentTutorialState == GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES.RACE_HURDLES_1 
		   || tutorialHelper.currentTutorialState == GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES.DURING_HURDLES_1)
		{
			trackMeet1.hurdleGO[1].SetActive(true);
		}
		else if(tutorialHelper.currentTutorialState == GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES.INTRO_TO_HURDLES_2 
		        || tutorialHelper.currentTutorialState == GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES.RACE_HURDLES_2 
		        || tutorialHelper.currentTutorialState == GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES.DURING_HURDLES_2)
		{
			trackMeet1.hurdleGO[1].SetActive(true);
			trackMeet1.hurdleGO[3].SetActive(true);
		}

	}
}
