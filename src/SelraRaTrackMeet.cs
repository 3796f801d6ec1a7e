using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

public class SelraRaTrackMeet : MonoBehaviour
{
	/// <summary>
	/// Shared settings read and written across the scene: the input-mode flags, eventId, which
	/// every event branch checks, and elapsedTimeBetweenSteps, which Update accumulates while
	/// running and the foot handlers pass to the runner's acceleration.
	/// </summary>
	public GameData gameData;

	////// RUNNER CUSTOMIZATION //////

	private bool destroyRunnerObjectsFlag = false;
	private float elapsedDestroyItems = 0f;
	[Header("Runner Customization")] public CustomizationMaterials _runnerCustomization;

	////// MODULAR TUTORIAL //////
	[Header("Modular Tutorial")] public ModularTutorial modularTutorial;
	[Header("AchievementManager")] public AchievementManager achievementManager;


	[Header("Localization")] public LanguageText language;
	/// <summary>
	/// Reset to 0 whenever gameState becomes 4. Mat input and the single-player long-jump key and
	/// touch input are ignored until it passes 0.5 s, so a press left over from the previous screen
	/// is not taken as a step.
	/// </summary>
	private float buttonElapsed = 0f;

	//bluetooth buttons

	private int codeLeftFootDown;
	/// <summary>
	/// The four codes are 1 while that foot is held and 0 otherwise. The arrow-key handler only
	/// accepts a new press while the matching down code is 0 and clears it on release; the mat
	/// handler sets the codes but does not read them.
	/// </summary>
	private int codeLeftFootUp;
	private int codeRightFootDown;
	private int codeRightFootUp;
	/// <summary>
	/// Makes the on-your-marks commentary, crowd and animation cues fire only on the first frame
	/// both feet are down in an attempt; Reset clears it.
	/// </summary>
	private bool twoFeetDownFirstTime;
	/// <summary>
	/// twoFeetDown and twoFeetUp are recomputed every frame in Update from the four single-foot
	/// flags below; the start sequence and the jump and hurdle checks read these instead of the raw
	/// flags.
	/// </summary>
	private bool twoFeetDown;
	private bool twoFeetUp;
	/// <summary>
	/// Set by PutXFootDown and LiftXFootUp, each of which sets one flag of its foot and clears the
	/// other. Both flags of a foot start false, so twoFeetUp cannot be true until each foot has
	/// been released at least once.
	/// </summary>
	private bool leftFootDown;
	private bool rightFootDown;
	private bool leftFootUp;
	private bool rightFootUp;



	[Header("Loading")] public LoadingScript loadPrefab;
	public string sceneToLoad;

	[Header("UI")] public UITrackAndField uiTandF;
	public GameObject p1GO;
	public Button2D matLeft, matRight;
	/// <summary>
	/// Entered in design-width pixels and multiplied by scalingX in Start; after that they hold
	/// screen pixels.
	/// </summary>
	public float matFootW, matFootGapX, matFootGapY;
	/// <summary>
	/// Screen width divided by the 1024-pixel design width; on a 2048-pixel-wide screen it is 2,
	/// doubling every mat measure.
	/// </summary>
	private float scalingX;

	[Header("Cameras")] public CamDirector camDirector;
	public StadiumCam cineCamera;
	public Camera runnerCamera;

	[Header("Audio")] public SFXManager sFX;
	public AudioSource audioRightFootSFX;
	public AudioSource audioLeftFootSFX;
	public AudioClip[] snd_footstep;

	private float maxSfxVolume;

	[Header("Coins")] public GameObject coin1Prefab;
	/// <summary>
	/// Filled by SetUpCoins with one coin instantiated per holder. CoinChecker pairs index i with
	/// aiRMC[i] for the AI runners and CoinCollectCheck uses index 7 for the player, so each coin
	/// row needs at least eight entries and as many holders.
	/// </summary>
	public GameObject[] coins1;
	public GameObject[] coinHolders1;
	private bool coinsReached1 = false;
	public GameObject[] coins2;
	public GameObject[] coinHolders2;
	private bool coinsReached2 = false;
	public GameObject[] coins3;
	public GameObject[] coinHolders3;
	private bool coinsReached3 = false;

	/// <summary>
	/// For the 110 m hurdles, Reset calls ResetHurdle on indexes 0 to 7 of each lane array, so each
	/// array needs at least eight hurdles.
	/// </summary>
	[Header("Hurdles")] public HurdleKnockOver[] hurdlesLane2, hurdlesLane4, hurdlesLane6, hurdlesLane8;
	public GameObject[] hurdleGO;

	[Header("Player Profile")] public SelectProfileGroup runnerProfile;
	/// <summary>
	/// Limits used by SetupNamePanel: the name text is capped at 400 wide and is 80 high, and the
	/// panel around it is 200 wider than the text and 100 high.
	/// </summary>
	private const int NAME_TEXT_MAX_WIDTH = 400;
	private const int NAME_TEXT_HEIGHT = 80;
	private const int NAME_PANEL_X_PADDING = 200;
	private const int NAME_PANEL_HEIGHT = 100;

	[Header("Player Runner")] public RunnerGetDressed runnerOutfit;
	private int currentPlayerProfile;
	/// <summary>
	/// Read by PlayAgain to decide how many of the upper AI long-jump slots to zero.
	/// </summary>
	private int numberOfPlayers;
	/// <summary>
	/// One-based turn number for the long jump; longJumpDistance and longJumpDistanceBest are
	/// indexed with currentPlayerTurn - 1. SelectEvent and PlayAgain set it to 1.
	/// </summary>
	private int currentPlayerTurn;
	public RunnerMoveControl playerRMC;
	public AthleteAnimation athleteAnim;
	public GameObject athleteAnimGO;
	public Rigidbody runnerRB;
	public GameObject markerLongjumpAthlete;


	public Text raceProfileData;

	[Header("AI Runners")] public GameObject[] aiAnimGO;
	public RunnerAiMoveControl[] aiRMC;
	public AthleteAnimationTrackAndField[] aiAnim;
	/// <summary>
	/// Set from aiAnim.Length in Start and used as the loop bound for every per-AI array. Several
	/// places also index AI runners 0 to 6 directly, so aiAnim, aiRMC, aiAnimGO and the
	/// start-position arrays need at least seven entries.
	/// </summary>
	private int numAthleteAnimations;
	public GameObject aiCoach;

	[Header("Runner Positions")] public GameObject runnerStartPos100m;
	public GameObject runnerStartPos200m, runnerStartPos400m, runnerStartPos110mHurdles, runnerStartPosLongJump;
	public GameObject[] aiStartPos100m, aiStartPos200m, aiStartPos400m, aiStartPos110mHurdles;

	/// <summary>
	/// Filled by GetMedalLanes: medalLane[k] is the lane of the runner placed k-th, and lane 4
	/// means the player.
	/// </summary>
	[Header("Medals")] public int[] medalLane;
	public GameObject[] medalPodiumPos;
	public Texture[] medalImage;



	[Header("Long Jump")] public ParticleSystem sandSprayPS;
	public GameObject longJumpVisualGO;
	/// <summary>
	/// Distance of the current jump per player turn, in marker-width units, updated every frame
	/// while airborne. longJumpDistanceBest keeps the best per turn across attempts until
	/// SelectEvent or PlayAgain clears it.
	/// </summary>
	public float[] longJumpDistance;
	public float[] longJumpDistanceBest;
	/// <summary>
	/// Distance from the board at take-off in marker widths, set to 0 for fouls; LongJump turns it
	/// into the closeness bonus.
	/// </summary>
	private float distanceToBoardAtTakeOff;
	private bool isFoulJump = false;
	private bool isFoulRunOff = false;
	public int numberOfJumps;
	/// <summary>
	/// Long-jump phase: 0 run-up, 1 take-off requested (promoted to 2 in the same Update), 2 in the
	/// air, 3 landed and scored. Reset returns it to 0.
	/// </summary>
	private int longJumpStatus;



	[Header("Other Fields")] public WayPointsFollow wP400m;
	public WayPointsFollow wP200m;
	public WayPointsFollow[] wP400mLaneAI;
	public WayPointsFollow[] wP200mLaneAI;
	/// <summary>
	/// Holds GameData.RACE_* values. Code compares it with &lt;= RACE_FALSE_START to accept foot
	/// input and &gt;= RACE_GO to run timers, so it depends on the numeric order of those constants
	/// as well as their identity.
	/// </summary>
	public int raceStatus;
	private bool raceCompleted = false;
	public float currentJumpDist;
	private float countdownTime;
	private float elapsedFalseStartReset;
	private float hintTime;

	private float raceTime;
	/// <summary>
	/// Race times: indexes 0 to 6 are the AI runners and index 7 is the player.
	/// CalculateRacePositions sorts this array in place, so after a race an index no longer names a
	/// runner; posFinished keeps that mapping.
	/// </summary>
	public float[] aiRaceTime;
	/// <summary>
	/// AI long-jump distances at indexes 0 to 6, random values from 6 to 9.2, with index 7 holding
	/// the player's best in marker widths.
	/// </summary>
	public float[] aiJumpDist;
	public float[] standingsLongJump;
	/// <summary>
	/// After either sort, posFinished[k] is the original index (0 to 6 for AI, 7 for the player) of
	/// the runner placed k-th; GetMedalLanes turns these into lane numbers.
	/// </summary>
	public int[] posFinished;

	public GameObject markerLongjumpBoard, marker01, marker02,
		startingBlocks100mGO, startingBlocks110mGO, startingBlocks200mGO, startingBlocks400mGO;

	public float posW, posH, profileW, profileH, posGapY, jumpPower;
	private int caughtRopeStatus;
	private int sprintRaceStatus;
	public float maxSpeed, maxSpeedLongJump, maxSpeedHurdles;

	/// <summary>
	/// Last foot that stepped: 1 left, 2 right, 0 none since Reset. A step counts toward speed only
	/// when it differs from lastStepId, so the player must alternate feet.
	/// </summary>
	private int stepId;
	private int lastStepId;
	private float speedDecreaseFactor;
	/// <summary>
	/// Becomes 1 on the first step of an attempt; the player's movement code in Update runs only
	/// while it is 1.
	/// </summary>
	private int movingStatus;
	public float aiMinAccSpeed;
	public float aiMaxAccSpeed;
	private float aiMinAcc;
	private float aiMaxAcc;
	public int[] aiAnimForSpeed;
	private float currentStartLoop;
	private float lastStartLoop;
	private int loopIndex;
	private int jumpStatus;
	/// <summary>
	/// 1 once both feet have been down together; cleared after 0.5 s of accumulated time with a
	/// foot down, or when a jump or hurdle uses it. A jump or hurdle needs it still at 1 at the
	/// moment both feet are up.
	/// </summary>
	private int bothFeetStatus;
	private float elapsedTimeBothFeetLast;
	private bool hasJumpedTwice = false;
	/// <summary>
	/// Slow-motion phase: 0 off, 1 easing Time.timeScale down toward 0.4, 3 easing it back to 1.
	/// The long jump also treats any value above 0 as having entered the take-off zone.
	/// </summary>
	private int sloMoStatus;
	private float sloMoFactor;
	/// <summary>
	/// Athlete height from the previous frame during a jump; a lower height this frame means the
	/// apex has passed.
	/// </summary>
	private float runnerAltitude;
	/// <summary>
	/// Screen phase: 1 event select, 2 multiplayer set-up, 3 race set-up, 4 playing, 5 result, 6
	/// podium, 7 map; 8 is also tested by the foot handlers and NextButton.
	/// </summary>
	public int gameState;
	private float raceOverElapsedTime;
	private int useMat;
	private int eventToLoad;
	public int coinCount;
	public float slowDownFactor;
	public CommentatorManager commentator;
	private int debugOn;
	public GameObject fpsGO;

	/// <summary>
	/// Time scale saved when the no-connection popup pauses the race, restored by
	/// CloseBluetoothPopup.
	/// </summary>
	private float previousTimeScale;



	void Start()
	{
		// Keeps the device screen from sleeping for as long as this scene runs.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		language.SetUpLanguage();
		loadPrefab.SetUpLoading();

		maxSfxVolume = PlayerProfiles.GetSfxVolume();
		audioLeftFootSFX.volume = maxSfxVolume;
		audioRightFootSFX.volume = maxSfxVolume;

		uiTandF.LocalizeText(language);

		// The modular tutorial is wired to language and achievements only when a tutorial helper
		// is assigned; the later tutorial calls all check the same reference first.
		if (uiTandF.tutorialHelper != null)
		{
			modularTutorial.SetLanguageText(language);
			modularTutorial.SetAchievementManager(achievementManager);
		}


		/* Debug Test on\off. */
		debugOn = PlayerPrefs.GetInt("debugOn");
		// A missing debugOn preference reads as 0, so the frame-rate display stays hidden unless
		// it was set to 1.
		if (debugOn == 1)
		{
			fpsGO.SetActive(true);
		}
		else
		{
			fpsGO.SetActive(false);
		}


		scalingX = Screen.width / 1024f; //1024f is the width we designed for in Corel

		////////// RETRIEVE RUNNER PROFILE //////////
		currentPlayerProfile = PlayerProfiles.GetCurrentPlayer();
		// Achievement data is loaded for this profile before any step or coin in the race can
		// increment it.
		achievementManager.ReloadAchievementData(currentPlayerProfile);





		// The eleven appearance values are read once and applied to two models: the runner in the
		// race and the model shown in the profile panel.
		int iSkinId = PlayerProfiles.GetSkinId(currentPlayerProfile);
		int iGender = PlayerProfiles.GetGender(currentPlayerProfile);
		int iTopId = PlayerProfiles.GetTopId(currentPlayerProfile);
		int iShortsId = PlayerProfiles.GetShortsId(currentPlayerProfile);
		int iShoesId = PlayerProfiles.GetShoesId(currentPlayerProfile);
		int iHairStyleId = PlayerProfiles.GetHairStyleId(currentPlayerProfile);
		int iHairColId = PlayerProfiles.GetHairColId(currentPlayerProfile);
		int iEyesId = PlayerProfiles.GetEyesId(currentPlayerProfile);
		int iHatId = PlayerProfiles.GetHatId(currentPlayerProfile);
		int iSocksId = PlayerProfiles.GetSocksId(currentPlayerProfile);
		int iWristbandId = PlayerProfiles.GetWristbandId(currentPlayerProfile);

		runnerOutfit.SetEyeCol(iEyesId);
		runnerProfile.runnerOutfit.SetEyeCol(iEyesId);

		string sProfileName = PlayerProfiles.GetName(currentPlayerProfile);
		SetupNamePanel(runnerProfile, sProfileName);

		raceProfileData.text = sProfileName;

		runnerOutfit.currentGender = iGender;
		runnerOutfit.SetSkin(iSkinId);
		runnerOutfit.ActiveGender(iGender);
		runnerOutfit.PutOnShorts(iShortsId);
		runnerOutfit.PutOnTop(iTopId);
		runnerOutfit.PutOnShoes(iShoesId);
		runnerOutfit.SetHairCol(iHairColId);
		runnerOutfit.PutOnHairStyle(iHairStyleId);
		runnerOutfit.PutOnSocks(iSocksId);
		runnerOutfit.PutOnWristbands(iWristbandId);
		runnerOutfit.PutOnHat(iHatId);
		runnerOutfit.DestroyUnusedBodyParts();
		runnerOutfit.DestroyUnusedIntroSceneObjects();
		runnerOutfit.DestroyBoxkart();
		runnerOutfit.DestroyTricycle();
		runnerOutfit.DestroySpiderWeb();
		runnerOutfit.DestroyTempleDoor();
		// Dressing happens once per scene load, so the dressing component on the runner's
		// rigidbody object is destroyed after use; Destroy takes effect at the end of the frame.
		Destroy(runnerRB.GetComponent<RunnerGetDressed>());

		runnerProfile.runnerOutfit.currentGender = iGender;
		runnerProfile.runnerOutfit.SetSkin(iSkinId);
		runnerProfile.runnerOutfit.ActiveGender(iGender);
		runnerProfile.runnerOutfit.PutOnShorts(iShortsId);
		runnerProfile.runnerOutfit.PutOnTop(iTopId);
		runnerProfile.runnerOutfit.PutOnShoes(iShoesId);
		runnerProfile.runnerOutfit.SetHairCol(iHairColId);
		runnerProfile.runnerOutfit.PutOnHairStyle(iHairStyleId);
		runnerProfile.runnerOutfit.PutOnSocks(iSocksId);
		runnerProfile.runnerOutfit.PutOnWristbands(iWristbandId);
		runnerProfile.runnerOutfit.PutOnHat(iHatId);
		// Only the profile-panel model hides its body; the rest of its dressing matches the race
		// runner's.
		runnerProfile.runnerOutfit.HideBody();
		runnerProfile.runnerOutfit.DestroyUnusedBodyParts();
		runnerProfile.runnerOutfit.DestroyUnusedIntroSceneObjects();
		runnerProfile.runnerOutfit.DestroyBoxkart();
		runnerProfile.runnerOutfit.DestroyTricycle();
		runnerProfile.runnerOutfit.DestroySpiderWeb();
		runnerProfile.runnerOutfit.DestroyTempleDoor();
		Destroy(runnerProfile.runnerOutfit.GetComponent<RunnerGetDressed>());

		///////////////

		numAthleteAnimations = aiAnim.Length;
		// numAthleteAnimations must already be set, since DressRandomOpponents loops up to it.
		DressRandomOpponents();

		_runnerCustomization.DestroyCustomizationManager();





		// The coin total in the HUD starts from the stored profile count; CoinCollectCheck keeps
		// both in step during a race.
		coinCount = PlayerProfiles.GetCoinCount(currentPlayerProfile);
		uiTandF.coinData.text = coinCount.ToString();
		////////// THE CONTROL MAT //////////

		if (!gameData.usingKeyInput)
		{
			// Without key input, the useMat preference chooses touch (0) or the Bluetooth mat (1);
			// any other value leaves both input flags as they were.
			useMat = PlayerPrefs.GetInt("useMat");
			if (useMat == 0)
			{
				gameData.usingTouchInput = true;
				gameData.usingGARNORENMatInput = false;
			}
			else if (useMat == 1)
			{
				gameData.usingTouchInput = false;
				gameData.usingGARNORENMatInput = true;

				// firstTime is a device-wide preference, so detector initialisation runs only on
				// the first launch that uses the mat. Monitoring starts on every load, and
				// TestForMat then polls the connection every 5 s after a 5 s delay.
				int firstTime = PlayerPrefs.GetInt("firstTime");
				if (firstTime == 0)
				{
					BTButtonDetector.Init();
					PlayerPrefs.SetInt("firstTime", 1);
				}

				BTButtonDetector.StartMonitoring();
				InvokeRepeating("TestForMat", 5f, 5f);
			}
		}
		else
		{
			gameData.usingTouchInput = false;
			gameData.usingGARNORENMatInput = false;
		}

		// Example: with scalingX 2, a 100-pixel pad becomes 200 and a 40-pixel gap becomes 80.
		matFootW = matFootW * scalingX;
		matFootGapX = matFootGapX * scalingX;
		matFootGapY = matFootGapY * scalingX;

		// Left pad: x is half a pad plus half the horizontal gap in from the left edge, and y is
		// half a pad plus the vertical gap in from Screen.height. With W 200, gapX 80 and gapY 40
		// on a 1080-high screen that gives (140, 940).
		float newXPos = ((matFootW * 0.5f) + (matFootGapX * 0.5f));
		float newYPos = Screen.height - (matFootW * 0.5f) - matFootGapY;
		matLeft.SetUpRect(newXPos, newYPos, matFootW, matFootW);

		// The right pad mirrors the left from the right edge: on a 2048-wide screen with the same
		// numbers, x is 2048 - 100 - 40 = 1908, with the same y.
		newXPos = (Screen.width) - (matFootW * 0.5f) - (matFootGapX * 0.5f);
		matRight.SetUpRect(newXPos, newYPos, matFootW, matFootW);



		//set up the settings audio

		PlayerPrefs.SetInt("settingsSFX", 1);
		// The SFX setting is forced on for this scene, both in preferences and on the two pad
		// buttons.
		matLeft.settingsAudioSFX = 1;
		matRight.settingsAudioSFX = 1;

		////////// SET UP RUNNER //////////

		playerRMC.Reset();

		// eventSelection above 0 means the event was chosen before this scene loaded, so it is
		// selected and set up at once (state 3); otherwise the event picker opens (state 1).
		// Clearing it afterwards means a later load opens the picker unless a new event is chosen.
		eventToLoad = PlayerPrefs.GetInt("eventSelection");

		if (eventToLoad > 0)
		{
			SelectEvent(eventToLoad);
			SetGameState(3);
		}
		else
		{
			SetGameState(1);
		}

		PlayerPrefs.SetInt("eventSelection", 0);

		// With the mat, the on-screen foot graphics are hidden because presses come from the mat.
		if (gameData.usingGARNORENMatInput)
		{
			uiTandF.footLeftGO.SetActive(false);
			uiTandF.footRightGO.SetActive(false);
		}
	}

	/// <summary>
	/// Fisher–Yates shuffle in place: walking n down from the last index, each slot is swapped with
	/// a random slot at or below it. Lists of zero or one element are left unchanged; a 14-element
	/// list gets 13 swaps.
	/// </summary>
	void ShuffleRandomIndexList(List<int> listToShuffle)
	{
		System.Random rng = new System.Random();
		int n = listToShuffle.Count;
		while (n > 1)
		{
			n--;
			int k = rng.Next(n + 1);
			int value = listToShuffle[k];
			listToShuffle[k] = listToShuffle[n];
			listToShuffle[n] = value;
		}
	}

	/// <summary>
	/// Gives each AI runner a distinct premade outfit: ids 0 to 13 are shuffled and then taken from
	/// the end, so no two opponents share one. This allows at most 14 AI runners, and uiTandF.names
	/// needs a label for each, which receives the name DressUpPremadeCharacter returns.
	/// </summary>
	void DressRandomOpponents()
	{
		List<int> runningAthleteDressIndices = new List<int>();
		for (int i = 0; i <= 13; i++)
		{
			runningAthleteDressIndices.Add(i);
		}

		ShuffleRandomIndexList(runningAthleteDressIndices);

		for (int i = 0; i < numAthleteAnimations; i++)
		{
			int premadeId = runningAthleteDressIndices[runningAthleteDressIndices.Count - 1];

			RunnerGetDressed opponentOutfit = aiAnim[i].GetComponent<RunnerGetDressed>();
			uiTandF.names[i].text = opponentOutfit.DressUpPremadeCharacter(premadeId);
			opponentOutfit.DestroyUnusedBodyParts();
			opponentOutfit.DestroyUnusedIntroSceneObjects();
			opponentOutfit.DestroyBoxkart();
			opponentOutfit.DestroyTricycle();
			opponentOutfit.DestroySpiderWeb();
			opponentOutfit.DestroyTempleDoor();
			// The dressing component is destroyed after use, as Start does for the player.
			Destroy(opponentOutfit);

			runningAthleteDressIndices.RemoveAt(runningAthleteDressIndices.Count - 1);
		}
	}

	/// <summary>
	/// Called every 5 s once the mat is in use (from Start and from CloseBluetoothPopup). The game is only frozen during the countdown,
	/// the race and false-start states.
	/// </summary>
	void TestForMat()
	{
		// IsConnected returning 0 means no mat connection; the popup is shown, then time is frozen
		// only if the race is in a paused status.
		if (BTButtonDetector.IsConnected() == 0)
		{
			DisplayNoBluetoothPopup();
			if (ShouldPauseForBluetoothPopup())
			{
				// The current scale is saved first so that slow motion in progress is restored
				// exactly rather than reset to 1.
				this.previousTimeScale = Time.timeScale;
				Time.timeScale = 0;
			}
		}
	}

	/// <summary>
	/// True only for RACE_GET_SET, RACE_GO, RACE_GO_CD and RACE_FALSE_START; in every other status
	/// the popup shows but time keeps running.
	/// </summary>
	bool ShouldPauseForBluetoothPopup()
	{
		return raceStatus == GameData.RACE_GET_SET || raceStatus == GameData.RACE_GO || raceStatus == GameData.RACE_GO_CD || raceStatus == GameData.RACE_FALSE_START;
	}

	void DisplayNoBluetoothPopup()
	{
		// Polling stops while the popup is open so that repeated checks cannot stack more popups;
		// CloseBluetoothPopup starts it again.
		CancelInvoke("TestForMat");
		achievementManager.SetLanguageText(language);
		achievementManager.DisplayBluetoothConnectionPopup(language.blueToothConnectivityMessages[4],
			language.blueToothConnectivityMessages[5], language.blueToothConnectivityMessages[6], CloseBluetoothPopup);
	}

	void CloseBluetoothPopup()
	{
		InvokeRepeating("TestForMat", 5f, 5f);
		// The saved scale is restored only if the race is in a status that TestForMat pauses,
		// matching the condition used when pausing.
		if (ShouldPauseForBluetoothPopup())
		{
			Time.timeScale = this.previousTimeScale;
		}

		sFX.ButtonClick();
	}


	/// <summary>
	/// Runs in this order: mat input, coins, the per-event simulation for states 4 and 5, then key
	/// and touch input and animation speeds. Mat presses are therefore seen by the simulation in
	/// the same frame, while key and touch presses are seen in the next.
	/// </summary>
	void Update()
	{
		if (gameState == 4)
		{
			// Counts only in state 4; SetGameState(4) resets it.
			buttonElapsed += Time.deltaTime;

			if (uiTandF.tutorialHelper == null || !uiTandF.tutorialHelper.disableInput)
			{
				if (gameData.usingGARNORENMatInput && buttonElapsed > 0.5f && raceStatus <= GameData.RACE_FALSE_START)
				{
					// One mat event is taken per frame. A release runs the step logic before
					// lifting the foot, the same order the key and touch handlers use.
					BT_MAT_CODE code = BTButtonDetector.GetInput();

					if (code == BT_MAT_CODE.LEFT_PRESSED)
					{
						codeLeftFootUp = 0;
						codeLeftFootDown = 1;
						PutLeftFootDown();
					}
					else if (code == BT_MAT_CODE.LEFT_RELEASED)
					{
						codeLeftFootUp = 1;
						codeLeftFootDown = 0;
						LeftFoot();
						LiftLeftFootUp();
					}
					else if (code == BT_MAT_CODE.RIGHT_PRESSED)
					{
						codeRightFootUp = 0;
						codeRightFootDown = 1;
						PutRightFootDown();
					}
					else if (code == BT_MAT_CODE.RIGHT_RELEASED)
					{
						codeRightFootUp = 1;
						codeRightFootDown = 0;
						RightFoot();
						LiftRightFootUp();
					}
				}
			}
		}

		// Coin pickups are resolved only while the race is at RACE_GO.
		if (raceStatus == GameData.RACE_GO)
		{
			CoinChecker();
		}

		// Simulation continues in state 5 so that runners keep slowing down and moving after the
		// result is shown.
		if (gameState == 4 || gameState == 5)
		{
			if (raceStatus == GameData.RACE_FALSE_START)
			{
				// A false start shows for 2 s of game time, then the race returns to on-your-marks
				// and Reset puts everyone back at the start.
				elapsedFalseStartReset += Time.deltaTime;
				if (elapsedFalseStartReset > 2f)
				{
					elapsedFalseStartReset = 0f;
					raceStatus = GameData.RACE_ON_YOUR_MARKS;
					uiTandF.ReadySetGoPosOffscreen();
					Reset();
				}
			}

			// Only the 200 m and 400 m steer runners along bend waypoints; for other events the
			// call does nothing.
			WayPointsBendRunning();




			/////// LONG JUMP ///////
			if (gameData.eventId == GameData.EVT_LONG_JUMP || gameData.eventId == GameData.EVT_LONG_JUMP_MP)
			{
				// Marker-width unit for all long-jump distances: the gap between marker01 and
				// marker02. With markers 2 apart and the athlete 7 from the board, a distance
				// reads 3.5.
				float lineWidth = Vector3.Distance(marker01.transform.position, marker02.transform.position);

				if (longJumpStatus == 2)
				{
					// A foul jump leaves the distance untouched, so it stays at the 0 set by
					// Reset.
					if (!isFoulJump)
					{
						longJumpDistance[currentPlayerTurn - 1] =
							Vector3.Distance(markerLongjumpBoard.transform.position,
								markerLongjumpAthlete.transform.position) / lineWidth;
					}

					// Height dropping since the last frame means the apex has passed, so the
					// camera switches to the descent view; this is called on every falling frame.
					if (athleteAnimGO.transform.position.y < runnerAltitude)
					{
						camDirector.JumpDownCam();
					}

					runnerAltitude = athleteAnimGO.transform.position.y;
				}


				// Eases time back to normal: sloMoFactor rises 3 per scaled second, capped at 1.
				// Because deltaTime is itself scaled, going from 0.4 to 1 takes 0.2 s of game time
				// but longer in real time.
				if (sloMoStatus == 3)
				{
					sloMoFactor += Time.deltaTime * 3f;
					if (sloMoFactor >= 1f)
					{
						sloMoFactor = 1f;
					}

					Time.timeScale = sloMoFactor;
				}

				// The run-up enters slow motion when the runner's airborne state asks for it;
				// sloMoStatus above 0 then also marks the athlete as in the take-off zone for the
				// foul and jump checks below.
				if (longJumpStatus == 0 && sloMoStatus == 0 && playerRMC.airborneState.toSloMo)
				{
					sloMoStatus = 1;
					uiTandF.BringOnSpeedLockScreen();
					camDirector.ZipCam();
				}








				//////// NO HURDLES LONG JUMP CODE //////////
				if (longJumpStatus == 0)
				{
					// While a foot is down, a raised bothFeetStatus ages; after 0.5 s it drops, so
					// a jump must follow soon after both feet were down. The timer keeps counting
					// while both feet stay down, but the status is raised again below on every
					// such frame.
					if (rightFootDown || leftFootDown)
					{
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

					if (rightFootDown && leftFootDown)
					{
						twoFeetDown = true;
						bothFeetStatus = 1;
					}
					else
					{
						twoFeetDown = false;
					}

					if (rightFootUp && leftFootUp)
					{
						twoFeetUp = true;
					}
					else
					{
						twoFeetUp = false;
					}



					//SetUp Markers
					float distanceToBoard = 0f;
					// Distance between board and athlete in marker widths. It is never negative,
					// so each check below uses the x positions to tell whether the athlete is
					// before the board (smaller x) or past it.
					distanceToBoard =
						Vector3.Distance(markerLongjumpBoard.transform.position, markerLongjumpAthlete.transform.position) /
						lineWidth;

					//FOUL RUN OFF
					if (markerLongjumpAthlete.transform.position.x > markerLongjumpBoard.transform.position.x &&
					    distanceToBoard >= 0.5f && jumpStatus == 0 && !isFoulRunOff &&
					    !playerRMC.airborneState.isAirborne && sloMoStatus > 0)
					{
						// Run-off foul: the athlete is past the board by half a width or more, has
						// not taken off, is on the ground and has already entered slow motion.
						// Slow motion starts easing out at the same time.
						isFoulRunOff = true;
						sloMoStatus = 3;
						uiTandF.BringOffSpeedLockScreen();
					}

					// Runs once per run-off because toSlowDown is set here: the attempt is scored
					// as a foul at 0, standings are recalculated, the jump is counted and the
					// result state is shown.
					if (isFoulRunOff && !playerRMC.airborneState.toSlowDown)
					{
						playerRMC.airborneState.toSlowDown = true;
						isFoulJump = true;
						uiTandF.BringOnLongJumpStatusScreen(0);
						distanceToBoardAtTakeOff = 0f;
						CalculateLongJumpPositions();

						numberOfJumps++;
						SetGameState(5);
					}

					// Take-off needs both feet lifted while the both-feet window is open. At two
					// or more widths before the board nothing happens; otherwise take-off is
					// accepted up to 2 widths before or 1 width past the board, and anything
					// further is a run-off foul. The run-off check above runs first, so beyond 0.5
					// widths past the board this branch is already skipped.
					if (bothFeetStatus == 1 && twoFeetUp)
					{
						if (markerLongjumpAthlete.transform.position.x < markerLongjumpBoard.transform.position.x &&
						    distanceToBoard >= 2f && !isFoulRunOff)
						{
						}
						else if (jumpStatus == 0 && !isFoulRunOff && !playerRMC.airborneState.isAirborne && sloMoStatus > 0)
						{
							// jumpStatus 1 blocks a second take-off until a foot is put down
							// again, and clearing the window means the same lift cannot trigger
							// twice.
							jumpStatus = 1;
							hasJumpedTwice = false;
							bothFeetStatus = 0;
							elapsedTimeBothFeetLast = 0f;
							distanceToBoard =
								Vector3.Distance(markerLongjumpBoard.transform.position,
									markerLongjumpAthlete.transform.position) / lineWidth;
							if ((markerLongjumpAthlete.transform.position.x > markerLongjumpBoard.transform.position.x &&
							     distanceToBoard <= 1f) || (markerLongjumpAthlete.transform.position.x <
							                                     markerLongjumpBoard.transform.position.x &&
							                                     distanceToBoard <= 2f))
							{
								// Example: 0.3 widths before the board stores 0.3 and gives a
								// valid jump with the closeness bonus from LongJump; 0.3 widths
								// past sets a foul and zeroes the stored distance.
								distanceToBoardAtTakeOff = distanceToBoard;
								longJumpStatus = 1;
								sloMoStatus = 3;
								uiTandF.BringOffSpeedLockScreen();


								print("isFoulJump = " + isFoulJump);
								if (markerLongjumpAthlete.transform.position.x > markerLongjumpBoard.transform.position.x)
								{
									isFoulJump = true;
									uiTandF.BringOnLongJumpStatusScreen(0);
									distanceToBoardAtTakeOff = 0f;
								}
							}
							else
							{
								// A take-off too far past the board becomes a run-off foul; the
								// run-off handler above scores it on the next frame, because
								// toSlowDown is still false.
								longJumpStatus = 0;
								sloMoStatus = 3;
								isFoulRunOff = true;
								isFoulJump = true;
								uiTandF.BringOnLongJumpStatusScreen(0);
								distanceToBoardAtTakeOff = 0f;
								uiTandF.BringOffSpeedLockScreen();
							}
						}
					}
				}





				///////////////////////////////////
				if (longJumpStatus == 0 && movingStatus == 1)
				{
					// Run-up movement: the step interval grows every frame until the next
					// alternating step passes it to CalculateSpeed, and the athlete moves forward
					// at playerRMC.speed only once the run animation has started.
					gameData.elapsedTimeBetweenSteps += Time.deltaTime;
					playerRMC.Move();

					if (athleteAnim.currentAnim > 0 && longJumpStatus == 0)
					{
						// Eases into slow motion: sloMoFactor falls 3 per scaled second to a floor
						// of 0.4, so from 1 it reaches 0.4 after 0.2 s of game time.
						if (sloMoStatus == 1)
						{
							sloMoFactor -= Time.deltaTime * 3f;
							if (sloMoFactor < 0.4f)
							{
								sloMoFactor = 0.4f;
							}

							Time.timeScale = sloMoFactor;
						}

						athleteAnimGO.transform.Translate(Vector3.forward * Time.deltaTime * playerRMC.speed);
					}
				}

				if (longJumpStatus == 1)
				{
					// Status 1 becomes 2 in the same frame, so the take-off impulse in LongJump is
					// applied once per take-off.
					longJumpStatus = 2;
					camDirector.JumpUpCam();
					LongJump();
				}

				// Landing: the best distance for the turn is kept, aiJumpDist[7] takes the
				// player's best so that standings rank bests, the landing pose is 2 for a foul and
				// 1 for a valid jump, and status 3 stops this block from running again.
				if (longJumpStatus == 2 && playerRMC.airborneState.hasLanded)
				{
					if (longJumpDistance[currentPlayerTurn - 1] > longJumpDistanceBest[currentPlayerTurn - 1])
					{
						longJumpDistanceBest[currentPlayerTurn - 1] = longJumpDistance[currentPlayerTurn - 1];
					}

					currentJumpDist = longJumpDistance[currentPlayerTurn - 1];
					aiJumpDist[7] = longJumpDistanceBest[currentPlayerTurn - 1];

					athleteAnim.LongJumpLanded();
					athleteAnim.comeToHalt = true;
					if (isFoulJump)
					{
						athleteAnim.isLongJumpLanded = 2;
					}
					else
					{
						athleteAnim.isLongJumpLanded = 1;
					}

					sandSprayPS.Play();

					//push runner short way across
					Vector3 rbPush = new Vector3(10, 0, 0);
					// A fixed impulse of 10 along x pushes the athlete across the sand after
					// landing.
					runnerRB.AddForce(rbPush, ForceMode.Impulse);
					CalculateLongJumpPositions();

					SetGameState(5);
					numberOfJumps++;

					longJumpStatus = 3;
				}
			}










			/////////////////////////////////
			// STANDARD TRACK EVENTS   //////
			/////////////////////////////////
			else if (gameData.eventId == GameData.EVT_100M ||
			         gameData.eventId == GameData.EVT_400M ||
			         gameData.eventId == GameData.EVT_110M_HURDLES ||
			         gameData.eventId == GameData.EVT_200M)
			{
				////////// CHECK FINISH //////////
				CheckForRaceCompleted();


				/////////////////////////////////
				// ON MARKS SET GO      /////////
				/////////////////////////////////
				if (raceStatus == GameData.RACE_ON_YOUR_MARKS)
				{   //on ur marks


					//UI hint for left and right foot down
					hintTime += Time.deltaTime;
					// Every 6 s on marks without both feet down, the tutorial shows a hint;
					// putting both feet down resets the timer.
					if (uiTandF.tutorialHelper != null && hintTime >= 6f)
					{
						hintTime = 0f;
						uiTandF.tutorialHelper.TutorialHint(language.tutorialText[5]);
					}



					if (twoFeetDown)
					{
						hintTime = 0f;
						if (!twoFeetDownFirstTime)
						{
							commentator.PlayCommentator(CommentatorManager.COM_ON_YOUR_MARKS);
							twoFeetDownFirstTime = true;
							uiTandF.sfxTrackMusic.QuietenCrowd();
							athleteAnim.OnYourMarks();
							uiTandF.FalseStartOffscreen();
							uiTandF.BringOnReady();
						}
						// Each AI settles once its aiOnMarksTime reaches its random
						// aiOnMarksTimeMax (0.5 to 1.5 s, set by Reset) and is counted as ready
						// from the next frame. These timers only advance while the player holds
						// both feet down.
						int aiMarksCount = 0;
						for (int i = 0; i < numAthleteAnimations; i++)
						{
							if (aiRMC[i].aiIsOnMarks == 0)
							{
								aiRMC[i].aiOnMarksTime +=
									Time.deltaTime; //NPCs delay a tiny bit before ONUR marks so I know they are watching
								if (aiRMC[i].aiOnMarksTime >= aiRMC[i].aiOnMarksTimeMax)
								{
									aiRMC[i].aiIsOnMarks = 1;
									aiAnim[i].OnYourMarks();
								}
							}
							else
							{
								aiMarksCount++;
							}
						}

						// Once every AI is ready, 1.5 s more with both feet down moves to get-set
						// and clears all race times. Lifting a foot resets only this countdown; AI
						// already on their marks stay there.
						if (aiMarksCount >= numAthleteAnimations)
						{
							countdownTime += Time.deltaTime;
							if (countdownTime >= 1.5f)
							{
								countdownTime = 0f;
								aiRaceTime[7] = 0f;
								for (int i = 0; i < numAthleteAnimations; i++)
								{
									aiRaceTime[i] = 0f;
									aiAnim[i].GetSet();
								}

								raceStatus = GameData.RACE_GET_SET;
								athleteAnim.GetSet();
								commentator.PlayCommentator(CommentatorManager.COM_GET_SET);

								uiTandF.BringOnSet();
							}
						}
					}
					else
					{
						countdownTime = 0f;
					}
				}
				else if (raceStatus == GameData.RACE_GET_SET)
				{   //set go
					// In get-set, lifting either foot is a false start; holding both feet down for
					// 1.5 s fires the gun, moves to RACE_GO and starts the crowd, music and
					// commentary.
					countdownTime += Time.deltaTime;

					if (!twoFeetDown)
					{
						raceStatus = GameData.RACE_FALSE_START;
						uiTandF.BringOnFalseStart();
					}
					else if (countdownTime >= 1.5f)
					{
						aiRaceTime[7] = 0f;
						for (int i = 0; i < numAthleteAnimations; i++)
						{
							aiRaceTime[i] = 0f;
						}

						hintTime = 0f;
						raceStatus = GameData.RACE_GO;
						uiTandF.sfxTrackMusic.RaiseTheCrowd();
						uiTandF.sfxTrackMusic.FadeUpRace();
						commentator.PlayCommentator(CommentatorManager.COM_GO);
						commentator.PlayCommentator(CommentatorManager.COM_AFTER_STARTING_RACE);
						uiTandF.BringOnGo();
						sFX.StarterPistol();
					}
				}
				else if (raceStatus == GameData.RACE_GO)
				{   //go go go
					// An AI leaves the blocks once the reaction time that CalculateAiSpeed
					// accumulates reaches its random 0.3 to 0.6 s limit; the isOutOfBlocks check
					// skips runners already away.
					for (int i = 0; i < numAthleteAnimations; i++)
					{
						if (!aiAnim[i].isOutOfBlocks && aiRMC[i].aiReactionTime >= aiRMC[i].aiReactionTimeMax)
						{
							aiAnim[i].Go();
						}
					}

					// When the player's run is over, raceStatus becomes RACE_OVER, slow motion
					// starts easing out and the runner begins to slow down; AI runners may still
					// be running.
					if (playerRMC.airborneState.raceOver)
					{
						commentator.PlayCommentator(CommentatorManager.COM_POST_RACE);
						uiTandF.sfxTrackMusic.FadeDownRace();
						raceStatus = GameData.RACE_OVER;
						sloMoStatus = 3;
						playerRMC.airborneState.toSlowDown = true;
						athleteAnim.StopRunningBoy();
					}
				}

				if (uiTandF.tutorialHelper != null)
				{
					modularTutorial.SetInput(leftFootDown, leftFootUp, rightFootDown, rightFootUp);
					// After a tutorial jump completes, the tutorial is re-armed only once the
					// runner has left the hurdle jump zone.
					if (modularTutorial.CurrentState == "DoneWithJump" && !playerRMC.airborneState.isInHurdleJumpZone)
					{
						modularTutorial.ResetForNextHurdles();
					}
				}


				if (playerRMC.airborneState.isInHurdleJumpZone)
				{
					if (uiTandF.tutorialHelper != null && modularTutorial.CurrentState == "NONE")
					{
						modularTutorial.DisplayJumpHint(language.tutorialText[16]);
					}

					// Hurdle clearance uses the same both-feet window as the long jump: both feet
					// down together, then both lifted within it. Clearing the zone flag makes one
					// zone trigger only one hurdle.
					if (bothFeetStatus == 1 && twoFeetUp)
					{
						playerRMC.airborneState.isInHurdleJumpZone = false;
						athleteAnim.Hurdle();
						sFX.Jump02();
						bothFeetStatus = 0;

						// Swaps lastStepId between 1 and 2 so that the alternate-foot rule expects
						// the opposite foot after the hurdle; a value of 0 is left unchanged.
						if (lastStepId == 2)
						{
							lastStepId = 1;
						}
						else if (lastStepId == 1)
						{
							lastStepId = 2;
						}
					}
				}


				// AI hurdles are flagged by their own move control; the flag is cleared here so
				// that each flag plays one hurdle animation.
				for (int i = 0; i < numAthleteAnimations; i++)
				{
					if (aiRMC[i].airborneState.isHurdle)
					{
						aiRMC[i].airborneState.isHurdle = false;
						aiAnim[i].Hurdle();
					}
				}


				//timer
				if (raceStatus >= GameData.RACE_GO)
				{
					// Timers run from RACE_GO onward, and each runner's time stops when its
					// raceOver is set. A finished AI is told to slow down once, guarded by
					// toSlowDown.
					if (!playerRMC.airborneState.raceOver)
					{
						aiRaceTime[7] += Time.deltaTime;
					}

					for (int i = 0; i < numAthleteAnimations; i++)
					{
						if (!aiRMC[i].airborneState.raceOver)
						{
							aiRaceTime[i] += Time.deltaTime;
						}
						else
						{
							if (!aiRMC[i].airborneState.toSlowDown)
							{
								aiAnim[i].StopRunningBoy();
								aiRMC[i].airborneState.toSlowDown = true;
							}
						}
					}
				}


				// The same ease back to normal time as in the long jump, started here by the
				// finish.
				if (sloMoStatus == 3)
				{
					sloMoFactor += Time.deltaTime * 3f;
					if (sloMoFactor >= 1f)
					{
						sloMoFactor = 1f;
					}

					Time.timeScale = sloMoFactor;
				}




				///////////////////////////
				// CALCULATE SPEED FOR AI
				///////////////////////////
				if (raceStatus == GameData.RACE_GO)
				{
					// AI reaction timers and acceleration advance only during RACE_GO.
					CalculateAiSpeed();
				}



				//Commentator
				if (gameData.eventId == GameData.EVT_100M || gameData.eventId == GameData.EVT_110M_HURDLES)
				{
					// Race commentary is requested on every frame once the player is past x = -24
					// in the 100 m and the hurdles.
					if (athleteAnimGO.transform.position.x >= -24f)
					{
						commentator.PlayCommentator(CommentatorManager.COM_DURING_RACE);
					}
				}








				//BASE RUNNER CODE
				if (sprintRaceStatus == 0)
				{
					// The both-feet window is only maintained for the hurdles; in flat races
					// bothFeetStatus is never raised here.
					if (gameData.eventId == GameData.EVT_110M_HURDLES)
					{
						if (rightFootDown || leftFootDown)
						{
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
					}

					if (rightFootDown && leftFootDown)
					{
						twoFeetDown = true;
						if (gameData.eventId == GameData.EVT_110M_HURDLES)
						{
							bothFeetStatus = 1;
						}
					}
					else
					{
						twoFeetDown = false;
					}

					if (rightFootUp && leftFootUp)
					{
						twoFeetUp = true;
					}
					else
					{
						twoFeetUp = false;
					}
				}



				if (sprintRaceStatus == 0)
				{
					// Slow motion starts once, when the runner's state asks for it; the 200 m and
					// 400 m use their own finish camera.
					if (sloMoStatus == 0 && playerRMC.airborneState.toSloMo)
					{
						sloMoStatus = 1;
						if (gameData.eventId != GameData.EVT_200M &&
						    gameData.eventId != GameData.EVT_400M)
						{
							camDirector.FinishCam();
						}
						else
						{
							camDirector.FinishCam400m();
						}
					}

					if (movingStatus == 1)
					{
						// Hurdling is detected from the names of the playing clips. A hurdle hit
						// is applied once the take-off clip has ended: the runner is slowed and
						// the flag cleared, so the penalty counts once.
						if (athleteAnim.athleteAnim.IsPlaying("Hurdle Take Off Right Leg") ||
						    athleteAnim.athleteAnim.IsPlaying("Hurdle Take Off Left Leg") == true)
						{
							playerRMC.airborneState.isHurdling = true;
							if (!playerRMC.airborneState.hasHitHurdle)
							{
								gameData.InAction();
							}
						}
						else
						{
							playerRMC.airborneState.isHurdling = false;
							if (playerRMC.airborneState.hasHitHurdle)
							{
								playerRMC.SlowRunner();
								playerRMC.airborneState.hasHitHurdle = false;
							}
						}

						gameData.elapsedTimeBetweenSteps += Time.deltaTime;
						playerRMC.Move();

						if (athleteAnim.currentAnim > 0 && sprintRaceStatus == 0)
						{
							if (sloMoStatus == 1)
							{
								sloMoFactor -= Time.deltaTime * 3f;
								if (sloMoFactor < 0.4f)
								{
									sloMoFactor = 0.4f;
								}

								Time.timeScale = sloMoFactor;
							}

							athleteAnimGO.transform.Translate(Vector3.forward * Time.deltaTime *
							                                  playerRMC.speed
							);
						}
					}







					// AI motion: a runner told to slow down loses 2 × slowDownFactor speed per
					// second until it reaches 0, so with slowDownFactor 3 a speed of 12 stops in 2
					// s. Every AI is translated every frame, at speed 0 before it starts.
					for (int i = 0; i < numAthleteAnimations; i++)
					{
						if (aiRMC[i].airborneState.toSlowDown)
						{
							aiRMC[i].speed -= Time.deltaTime * (slowDownFactor * 2f);
							if (aiRMC[i].speed <= 0)
							{
								aiRMC[i].speed = 0;
							}
						}

						if (aiAnim[i].athleteAnim.IsPlaying("Hurdle Take Off Right Leg") ||
						    aiAnim[i].athleteAnim.IsPlaying("Hurdle Take Off Left Leg") == true)
						{
							aiRMC[i].airborneState.isHurdling = true;
						}
						else
						{
							aiRMC[i].airborneState.isHurdling = false;
							if (aiRMC[i].airborneState.hasHitHurdle)
							{
								aiRMC[i].SlowRunner();
								aiRMC[i].airborneState.hasHitHurdle = false;
							}
						}

						aiAnimGO[i].transform.Translate(Vector3.forward * Time.deltaTime * aiRMC[i].speed);
					}
				}
			}




			if (uiTandF.tutorialHelper == null || !uiTandF.tutorialHelper.disableInput)
			{
				// With C# precedence this reads as: single-player long jump in run-up during state
				// 4 after 0.5 s, or multiplayer long jump in run-up, or any track event up to
				// false start. Only then are key and touch input and the animation speeds
				// processed.
				if (gameData.eventId == GameData.EVT_LONG_JUMP && longJumpStatus == 0 &&
				    (gameState == 4 && buttonElapsed > 0.5f) || gameData.eventId == GameData.EVT_LONG_JUMP_MP &&
				    longJumpStatus == 0 || gameData.eventId == GameData.EVT_100M && raceStatus <= GameData.RACE_FALSE_START ||
				    gameData.eventId == GameData.EVT_400M && raceStatus <= GameData.RACE_FALSE_START ||
				    gameData.eventId == GameData.EVT_110M_HURDLES && raceStatus <= GameData.RACE_FALSE_START ||
				    gameData.eventId == GameData.EVT_200M && raceStatus <= GameData.RACE_FALSE_START)
				{
					if (gameData.usingKeyInput)
					{
						// Arrow keys act as feet: a press is taken only while that foot's down
						// code is 0, and a release runs the step logic before lifting the foot, as
						// with the mat.
						if (Input.GetKeyDown(KeyCode.RightArrow) && codeRightFootDown == 0)
						{
							PutRightFootDown();
							codeRightFootDown = 1;
						}

						if (Input.GetKeyDown(KeyCode.LeftArrow) && codeLeftFootDown == 0)
						{
							PutLeftFootDown();
							codeLeftFootDown = 1;
						}

						if (Input.GetKeyUp(KeyCode.LeftArrow))
						{
							LeftFoot();
							LiftLeftFootUp();
							codeLeftFootDown = 0;
						}

						if (Input.GetKeyUp(KeyCode.RightArrow))
						{
							RightFoot();
							LiftRightFootUp();
							codeRightFootDown = 0;
						}
					}

					if (gameData.usingTouchInput)
					{
						// Each touch that begins inside a pad puts that foot down; one that ends
						// inside a pad counts a step and lifts it. A touch that ends outside its
						// pad leaves the foot down.
						for (int i = 0; i < Input.touchCount; ++i)
						{
							if (Input.GetTouch(i).phase == TouchPhase.Began)
							{
								if (matLeft.IsTouchInside(Input.GetTouch(i).position.x, Input.GetTouch(i).position.y))
								{
									PutLeftFootDown();
								}

								if (matRight.IsTouchInside(Input.GetTouch(i).position.x, Input.GetTouch(i).position.y))
								{
									PutRightFootDown();
								}
							}
							// Check if finger is over the button
							else if (Input.GetTouch(i).phase == TouchPhase.Ended)
							{
								if (matLeft.IsTouchInside(Input.GetTouch(i).position.x, Input.GetTouch(i).position.y))
								{
									LeftFoot();
									LiftLeftFootUp();
								}

								if (matRight.IsTouchInside(Input.GetTouch(i).position.x, Input.GetTouch(i).position.y))
								{
									RightFoot();
									LiftRightFootUp();
								}
							}
						}
					}





					// Animation speeds are derived from the runner speeds after this frame's
					// input.
					athleteAnim.currentAnim = playerRMC.CalculateAnimSpeed();
					CalculateAIAnimSpeed();
				}







				// Escape returns to the locker room in states 4 and 5 whenever the tutorial is not
				// disabling input.
				if (Input.GetKeyDown(KeyCode.Escape))
				{
					SelectProfile();
				}
			}
		}








		/////////////// LONG JUMP /////////


		if (gameData.eventId == GameData.EVT_LONG_JUMP && longJumpStatus == 0 &&
		    (isFoulRunOff == true) && playerRMC.airborneState.toSlowDown)
		{
			// This runs in every game state: after a single-player run-off foul, the player's
			// animation speed keeps following the slowing runner even after input is no longer
			// read.
			athleteAnim.currentAnim = playerRMC.CalculateAnimSpeed();
		}
	}

	void OnApplicationPause(bool pauseStatus)
	{
		if (pauseStatus)
		{
			// Preferences are written to disk when the app is backgrounded, so coin counts and
			// settings survive if it is then closed.
			PlayerPrefs.Save();
		}
	}

	/// <summary>
	/// Sizes a name label to its text: the fitter is disabled so the explicit size sticks, the
	/// width is the preferred width capped at 400, and the parent panel is 200 wider. A 520-wide
	/// name gives a 400 label in a 600 panel; a 250-wide name gives a 450 panel. The text needs a
	/// ContentSizeFitter and its parent a RectTransform.
	/// </summary>
	void SetupNamePanel(SelectProfileGroup argProfile, string argProfileName)
	{
		Text nameTextField = argProfile.nameTextField;

		//set the text
		nameTextField.text = argProfileName;
		//disable the size fitter
		nameTextField.GetComponent<ContentSizeFitter>().enabled = false;

		//set the width of the text depending on the number of characters
		if (nameTextField.preferredWidth > NAME_TEXT_MAX_WIDTH)
		{
			nameTextField.rectTransform.sizeDelta = new Vector2(NAME_TEXT_MAX_WIDTH, NAME_TEXT_HEIGHT);
		}
		else
		{
			nameTextField.rectTransform.sizeDelta =
				new Vector2(nameTextField.preferredWidth, NAME_TEXT_HEIGHT);
		}

		//set the width of the parent panel based on the child text's padding
		nameTextField.transform.parent.GetComponent<RectTransform>().sizeDelta =
			new Vector2(nameTextField.rectTransform.sizeDelta.x + NAME_PANEL_X_PADDING,
				NAME_PANEL_HEIGHT);
	}

	/// <summary>
	/// Clears every runner's coin flags and the rows' reached flags, then spawns a fresh coin on
	/// each holder. For track events Reset destroys the earlier coins before calling this.
	/// </summary>
	void SetUpCoins()
	{
		print("=>SetUpCoins");
		coinsReached1 = false;
		coinsReached2 = false;
		coinsReached3 = false;
		playerRMC.airborneState.isCoinCollected1 = false;
		playerRMC.airborneState.isCoinCollected2 = false;
		playerRMC.airborneState.isCoinCollected3 = false;
		for (int i = 0; i < numAthleteAnimations; i++)
		{
			aiRMC[i].airborneState.isCoinCollected1 = false;
			aiRMC[i].airborneState.isCoinCollected2 = false;
			aiRMC[i].airborneState.isCoinCollected3 = false;
		}

		for (int i = 0; i < coins1.Length; i++)
		{
			coins1[i] = Instantiate(coin1Prefab, coinHolders1[i].transform.position, coinHolders1[i].transform.rotation);
			coins1[i].name = "Coin 1";
		}

		for (int i = 0; i < coins2.Length; i++)
		{
			coins2[i] = Instantiate(coin1Prefab, coinHolders2[i].transform.position, coinHolders2[i].transform.rotation);
			coins2[i].name = "Coin 2";
		}

		for (int i = 0; i < coins3.Length; i++)
		{
			coins3[i] = Instantiate(coin1Prefab, coinHolders3[i].transform.position, coinHolders3[i].transform.rotation);
			coins3[i].name = "Coin 3";
		}
	}

	/// <summary>
	/// Removes the object of every active coin component in the scene, not just those held in the
	/// arrays. Destroy is deferred to the end of the frame, so coins spawned by SetUpCoins in the
	/// same Reset briefly exist alongside them.
	/// </summary>
	void DestroyAnyCoins()
	{
		CoinCollectAmazon[] coinsInScene = FindObjectsOfType<CoinCollectAmazon>();
		for (int i = 0; i < coinsInScene.Length; i++)
		{
			Destroy(coinsInScene[i].gameObject);
		}
	}


	/// <summary>
	/// Returns the current event to its start: clears coins, fouls, slow motion, distances and
	/// timers, restores a time scale of 1, then places runners and props for gameData.eventId. The
	/// long-jump branch leaves the AI where they are; the track branches re-randomise each AI's top
	/// speed, reaction time and settling delay. Physics velocity is cleared last, so the moved
	/// rigidbody starts at rest.
	/// </summary>
	void Reset()
	{
		print("=>Reset()");
		DestroyAnyCoins();

		twoFeetDown = false;
		twoFeetDownFirstTime = false;
		athleteAnim.isLongJumpLanded = 0;
		lastStartLoop = 0f;
		currentStartLoop = 0f;
		longJumpStatus = 0;
		sprintRaceStatus = 0;
		wP400m.currentWp = 0;
		wP200m.currentWp = 0;
		for (int i = 0; i < wP400mLaneAI.Length; i++)
		{
			wP400mLaneAI[i].currentWp = 0;
		}

		for (int i = 0; i < wP200mLaneAI.Length; i++)
		{
			wP200mLaneAI[i].currentWp = 0;
		}


		commentator.Reset();

		isFoulJump = false;

		isFoulRunOff = false;
		longJumpDistance[0] = 0f;
		longJumpDistance[1] = 0f;
		longJumpDistance[2] = 0f;
		longJumpDistance[3] = 0f;
		countdownTime = 0f;
		hintTime = 0f;
		aiRaceTime[7] = 0f;
		raceCompleted = false;
		camDirector.singleLapCamStatus = 0;
		// Resetting during slow motion returns the game to normal speed here.
		Time.timeScale = 1f;
		sloMoStatus = 0;
		sloMoFactor = 1f;
		playerRMC.Reset();
		playerRMC.airborneState.raceOver = false;
		playerRMC.airborneState.toEaseToFinish = false;
		uiTandF.ResetLongJumpStatus();


		athleteAnim.currentAnim = playerRMC.CalculateAnimSpeed();
		lastStepId = 0;

		CalculateAIAnimSpeed();


		athleteAnim.inLockerRoom = false;
		athleteAnim.inTrackRace = false;
		athleteAnim.isPodium = false;
		athleteAnim.isLongJump = false;
		athleteAnim.hasFinishedRace = false;

		for (int i = 0; i < numAthleteAnimations; i++)
		{
			aiAnim[i].inLockerRoom = false;
			aiAnim[i].inTrackRace = false;
			aiAnim[i].isPodium = false;
			aiAnim[i].isLongJump = false;
			aiAnim[i].hasFinishedRace = false;
		}





		/////////////////////////////
		/////////// LONG JUMP CODE /////////


		if (gameData.eventId == GameData.EVT_LONG_JUMP ||
		    gameData.eventId == GameData.EVT_LONG_JUMP_MP)
		{
			markerLongjumpAthlete.SetActive(true);
			runnerRB.transform.position = runnerStartPosLongJump.transform.position;
			runnerRB.transform.rotation = runnerStartPosLongJump.transform.rotation;
			camDirector.SetRunCam();


			startingBlocks100mGO.SetActive(false);
			startingBlocks110mGO.SetActive(false);
			startingBlocks200mGO.SetActive(false);
			startingBlocks400mGO.SetActive(false);

			athleteAnim.Stand();
		}









		/////////////////////////////
		/////////// 100M CODE /////////
		else if (gameData.eventId == GameData.EVT_100M)
		{
			markerLongjumpAthlete.SetActive(false);
			runnerRB.transform.position = runnerStartPos100m.transform.position;
			runnerRB.transform.rotation = runnerStartPos100m.transform.rotation;
			raceStatus = GameData.RACE_ON_YOUR_MARKS;
			camDirector.SetRaceCam();
			athleteAnim.startingAnimIndex = 3;
			athleteAnim.StandTrack(3);

			for (int i = 0; i < numAthleteAnimations; i++)
			{
				aiRMC[i].Reset();
				aiRMC[i].speed = 0f;
				// The flat races draw AI top speeds from 12.3 to 13.8; the hurdles use 10.6 to
				// 11.4.
				aiRMC[i].aiSpeedMax = UnityEngine.Random.Range(12.3f, 13.8f);
				aiRMC[i].aiReactionTimeMax = UnityEngine.Random.Range(0.3f, 0.6f);
				aiRMC[i].aiReactionTime = 0f;
				aiRMC[i].aiIsOnMarks = 0;
				aiRMC[i].aiOnMarksTime = 0f;
				aiRMC[i].aiOnMarksTimeMax = UnityEngine.Random.Range(0.5f, 1.5f);
				aiAnimGO[i].transform.position = aiStartPos100m[i].transform.position;
				aiAnimGO[i].transform.rotation = aiStartPos100m[i].transform.rotation;
				aiRMC[i].airborneState.raceOver = false;
				aiRMC[i].airborneState.toSloMo = false;
				aiRMC[i].airborneState.toSlowDown = false;
				aiRaceTime[i] = 0f;
			}

			// Starting poses are fixed by AI index, not random, and every track event uses the
			// same pattern.
			aiAnim[0].startingAnimIndex = 3;
			aiAnim[0].StandTrack(3);
			aiAnim[1].startingAnimIndex = 1;
			aiAnim[1].StandTrack(1);
			aiAnim[2].startingAnimIndex = 0;
			aiAnim[2].StandTrack(0);
			aiAnim[3].startingAnimIndex = 1;
			aiAnim[3].StandTrack(1);
			aiAnim[4].startingAnimIndex = 2;
			aiAnim[4].StandTrack(2);
			aiAnim[5].startingAnimIndex = 0;
			aiAnim[5].StandTrack(0);
			aiAnim[6].startingAnimIndex = 2;
			aiAnim[6].StandTrack(2);
			aiMaxAcc = aiMaxAccSpeed;
			aiMinAcc = aiMinAccSpeed;




			startingBlocks100mGO.SetActive(true);
			startingBlocks110mGO.SetActive(false);
			startingBlocks200mGO.SetActive(false);
			startingBlocks400mGO.SetActive(false);

			// Coins are spawned last, after DestroyAnyCoins at the top of Reset has queued the old
			// ones for removal.
			SetUpCoins();
		}








		/////////////////////////////
		/////////// 110m code  /////////
		else if (gameData.eventId == GameData.EVT_110M_HURDLES)
		{
			markerLongjumpAthlete.SetActive(false);
			runnerRB.transform.position = runnerStartPos110mHurdles.transform.position;
			runnerRB.transform.rotation = runnerStartPos110mHurdles.transform.rotation;
			raceStatus = GameData.RACE_ON_YOUR_MARKS;
			camDirector.SetRaceCam();
			athleteAnim.startingAnimIndex = 3;
			athleteAnim.StandTrack(3);

			for (int i = 0; i < numAthleteAnimations; i++)
			{
				aiRMC[i].Reset();
				aiRMC[i].aiIsOnMarks = 0;
				aiRMC[i].aiOnMarksTime = 0f;
				aiRMC[i].aiOnMarksTimeMax = UnityEngine.Random.Range(0.5f, 1.5f);
				aiRMC[i].speed = 0f;
				aiRMC[i].aiSpeedMax = UnityEngine.Random.Range(10.6f, 11.4f);
				aiRMC[i].aiReactionTimeMax = UnityEngine.Random.Range(0.3f, 0.6f);
				aiRMC[i].aiReactionTime = 0f;
				aiAnimGO[i].transform.position = aiStartPos110mHurdles[i].transform.position;
				aiAnimGO[i].transform.rotation = aiStartPos110mHurdles[i].transform.rotation;
				aiRMC[i].airborneState.raceOver = false;
				aiRMC[i].airborneState.toSloMo = false;
				aiRMC[i].airborneState.toSlowDown = false;
				aiRaceTime[i] = 0f;
			}

			aiAnim[0].startingAnimIndex = 3;
			aiAnim[0].StandTrack(3);
			aiAnim[1].startingAnimIndex = 1;
			aiAnim[1].StandTrack(1);
			aiAnim[2].startingAnimIndex = 0;
			aiAnim[2].StandTrack(0);
			aiAnim[3].startingAnimIndex = 1;
			aiAnim[3].StandTrack(1);
			aiAnim[4].startingAnimIndex = 2;
			aiAnim[4].StandTrack(2);
			aiAnim[5].startingAnimIndex = 0;
			aiAnim[5].StandTrack(0);
			aiAnim[6].startingAnimIndex = 2;
			aiAnim[6].StandTrack(2);
			aiMaxAcc = aiMaxAccSpeed;
			aiMinAcc = aiMinAccSpeed;


			startingBlocks100mGO.SetActive(false);
			startingBlocks110mGO.SetActive(true);
			startingBlocks200mGO.SetActive(false);
			startingBlocks400mGO.SetActive(false);

			if (uiTandF.tutorialHelper != null)
			{
				uiTandF.SetUpTutorialHurdles();
			}

			// Eight hurdles per lane array are stood back up.
			for (int i = 0; i < 8; i++)
			{
				hurdlesLane2[i].ResetHurdle();
				hurdlesLane4[i].ResetHurdle();
				hurdlesLane6[i].ResetHurdle();
				hurdlesLane8[i].ResetHurdle();
			}

			SetUpCoins();
		}







		/////////////////////////////
		/////////// 400m code  /////////
		else if (gameData.eventId == GameData.EVT_400M)
		{
			markerLongjumpAthlete.SetActive(false);
			runnerRB.transform.position = runnerStartPos400m.transform.position;
			runnerRB.transform.rotation = runnerStartPos400m.transform.rotation;
			raceStatus = GameData.RACE_ON_YOUR_MARKS;
			camDirector.SetRaceCam400m();
			athleteAnim.startingAnimIndex = 3;
			athleteAnim.StandTrack(3);

			for (int i = 0; i < numAthleteAnimations; i++)
			{
				aiRMC[i].Reset();
				aiRMC[i].aiIsOnMarks = 0;
				aiRMC[i].aiOnMarksTime = 0f;
				aiRMC[i].aiOnMarksTimeMax = UnityEngine.Random.Range(0.5f, 1.5f);
				aiRMC[i].speed = 0f;
				aiRMC[i].aiSpeedMax = UnityEngine.Random.Range(12.3f, 13.8f);
				aiRMC[i].aiReactionTimeMax = UnityEngine.Random.Range(0.3f, 0.6f);
				aiRMC[i].aiReactionTime = 0f;
				aiAnimGO[i].transform.position = aiStartPos400m[i].transform.position;
				aiAnimGO[i].transform.rotation = aiStartPos400m[i].transform.rotation;
				aiRMC[i].airborneState.raceOver = false;
				aiRMC[i].airborneState.toSloMo = false;
				aiRMC[i].airborneState.toSlowDown = false;
				aiRaceTime[i] = 0f;
			}

			aiAnim[0].startingAnimIndex = 3;
			aiAnim[0].StandTrack(3);
			aiAnim[1].startingAnimIndex = 1;
			aiAnim[1].StandTrack(1);
			aiAnim[2].startingAnimIndex = 0;
			aiAnim[2].StandTrack(0);
			aiAnim[3].startingAnimIndex = 1;
			aiAnim[3].StandTrack(1);
			aiAnim[4].startingAnimIndex = 2;
			aiAnim[4].StandTrack(2);
			aiAnim[5].startingAnimIndex = 0;
			aiAnim[5].StandTrack(0);
			aiAnim[6].startingAnimIndex = 2;
			aiAnim[6].StandTrack(2);
			aiMaxAcc = aiMaxAccSpeed;
			aiMinAcc = aiMinAccSpeed;


			startingBlocks100mGO.SetActive(false);
			startingBlocks110mGO.SetActive(false);
			startingBlocks200mGO.SetActive(false);
			startingBlocks400mGO.SetActive(true);

			SetUpCoins();
		}






		/////////////////////////////
		/////////// 200m code  /////////
		else if (gameData.eventId == GameData.EVT_200M)
		{
			markerLongjumpAthlete.SetActive(false);
			runnerRB.transform.position = runnerStartPos200m.transform.position;
			runnerRB.transform.rotation = runnerStartPos200m.transform.rotation;
			raceStatus = GameData.RACE_ON_YOUR_MARKS;
			// The 200 m uses the same race camera as the 400 m.
			camDirector.SetRaceCam400m();
			athleteAnim.startingAnimIndex = 3;
			athleteAnim.StandTrack(3);

			for (int i = 0; i < numAthleteAnimations; i++)
			{
				aiRMC[i].Reset();
				aiRMC[i].aiIsOnMarks = 0;
				aiRMC[i].aiOnMarksTime = 0f;
				aiRMC[i].aiOnMarksTimeMax = UnityEngine.Random.Range(0.5f, 1.5f);
				aiRMC[i].speed = 0f;
				aiRMC[i].aiSpeedMax = UnityEngine.Random.Range(12.3f, 13.8f);
				aiRMC[i].aiReactionTimeMax = UnityEngine.Random.Range(0.3f, 0.6f);
				aiRMC[i].aiReactionTime = 0f;
				aiAnimGO[i].transform.position = aiStartPos200m[i].transform.position;
				aiAnimGO[i].transform.rotation = aiStartPos200m[i].transform.rotation;
				aiRMC[i].airborneState.raceOver = false;
				aiRMC[i].airborneState.toSloMo = false;
				aiRMC[i].airborneState.toSlowDown = false;
				aiRaceTime[i] = 0f;
			}

			aiAnim[0].startingAnimIndex = 3;
			aiAnim[0].StandTrack(3);
			aiAnim[1].startingAnimIndex = 1;
			aiAnim[1].StandTrack(1);
			aiAnim[2].startingAnimIndex = 0;
			aiAnim[2].StandTrack(0);
			aiAnim[3].startingAnimIndex = 1;
			aiAnim[3].StandTrack(1);
			aiAnim[4].startingAnimIndex = 2;
			aiAnim[4].StandTrack(2);
			aiAnim[5].startingAnimIndex = 0;
			aiAnim[5].StandTrack(0);
			aiAnim[6].startingAnimIndex = 2;
			aiAnim[6].StandTrack(2);
			aiMaxAcc = aiMaxAccSpeed;
			aiMinAcc = aiMinAccSpeed;

			startingBlocks100mGO.SetActive(false);
			startingBlocks110mGO.SetActive(false);
			startingBlocks200mGO.SetActive(true);
			startingBlocks400mGO.SetActive(false);


			SetUpCoins();
		}


		runnerRB.velocity = new Vector3(0f, 0f, 0f);
		runnerRB.angularVelocity = new Vector3(0f, 0f, 0f);
		jumpStatus = 0;
		loopIndex = 0;
		hasJumpedTwice = false;
	}


	/// <summary>
	/// Places the medallists on the podium from medalLane. A lane becomes an AI index by
	/// subtracting 1 for lanes 1 to 3 and 2 for lanes 5 to 8, since lane 4 is the player: lane 6
	/// gives aiAnim[4]. Medallists are placed only when the player holds one of the three places,
	/// and only the gold medallist gets medalFinish 1.
	/// </summary>
	void CalculatePodiumIds()
	{
		print("=>CalculatePodiumIds");
		//reset the starting positions
		for (int i = 0; i < numAthleteAnimations; i++)
		{
			// All AI are first moved back to their 100 m start marks, so every non-medallist
			// stands there during the podium.
			aiAnimGO[i].transform.position = aiStartPos100m[i].transform.position;
			aiAnimGO[i].transform.rotation = aiStartPos100m[i].transform.rotation;
		}


		//make sure animator is set to default
		athleteAnim.medalFinish = 0;
		aiAnim[0].medalFinish = 0;
		aiAnim[1].medalFinish = 0;
		aiAnim[2].medalFinish = 0;
		aiAnim[3].medalFinish = 0;
		aiAnim[4].medalFinish = 0;
		aiAnim[5].medalFinish = 0;
		aiAnim[6].medalFinish = 0;
		athleteAnim.isLongJumpLanded = 0;

		///////////////gold
		if (medalLane[0] == 4)
		{
			athleteAnim.medalFinish = 1;
			athleteAnim.StandPodium();
			athleteAnimGO.transform.position = medalPodiumPos[0].transform.position;
			athleteAnimGO.transform.rotation = medalPodiumPos[0].transform.rotation;

			//set up the silver medal
			int index;
			if (medalLane[1] <= 3)
			{
				index = 1;
			}
			else
			{
				//lanes 5-8 are at indexes 3-6 in the runner array, so need to take away 2 off the value
				index = 2;
			}

			aiAnimGO[medalLane[1] - index].transform.position = medalPodiumPos[1].transform.position;
			aiAnimGO[medalLane[1] - index].transform.rotation = medalPodiumPos[1].transform.rotation;
			aiAnim[medalLane[1] - index].StandPodium();

			//set up the bronze medal
			if (medalLane[2] <= 3)
			{
				index = 1;
			}
			else
			{
				//lanes 5-8 are at indexes 3-6 in the runner array, so need to take away 2 off the value
				index = 2;
			}

			aiAnimGO[medalLane[2] - index].transform.position = medalPodiumPos[2].transform.position;
			aiAnimGO[medalLane[2] - index].transform.rotation = medalPodiumPos[2].transform.rotation;
			aiAnim[medalLane[2] - index].StandPodium();
		}
		///////////////silver
		else if (medalLane[1] == 4)
		{
			athleteAnim.StandPodium();
			athleteAnimGO.transform.position = medalPodiumPos[1].transform.position;
			athleteAnimGO.transform.rotation = medalPodiumPos[1].transform.rotation;

			//set up the gold medal
			int index;
			if (medalLane[0] <= 3)
			{
				index = 1;
			}
			else
			{
				//lanes 5-8 are at indexes 3-6 in the runner array, so need to take away 2 off the value
				index = 2;
			}

			aiAnimGO[medalLane[0] - index].transform.position = medalPodiumPos[0].transform.position;
			aiAnimGO[medalLane[0] - index].transform.rotation = medalPodiumPos[0].transform.rotation;
			aiAnim[medalLane[0] - index].medalFinish = 1;
			aiAnim[medalLane[0] - index].StandPodium();

			//set up the bronze medal
			if (medalLane[2] <= 3)
			{
				index = 1;
			}
			else
			{
				//lanes 5-8 are at indexes 3-6 in the runner array, so need to take away 2 off the value
				index = 2;
			}

			aiAnimGO[medalLane[2] - index].transform.position = medalPodiumPos[2].transform.position;
			aiAnimGO[medalLane[2] - index].transform.rotation = medalPodiumPos[2].transform.rotation;
			aiAnim[medalLane[2] - index].StandPodium();
		}
		/////////////bronze
		else if (medalLane[2] == 4)
		{
			athleteAnim.StandPodium();
			athleteAnimGO.transform.position = medalPodiumPos[2].transform.position;
			athleteAnimGO.transform.rotation = medalPodiumPos[2].transform.rotation;

			//set up the gold medal
			int index;
			if (medalLane[0] <= 3)
			{
				index = 1;
			}
			else
			{
				//lanes 5-8 are at indexes 3-6 in the runner array, so need to take away 2 off the value
				index = 2;
			}

			aiAnimGO[medalLane[0] - index].transform.position = medalPodiumPos[0].transform.position;
			aiAnimGO[medalLane[0] - index].transform.rotation = medalPodiumPos[0].transform.rotation;
			aiAnim[medalLane[0] - index].medalFinish = 1;
			aiAnim[medalLane[0] - index].StandPodium();

			//set up the silver medal
			if (medalLane[1] <= 3)
			{
				index = 1;
			}
			else
			{
				//lanes 5-8 are at indexes 3-6 in the runner array, so need to take away 2 off the value
				index = 2;
			}

			aiAnimGO[medalLane[1] - index].transform.position = medalPodiumPos[1].transform.position;
			aiAnimGO[medalLane[1] - index].transform.rotation = medalPodiumPos[1].transform.rotation;
			aiAnim[medalLane[1] - index].StandPodium();
		}
	}


	/// <summary>
	/// Stores gameState and does that state's one-off work; states without a branch, such as 2 and
	/// 8, only store the number. State 3 shows the runners and name panels, 4 resets the input
	/// delay, 5 hides the feet, 6 builds the podium and 7 hides the runners for the map camera.
	/// </summary>
	public void SetGameState(int state)
	{
		gameState = state;
		if (state == 1)
		{   //select event

			athleteAnimGO.SetActive(false);
			for (int i = 0; i < numAthleteAnimations; i++)
			{
				aiAnimGO[i].SetActive(false);
			}

			uiTandF.StartBringOnSelectEvent();
			cineCamera.StartStadiumCamHigh();
		}
		else if (state == 2)
		{   //multiplayer set up

		}
		else if (state == 3)
		{   //race set up


			cineCamera.Stop();

			athleteAnimGO.SetActive(true);
			for (int i = 0; i < numAthleteAnimations; i++)
			{
				aiAnimGO[i].SetActive(true);
			}

			if (gameData.eventId == GameData.EVT_LONG_JUMP ||
			    gameData.eventId == GameData.EVT_LONG_JUMP_MP)
			{
				uiTandF.StartBringOnNamePanels(1);
				// The long jump has no start sequence, so raceStatus is put straight at RACE_GO
				// and the AI runners are hidden again.
				raceStatus = GameData.RACE_GO;
				for (int i = 0; i < numAthleteAnimations; i++)
				{
					aiAnimGO[i].SetActive(false);
				}
			}
			else
			{
				uiTandF.StartBringOnNamePanels(0);
			}
		}
		else if (state == 4)
		{   //go!
			raceOverElapsedTime = 0f;
			if (gameData.eventId == GameData.EVT_LONG_JUMP ||
			    gameData.eventId == GameData.EVT_LONG_JUMP_MP)
			{
				athleteAnim.GetSetStanding();
			}

			buttonElapsed = 0f;
		}
		else if (state == 6)
		{   //podium
			raceOverElapsedTime = 0f;
			for (int i = 0; i < numAthleteAnimations; i++)
			{
				aiAnimGO[i].SetActive(true);
			}

			CalculatePodiumIds();
			camDirector.SetMedalCam();
		}
		else if (state == 5)
		{   //race over
			uiTandF.BringOffFeet();
			raceOverElapsedTime = 0f;
		}
		else if (state == 7)
		{   //map race over
			athleteAnimGO.SetActive(false);
			for (int i = 0; i < numAthleteAnimations; i++)
			{
				aiAnimGO[i].SetActive(false);
			}

			cineCamera.StartStadiumCamLow();
		}
	}

	/// <summary>
	/// Stores the event and configures it: run-up top speed, hurdle visibility and, for the long
	/// jump, fresh AI distances, a zeroed jump count and cleared bests. It always ends with Reset,
	/// which reads the event id stored here.
	/// </summary>
	void SelectEvent(int eventNum)
	{
		gameData.eventId = eventNum;
		longJumpVisualGO.SetActive(false);
		print("=>SelectEvent gameData.eventId[" + gameData.eventId + "]");

		if (gameData.eventId == GameData.EVT_LONG_JUMP ||
		    gameData.eventId == GameData.EVT_LONG_JUMP_MP)
		{
			longJumpVisualGO.SetActive(true);
			playerRMC.maxSpeed = maxSpeedLongJump;
			for (int i = 0; i < hurdleGO.Length; i++)
			{
				hurdleGO[i].SetActive(false);
			}

			numberOfJumps = 0;
			currentPlayerTurn = 1;

			// All slots but the last get a random AI distance from 6 to 9.2; slot 7 belongs to the
			// player and starts at 0, which assumes aiJumpDist has eight entries.
			for (int i = 0; i < aiJumpDist.Length - 1; i++)
			{
				aiJumpDist[i] = UnityEngine.Random.Range(6f, 9.2f);
			}

			aiJumpDist[7] = 0f;

			longJumpDistanceBest[0] = 0f;
			longJumpDistanceBest[1] = 0f;
			longJumpDistanceBest[2] = 0f;
			longJumpDistanceBest[3] = 0f;
		}
		else if (eventNum == GameData.EVT_100M)
		{
			playerRMC.maxSpeed = maxSpeed;
			commentator.PlayCommentator(CommentatorManager.COM_PRE_RACE);
			for (int i = 0; i < hurdleGO.Length; i++)
			{
				hurdleGO[i].SetActive(false);
			}
		}
		else if (eventNum == GameData.EVT_110M_HURDLES)
		{
			playerRMC.maxSpeed = maxSpeedHurdles;
			commentator.PlayCommentator(CommentatorManager.COM_PRE_RACE);
			// Only the first four hurdle objects are shown for the hurdles event, so hurdleGO
			// needs at least four entries.
			hurdleGO[0].SetActive(true);
			hurdleGO[1].SetActive(true);
			hurdleGO[2].SetActive(true);
			hurdleGO[3].SetActive(true);
		}
		else if (eventNum == GameData.EVT_400M)
		{
			playerRMC.maxSpeed = maxSpeed;
			commentator.PlayCommentator(CommentatorManager.COM_PRE_RACE);
			for (int i = 0; i < hurdleGO.Length; i++)
			{
				hurdleGO[i].SetActive(false);
			}
		}
		else if (eventNum == GameData.EVT_200M)
		{
			playerRMC.maxSpeed = maxSpeed;
			commentator.PlayCommentator(CommentatorManager.COM_PRE_RACE);
			for (int i = 0; i < hurdleGO.Length; i++)
			{
				hurdleGO[i].SetActive(false);
			}
		}

		Reset();
	}


	void CalculateAiSpeed()
	{
		for (int i = 0; i < numAthleteAnimations; i++)
		{
			CalculateAiSpeed(aiRMC[i]);
		}
	}

	/// <summary>
	/// Per AI during RACE_GO: the reaction timer grows each frame and, once it passes its limit, a
	/// stopped runner is switched to running and its acceleration is recalculated every frame.
	/// Finished runners are skipped. The parameter hides the aiRMC array field inside this method.
	/// </summary>
	void CalculateAiSpeed(RunnerAiMoveControl aiRMC)
	{
		if (!aiRMC.airborneState.raceOver)
		{
			aiRMC.aiReactionTime += Time.deltaTime;
			if (aiRMC.aiReactionTime >= aiRMC.aiReactionTimeMax)
			{
				if (aiRMC.runStatus == RunnerAiMoveControl.RUN_STOP)
				{
					aiRMC.runStatus = RunnerAiMoveControl.RUN_START;
				}

				aiRMC.CalculateAccelerationRate();
			}
		}
	}

	/// <summary>
	/// Hands the interval between the last two alternating steps to the runner before it
	/// recalculates acceleration; the caller then zeroes the interval for the next step.
	/// </summary>
	void CalculateSpeed()
	{
		playerRMC.elapsedTimeBetweenSteps = gameData.elapsedTimeBetweenSteps;
		playerRMC.CalculateAccelerationRate();
	}

	/// <summary>
	/// Handles a right-foot step, taken on release. Nothing happens while raceStatus is at or below
	/// RACE_ON_YOUR_MARKS. The first step starts running with the event's start animation; a step
	/// after a left step updates speed; two rights in a row are ignored, but the interval keeps
	/// growing. Example: left at 0 s and right at 0.25 s pass 0.25. State 8 mutes the footstep
	/// sound.
	/// </summary>
	void RightFoot()
	{
		if (raceStatus > GameData.RACE_ON_YOUR_MARKS)
		{
			if (gameState != 8)
			{
				audioRightFootSFX.clip = snd_footstep[UnityEngine.Random.Range(0, snd_footstep.Length)];
				audioRightFootSFX.Play();
			}

			stepId = 2;
			if (lastStepId == 0)
			{
				print("=>FIRST Right Step");
				movingStatus = 1;
				playerRMC.runStatus = RunnerMoveControl.RUN_START;
				if (gameData.eventId == GameData.EVT_LONG_JUMP ||
				    gameData.eventId == GameData.EVT_LONG_JUMP_MP)
				{
					athleteAnim.GoStandingStart();
				}
				else
				{
					athleteAnim.Go();
				}
			}
			else if (stepId != lastStepId)
			{
				CalculateSpeed();
				gameData.elapsedTimeBetweenSteps = 0f;
			}
			else
			{
				print("=>BAD Right Step");
			}

			lastStepId = stepId;
		}
	}

	/// <summary>
	/// Mirror of RightFoot for the left foot, using stepId 1.
	/// </summary>
	void LeftFoot()
	{
		if (raceStatus > GameData.RACE_ON_YOUR_MARKS)
		{
			if (gameState != 8)
			{
				audioLeftFootSFX.clip = snd_footstep[UnityEngine.Random.Range(0, snd_footstep.Length)];
				audioLeftFootSFX.Play();
			}

			stepId = 1;
			if (lastStepId == 0)
			{
				print("=>FIRST Left Step");
				movingStatus = 1;
				playerRMC.runStatus = RunnerMoveControl.RUN_START;
				if (gameData.eventId == GameData.EVT_LONG_JUMP ||
				    gameData.eventId == GameData.EVT_LONG_JUMP_MP)
				{
					athleteAnim.GoStandingStart();
				}
				else
				{
					athleteAnim.Go();
				}
			}
			else if (stepId != lastStepId)
			{
				CalculateSpeed();
				gameData.elapsedTimeBetweenSteps = 0f;
			}
			else
			{
				print("=>BAD Left Step");
			}

			lastStepId = stepId;
		}
	}

	void JumpOff()
	{
		print("=>JumpOff");
		// Impulse up and forward along x and y, scaled by jumpPower; jumpPower 2 gives (40, 40,
		// 0).
		Vector3 jump = new Vector3(20, 20, 0);
		runnerRB.AddForce(jump * jumpPower, ForceMode.Impulse);
	}

	void Jump()
	{
		// Straight-up impulse of 40 × jumpPower.
		Vector3 jump = new Vector3(0, 40, 0);
		runnerRB.AddForce(jump * jumpPower, ForceMode.Impulse);
	}

	/// <summary>
	/// Take-off impulse. speedJumpFactor is (maxSpeed + speed) / maxSpeed, so it runs from 1 when
	/// standing to 2 at top speed. For example, maxSpeed 10 and speed 8 give 1.8. bonusBoost
	/// rewards taking off close to the board. At 0.3 widths, takeOffDistanceHundredths = 30, giving 70 -
	/// 30*0.0225 = 69.325, then *0.0001 = 0.0069. A foul or a take-off more than 0.7 widths away
	/// gets no bonus.
	/// </summary>
	void LongJump()
	{
		print("=>LongJump");
		Vector3 jump = new Vector3(40, 35, 0);
		float speedJumpFactor = (playerRMC.maxSpeed + playerRMC.speed) / playerRMC.maxSpeed;
		print("speedJumpFactor = " + speedJumpFactor);


		print("jumpPower = " + jumpPower);
		float bonusBoost = 0f;
		float takeOffDistanceHundredths = distanceToBoardAtTakeOff * 100;

		if (!isFoulJump && takeOffDistanceHundredths <= 70f)
		{
			bonusBoost = 70f - takeOffDistanceHundredths * 0.0225f;
			print("1.bonusBoost = " + bonusBoost);
			bonusBoost = bonusBoost * 0.0001f;
			print("2.bonusBoost = " + bonusBoost);
		}

		if (!isFoulJump)
		{
			uiTandF.BringOnLongJumpStatusScreen(1);
		}
		else
		{
			uiTandF.BringOnLongJumpStatusScreen(0);
		}

		athleteAnim.LongJumpTakeOff();
		sFX.Jump01();
		// Worked impulse: jumpPower 1, bonus 0.0069 and speedJumpFactor 1.8 give (40, 35, 0) ×
		// 1.0069 × 1.8 ≈ (72.5, 63.4, 0). The bonus adds to jumpPower, so its share shrinks as
		// jumpPower grows.
		runnerRB.AddForce(jump * (jumpPower + bonusBoost) * speedJumpFactor, ForceMode.Impulse);
	}

	/// <summary>
	/// A foot press counts toward step achievements, updates the pad graphic and re-arms take-off
	/// by clearing jumpStatus.
	/// </summary>
	void PutRightFootDown()
	{
		gameData.HandleStepsAchievements();
		uiTandF.RightFootDown();
		rightFootDown = true;
		rightFootUp = false;
		jumpStatus = 0;
	}

	void PutLeftFootDown()
	{
		gameData.HandleStepsAchievements();
		uiTandF.LeftFootDown();
		leftFootDown = true;
		leftFootUp = false;
		jumpStatus = 0;
	}

	/// <summary>
	/// Lifting only changes flags and the pad graphic; the step itself has already been handled by
	/// the caller through LeftFoot or RightFoot.
	/// </summary>
	void LiftRightFootUp()
	{
		uiTandF.RightFootUp();
		rightFootUp = true;
		rightFootDown = false;
	}

	void LiftLeftFootUp()
	{
		uiTandF.LeftFootUp();
		leftFootUp = true;
		leftFootDown = false;
	}


	/// <summary>
	/// Steers runners around the bends for the 200 m and 400 m. Each runner aims at its current
	/// waypoint and moves on once within 1 unit (player) or 1.4 (AI). Rotation turns deltaTime × 5
	/// of the remaining angle each frame, about 8% at 60 fps, and Mathf.Min keeps the aim on the
	/// last waypoint after the index passes the end.
	/// </summary>
	void WayPointsBendRunning()
	{
		if (gameData.eventId == GameData.EVT_200M)
		{
			//runner
			if (wP200m.currentWp < wP200m.waypoints.Length)
			{
				float distToWP = Vector3.Distance(athleteAnimGO.transform.position,
					wP200m.waypoints[wP200m.currentWp].transform.position);
				if (distToWP <= 1f)
				{
					wP200m.currentWp++;
				}

				Quaternion lookAtWP =
					Quaternion.LookRotation(wP200m.waypoints[Mathf.Min(wP200m.currentWp, wP200m.waypoints.Length - 1)].transform.position -
					                        athleteAnimGO.transform.position);
				athleteAnimGO.transform.rotation = Quaternion.Slerp(athleteAnimGO.transform.rotation, lookAtWP,
					Time.deltaTime * 5f);
			}

			//ai
			for (int i = 0; i < wP200mLaneAI.Length; i++)
			{
				// An AI whose index has run past the end, or whose waypoint is null, is not
				// steered; its index just keeps counting up each frame.
				if (wP200mLaneAI[i].currentWp < wP200mLaneAI[i].waypoints.Length && wP200mLaneAI[i].waypoints[wP200mLaneAI[i].currentWp] != null)
				{
					float distToWP = Vector3.Distance(aiAnimGO[i].transform.position,
						wP200mLaneAI[i].waypoints[wP200mLaneAI[i].currentWp].transform.position);
					if (distToWP <= 1.4f)
					{
						wP200mLaneAI[i].currentWp += 1;
					}

					Quaternion lookAtWP =
						Quaternion.LookRotation(wP200mLaneAI[i].waypoints[Mathf.Min(wP200mLaneAI[i].currentWp, wP200mLaneAI[i].waypoints.Length - 1)].transform
							.position - aiAnimGO[i].transform.position);
					aiAnimGO[i].transform.rotation =
						Quaternion.Slerp(aiAnimGO[i].transform.rotation, lookAtWP, Time.deltaTime * 5f);
				}
				else
				{
					wP200mLaneAI[i].currentWp += 1;
				}
			}
		}
		else if (gameData.eventId == GameData.EVT_400M)
		{
			//runner
			if (wP400m.currentWp < wP400m.waypoints.Length)
			{
				float distToWP = Vector3.Distance(athleteAnimGO.transform.position,
					wP400m.waypoints[wP400m.currentWp].transform.position);
				if (distToWP <= 1f)
				{
					wP400m.currentWp++;
					// After waypoint 20 the 400 m starting blocks are hidden.
					if (wP400m.currentWp > 20)
					{
						startingBlocks400mGO.SetActive(false);
					}
				}

				Quaternion lookAtWP =
					Quaternion.LookRotation(wP400m.waypoints[Mathf.Min(wP400m.currentWp, wP400m.waypoints.Length - 1)].transform.position -
					                        athleteAnimGO.transform.position);
				athleteAnimGO.transform.rotation = Quaternion.Slerp(athleteAnimGO.transform.rotation, lookAtWP,
					Time.deltaTime * 5f);
			}

			//ai
			for (int i = 0; i < wP400mLaneAI.Length; i++)
			{
				if (wP400mLaneAI[i].currentWp < wP400mLaneAI[i].waypoints.Length && wP400mLaneAI[i].waypoints[wP400mLaneAI[i].currentWp] != null)
				{
					float distToWP = Vector3.Distance(aiAnimGO[i].transform.position,
						wP400mLaneAI[i].waypoints[wP400mLaneAI[i].currentWp].transform.position);
					if (distToWP <= 1.4f)
					{
						wP400mLaneAI[i].currentWp += 1;
					}

					Quaternion lookAtWP =
						Quaternion.LookRotation(wP400mLaneAI[i].waypoints[Mathf.Min(wP400mLaneAI[i].currentWp, wP400mLaneAI[i].waypoints.Length - 1)].transform
							.position - aiAnimGO[i].transform.position);
					aiAnimGO[i].transform.rotation =
						Quaternion.Slerp(aiAnimGO[i].transform.rotation, lookAtWP, Time.deltaTime * 5f);
				}
				else
				{
					wP400mLaneAI[i].currentWp += 1;
				}
			}
		}
	}


	/// <summary>
	/// Reloads the coin total from the profile so that the HUD matches the stored coins, then
	/// brings on the main menu buttons.
	/// </summary>
	public void CheckOnXPAndCoins()
	{
		coinCount = PlayerProfiles.GetCoinCount(currentPlayerProfile);

		uiTandF.coinData.text = coinCount.ToString();
		uiTandF.StartBringOnMainGameButtons();
	}



	/////////////////////////
	// next button

	public void NextButton()
	{
		// In states 5 and 8, a track race or a third long jump ends the event; otherwise another
		// long-jump attempt starts. Medal lanes for track races were set when the race completed;
		// for the long jump they come from the standings computed at landing.
		if (gameState == 5 || gameState == 8)
		{
			if (gameData.eventId == GameData.EVT_LONG_JUMP && numberOfJumps == 3 ||
			    gameData.eventId == GameData.EVT_LONG_JUMP_MP && numberOfJumps == 3 ||
			    gameData.eventId == GameData.EVT_100M ||
			    gameData.eventId == GameData.EVT_400M ||
			    gameData.eventId == GameData.EVT_200M ||
			    gameData.eventId == GameData.EVT_110M_HURDLES)
			{
				//Check for gold medals
				if (gameData.eventId == GameData.EVT_LONG_JUMP && numberOfJumps == 3 ||
				    gameData.eventId == GameData.EVT_LONG_JUMP_MP && numberOfJumps == 3)
				{
					GetMedalLanes();
				}

				// A medal for lane 4 leads to the podium, unless a tutorial helper is present, in
				// which case play goes to the map state as after a race without a medal. Gold also
				// counts toward the gold-medal achievements.
				if (medalLane[0] == 4 || medalLane[1] == 4 || medalLane[2] == 4)
				{
					if (uiTandF.tutorialHelper == null)
					{
						uiTandF.BringOffReplayButton();
						uiTandF.StartBringOffStandingsPanels();
						uiTandF.BringOffNextButton();
						SetGameState(6);
						CheckOnXPAndCoins();

						if (medalLane[0] == 4 && uiTandF.tutorialHelper == null)
						{
							HandleGoldMedalsWon();
						}
					}
					else
					{
						SetGameState(7);
						uiTandF.BringOffReplayButton();
						uiTandF.StartBringOffStandingsPanels();
						uiTandF.BringOffNextButton();
						CheckOnXPAndCoins();
					}
				}
				else
				{
					SetGameState(7);
					uiTandF.BringOffReplayButton();
					uiTandF.StartBringOffStandingsPanels();
					uiTandF.BringOffNextButton();
					CheckOnXPAndCoins();
				}
			}
			else
			{
				// Next long-jump attempt: the scene is reset and play resumes in state 4, with the
				// landing flag cleared so the landing block can fire again.
				Reset();
				playerRMC.airborneState.hasLanded = false;
				uiTandF.StartBringOffStandingsPanels();
				uiTandF.BringOffNextButton();
				uiTandF.BringOnFeet();
				uiTandF.sfxTrackMusic.FadeDownMusic();
				uiTandF.sfxTrackMusic.FadeUpCrowd();
				SetGameState(4);
			}
		}
		else if (gameState == 3 && gameData.eventId == GameData.EVT_LONG_JUMP ||
		         gameData.eventId == GameData.EVT_LONG_JUMP_MP)
		{
			// By C# precedence this branch runs in state 3 for the single-player long jump, or in
			// any state other than 5 and 8 for the multiplayer long jump; it starts play the same
			// way as above.
			Reset();
			playerRMC.airborneState.hasLanded = false;
			uiTandF.StartBringOffStandingsPanels();
			uiTandF.BringOffNextButton();
			uiTandF.BringOnFeet();
			uiTandF.sfxTrackMusic.FadeDownMusic();
			uiTandF.sfxTrackMusic.FadeUpCrowd();
			SetGameState(4);
		}
	}

	/// <summary>
	/// Resolves each of the three coin rows once. On the first frame any AI or the player touches a
	/// coin in a row, that row is marked reached, the pickup sound plays and every coin not
	/// collected that frame shrinks and hides, so runners arriving later get nothing. AI pickups
	/// only animate their coin; only the player's pickup adds to the count.
	/// </summary>
	void CoinChecker()
	{
		int coinCounter = 0;
		if (!coinsReached1)
		{
			coinCounter = 0;
			for (int i = 0; i < numAthleteAnimations; i++)
			{
				// AI runner i collects coin i of the row.
				if (aiRMC[i].airborneState.isCoinCollected1)
				{
					coins1[i].GetComponent<CoinCollectAmazon>().Collected();
					aiRMC[i].airborneState.isCoinCollected1 = false;
					coinCounter++;
				}
			}

			if (CoinCollectCheck(1))
			{
				coinCounter++;
			}

			if (coinCounter > 0)
			{
				sFX.PickupBonus();
				coinsReached1 = true;
				for (int i = 0; i < coins1.Length; i++)
				{
					if (!coins1[i].GetComponent<CoinCollectAmazon>().isCollected)
					{
						coins1[i].GetComponent<BlindScaleProfile>().ScaleDownAll();
						coins1[i].GetComponent<CoinCollectAmazon>().Hide();
					}
				}
			}
		}

		if (!coinsReached2)
		{
			coinCounter = 0;
			for (int i = 0; i < numAthleteAnimations; i++)
			{
				if (aiRMC[i].airborneState.isCoinCollected2)
				{
					coins2[i].GetComponent<CoinCollectAmazon>().Collected();
					aiRMC[i].airborneState.isCoinCollected2 = false;
					coinCounter++;
				}
			}

			if (CoinCollectCheck(2))
			{
				coinCounter++;
			}

			if (coinCounter > 0)
			{
				sFX.PickupBonus();
				coinsReached2 = true;
				for (int i = 0; i < coins2.Length; i++)
				{
					if (!coins2[i].GetComponent<CoinCollectAmazon>().isCollected)
					{
						coins2[i].GetComponent<BlindScaleProfile>().ScaleDownAll();
						coins2[i].GetComponent<CoinCollectAmazon>().Hide();
					}
				}
			}
		}

		if (!coinsReached3)
		{
			coinCounter = 0;
			for (int i = 0; i < numAthleteAnimations; i++)
			{
				if (aiRMC[i].airborneState.isCoinCollected3)
				{
					coins3[i].GetComponent<CoinCollectAmazon>().Collected();
					aiRMC[i].airborneState.isCoinCollected3 = false;
					coinCounter++;
				}
			}

			if (CoinCollectCheck(3))
			{
				coinCounter++;
			}

			if (coinCounter > 0)
			{
				sFX.PickupBonus();
				coinsReached3 = true;
				for (int i = 0; i < coins3.Length; i++)
				{
					if (!coins3[i].GetComponent<CoinCollectAmazon>().isCollected)
					{
						coins3[i].GetComponent<BlindScaleProfile>().ScaleDownAll();
						coins3[i].GetComponent<CoinCollectAmazon>().Hide();
					}
				}
			}
		}
	}
	/// <summary>
	/// Adds one gold medal to each of the four gold-medal tiers; for the single-player long jump
	/// only after the third jump.
	/// </summary>
	void HandleGoldMedalsWon()
	{
		if(gameData.eventId == GameData.EVT_LONG_JUMP)
		{
			if(this.numberOfJumps == 3)
			{
				AchievementData goldMedalAchieved = achievementManager.achievements[(int)ACHIEVEMENTS.GOLD_MEDALS_1];
				AchievementData goldMedals5Achieved = achievementManager.achievements[(int)ACHIEVEMENTS.GOLD_MEDALS_5];
				AchievementData goldMedals10Achieved = achievementManager.achievements[(int)ACHIEVEMENTS.GOLD_MEDALS_10];
				AchievementData goldMedals25Achieved = achievementManager.achievements[(int)ACHIEVEMENTS.GOLD_MEDALS_25];
				goldMedalAchieved.IncrementAchievementValue();
				goldMedals5Achieved.IncrementAchievementValue();
				goldMedals10Achieved.IncrementAchievementValue();
				goldMedals25Achieved.IncrementAchievementValue();
			}
		}
		else
		{
			AchievementData goldMedalAchieved = achievementManager.achievements[(int)ACHIEVEMENTS.GOLD_MEDALS_1];
			AchievementData goldMedals5Achieved = achievementManager.achievements[(int)ACHIEVEMENTS.GOLD_MEDALS_5];
			AchievementData goldMedals10Achieved = achievementManager.achievements[(int)ACHIEVEMENTS.GOLD_MEDALS_10];
			AchievementData goldMedals25Achieved = achievementManager.achievements[(int)ACHIEVEMENTS.GOLD_MEDALS_25];
			goldMedalAchieved.IncrementAchievementValue();
			goldMedals5Achieved.IncrementAchievementValue();
			goldMedals10Achieved.IncrementAchievementValue();
			goldMedals25Achieved.IncrementAchievementValue();
		}
	}

	/// <summary>
	/// Checks the player's flag for row num and, if set, collects the player's coin at index 7,
	/// adds one coin, saves the total to the profile at once and updates the HUD. Any num other
	/// than 1 to 3 returns false. Each coin collected also advances all four coin achievements by
	/// one.
	/// </summary>
	bool CoinCollectCheck(int num)
	{
		bool collected = false;
		if (num == 1)
		{
			if (playerRMC.airborneState.isCoinCollected1)
			{
				coins1[7].GetComponent<CoinCollectAmazon>().Collected();
				coinCount++;
				PlayerProfiles.SetCoinCount(currentPlayerProfile, coinCount);
				uiTandF.coinData.text = coinCount.ToString();
				playerRMC.airborneState.isCoinCollected1 = false;
				collected = true;
			}
		}
		else if (num == 2)
		{
			if (playerRMC.airborneState.isCoinCollected2)
			{
				coins2[7].GetComponent<CoinCollectAmazon>().Collected();
				coinCount++;
				PlayerProfiles.SetCoinCount(currentPlayerProfile, coinCount);
				uiTandF.coinData.text = coinCount.ToString();
				playerRMC.airborneState.isCoinCollected2 = false;
				collected = true;
			}
		}
		else if (num == 3)
		{
			if (playerRMC.airborneState.isCoinCollected3)
			{
				coins3[7].GetComponent<CoinCollectAmazon>().Collected();
				coinCount++;
				PlayerProfiles.SetCoinCount(currentPlayerProfile, coinCount);
				uiTandF.coinData.text = coinCount.ToString();
				playerRMC.airborneState.isCoinCollected3 = false;
				collected = true;
			}
		}

		if (collected)
		{
			AchievementData coins1000Achievement = achievementManager.achievements[(int)ACHIEVEMENTS.COINS_1000];
			AchievementData coins5000Achievement = achievementManager.achievements[(int)ACHIEVEMENTS.COINS_5000];
			AchievementData coins10000Achievement = achievementManager.achievements[(int)ACHIEVEMENTS.COINS_10000];
			AchievementData coins50000Achievement = achievementManager.achievements[(int)ACHIEVEMENTS.COINS_50000];
			coins1000Achievement.IncrementAchievementValue();
			coins5000Achievement.IncrementAchievementValue();
			coins10000Achievement.IncrementAchievementValue();
			coins50000Achievement.IncrementAchievementValue();
		}

		return collected;
	}

	////////// MENU CLICKS //////////
	public void SelectProfile()
	{
		// LeaveScene loads whatever scene name is stored here, so the name must match a scene in
		// the build.
		sceneToLoad = "Locker Room";
		LeaveScene();
	}

	public void SelectWorld()
	{
		sceneToLoad = "Select World";
		LeaveScene();
	}



	public void SelectEvent()
	{
		SetGameState(1);
	}

	/// <summary>
	/// Restarts the whole event: Reset, then for the long jump fresh AI distances, cleared
	/// distances for every turn and turn 1. With two to four players, AI slots 6, then 5 and then 4
	/// are zeroed, one per extra player, before standings are recomputed. Ends in set-up state 3.
	/// </summary>
	public void PlayAgain()
	{
		Reset();
		if (gameData.eventId == GameData.EVT_LONG_JUMP ||
		    gameData.eventId == GameData.EVT_LONG_JUMP_MP)
		{
			numberOfJumps = 0;
			for (int i = 0; i < aiJumpDist.Length - 1; i++)
			{
				aiJumpDist[i] = UnityEngine.Random.Range(6f, 9.2f);
			}

			aiJumpDist[7] = 0f;

			for (int i = 0; i < longJumpDistance.Length; i++)
			{
				longJumpDistanceBest[i] = 0f;
				longJumpDistance[i] = 0f;
			}

			currentPlayerTurn = 1;

			if (numberOfPlayers == 2)
			{
				aiJumpDist[6] = 0f;
			}
			else if (numberOfPlayers == 3)
			{
				aiJumpDist[5] = 0f;
				aiJumpDist[6] = 0f;
			}
			else if (numberOfPlayers == 4)
			{
				aiJumpDist[4] = 0f;
				aiJumpDist[5] = 0f;
				aiJumpDist[6] = 0f;
			}

			CalculateLongJumpPositions();
		}


		SetGameState(3);
	}

	public void SelectRelay()
	{
		sceneToLoad = "World 1 RELAY";
		LeaveScene();
	}

	/// <summary>
	/// Each event button selects its event, sets the title index (0 to 5 across the six buttons)
	/// and goes to set-up.
	/// </summary>
	public void Select100m()
	{
		SelectEvent(GameData.EVT_100M);
		uiTandF.SetEventTitle(0);
		SetGameState(3);
	}

	public void Select200m()
	{
		SelectEvent(GameData.EVT_200M);
		uiTandF.SetEventTitle(1);
		SetGameState(3);
	}

	public void Select400m()
	{
		SelectEvent(GameData.EVT_400M);
		uiTandF.SetEventTitle(2);
		SetGameState(3);
	}

	public void Select110mHurdles()
	{
		SelectEvent(GameData.EVT_110M_HURDLES);
		uiTandF.SetEventTitle(3);
		SetGameState(3);
	}

	public void SelectLongJump()
	{
		SelectEvent(GameData.EVT_LONG_JUMP);
		uiTandF.SetEventTitle(4);
		// Standings are built from the fresh AI distances before set-up begins.
		CalculateLongJumpPositions();
		SetGameState(3);
	}

	public void SelectLongJumpMP()
	{
		SelectEvent(GameData.EVT_LONG_JUMP_MP);
		uiTandF.SetEventTitle(5);
		CalculateLongJumpPositions();
		// The multiplayer long jump goes to state 2, which SetGameState stores without further
		// set-up work.
		SetGameState(2);
	}


	//////// LONG JUMP STUFF /////////

	public void CalculateLongJumpPositions()
	{
		// Ranks everyone by long-jump distance: standingsLongJump copies aiJumpDist, then a bubble
		// sort orders it highest first, swapping posFinished alongside so it tracks who is where.
		// Example: a player best of 8.5 in slot 7 with every AI below gives posFinished[0] = 7,
		// which GetMedalLanes maps to lane 4. Equal distances keep their original order, lower
		// index first.
		print("=>CalculateLongJumpPositions::");
		////////// POSITIONS /////////
		posFinished[0] = 0;
		posFinished[1] = 1;
		posFinished[2] = 2;
		posFinished[3] = 3;
		posFinished[4] = 4;
		posFinished[5] = 5;
		posFinished[6] = 6;
		posFinished[7] = 7;
		uiTandF.SetDistances();

		for (int i = 0; i < aiJumpDist.Length; i++)
		{
			standingsLongJump[i] = aiJumpDist[i];
			print("1.standingsLongJump[" + i + "] = " + standingsLongJump[i]);
		}

		//sort highest to lowest distance for standingsLongJump []			
		for (int i = 0; i < standingsLongJump.Length - 1; i++)
		{
			for (int j = 0; j < standingsLongJump.Length - i - 1; j++)
			{
				if (standingsLongJump[j] < standingsLongJump[j + 1])
				{
					int tempPos = posFinished[j];
					posFinished[j] = posFinished[j + 1];
					posFinished[j + 1] = tempPos;
					float tempDist = standingsLongJump[j];
					standingsLongJump[j] = standingsLongJump[j + 1];
					standingsLongJump[j + 1] = tempDist;
				}
			}
		}

		for (int i = 0; i < aiJumpDist.Length; i++)
		{
			print("2.standingsLongJump[" + i + "] = " + standingsLongJump[i]);
		}
	}

	/// <summary>
	/// Ranks by race time, lowest first, with the same bubble sort. aiRaceTime is sorted in place,
	/// so afterwards it no longer lines up with runners. Ties keep lower indexes first, so an AI
	/// level with the player (index 7) places ahead.
	/// </summary>
	void CalculateRacePositions()
	{
		posFinished[0] = 0;
		posFinished[1] = 1;
		posFinished[2] = 2;
		posFinished[3] = 3;
		posFinished[4] = 4;
		posFinished[5] = 5;
		posFinished[6] = 6;
		posFinished[7] = 7;
		uiTandF.SetRaceTimes();
		//sort lowest to highest time for aiRaceTime []
		for (int i = 0; i < aiRaceTime.Length - 1; i++)
		{
			for (int j = 0; j < aiRaceTime.Length - i - 1; j++)
			{
				if (aiRaceTime[j] > aiRaceTime[j + 1])
				{
					int tempPos = posFinished[j];
					posFinished[j] = posFinished[j + 1];
					posFinished[j + 1] = tempPos;
					float tempTime = aiRaceTime[j];
					aiRaceTime[j] = aiRaceTime[j + 1];
					aiRaceTime[j + 1] = tempTime;
				}
			}
		}

		for (int i = 0; i < posFinished.Length; i++)
		{
			print("POS FINISHED: [" + i + "] = " + posFinished[i]);
		}
	}


	/// <summary>
	/// Called every frame of a track event in states 4 and 5. For the 200 m and 400 m, finish flags
	/// are held false until waypoint 2, with all AI following the index of the first AI lane. While
	/// the race is incomplete, runners easing to the line play their dip; once the player and all
	/// seven AI are finished, positions and medal lanes are computed and the result state is shown,
	/// once per race.
	/// </summary>
	void CheckForRaceCompleted()
	{
		//force the runners to run to the end of the track due to a vsync issue prematurely triggering the finish
		if (gameData.eventId == GameData.EVT_400M && wP400m.currentWp < 2)
		{
			raceCompleted = false;
			playerRMC.airborneState.raceOver = false;
		}

		if (gameData.eventId == GameData.EVT_400M && wP400mLaneAI[0].currentWp < 2)
		{
			raceCompleted = false;
			aiRMC[0].airborneState.raceOver = false;
			aiRMC[1].airborneState.raceOver = false;
			aiRMC[2].airborneState.raceOver = false;
			aiRMC[3].airborneState.raceOver = false;
			aiRMC[4].airborneState.raceOver = false;
			aiRMC[5].airborneState.raceOver = false;
			aiRMC[6].airborneState.raceOver = false;
		}

		if (gameData.eventId == GameData.EVT_200M && wP200m.currentWp < 2)
		{
			raceCompleted = false;
			playerRMC.airborneState.raceOver = false;
		}

		if (gameData.eventId == GameData.EVT_200M && wP200mLaneAI[0].currentWp < 2)
		{
			raceCompleted = false;
			aiRMC[0].airborneState.raceOver = false;
			aiRMC[1].airborneState.raceOver = false;
			aiRMC[2].airborneState.raceOver = false;
			aiRMC[3].airborneState.raceOver = false;
			aiRMC[4].airborneState.raceOver = false;
			aiRMC[5].airborneState.raceOver = false;
			aiRMC[6].airborneState.raceOver = false;
		}


		if (!raceCompleted)
		{
			if (playerRMC.airborneState.toEaseToFinish)
			{
				athleteAnim.DipForFinishLine();
			}

			for (int i = 0; i < 7; i++)
			{
				if (aiRMC[i].airborneState.toEaseToFinish)
				{
					aiAnim[i].DipForFinishLine();
				}
			}

			if (playerRMC.airborneState.raceOver && aiRMC[0].airborneState.raceOver &&
			    aiRMC[1].airborneState.raceOver && aiRMC[2].airborneState.raceOver &&
			    aiRMC[3].airborneState.raceOver && aiRMC[4].airborneState.raceOver &&
			    aiRMC[5].airborneState.raceOver && aiRMC[6].airborneState.raceOver)
			{
				raceCompleted = true;
				CalculateRacePositions();
				GetMedalLanes();
				SetGameState(5);
			}
		}
	}

	void CalculateAIAnimSpeed()
	{
		for (int i = 0; i < numAthleteAnimations; i++)
		{
			// Maps AI speed to an animation band: up to 0.15 gives 0, up to 2.5 gives 1, up to 4.5
			// gives 2, up to 8 gives 3, up to 12 gives 4, and up to maxSpeed gives 5. Example: 6.2
			// gives 3. A speed below 0 or above maxSpeed keeps the previous band.
			if (aiRMC[i].speed >= 0f && aiRMC[i].speed <= 0.15f)
			{
				aiAnimForSpeed[i] = 0;
			}

			else if (aiRMC[i].speed > 0.15f && aiRMC[i].speed <= 2.5f)
			{
				aiAnimForSpeed[i] = 1;
			}

			else if (aiRMC[i].speed > 2.5f && aiRMC[i].speed <= 4.5f)
			{
				aiAnimForSpeed[i] = 2;
			}

			else if (aiRMC[i].speed > 4.5f && aiRMC[i].speed <= 8f)
			{
				aiAnimForSpeed[i] = 3;
			}

			else if (aiRMC[i].speed > 8f && aiRMC[i].speed <= 12f)
			{
				aiAnimForSpeed[i] = 4;
			}

			else if (aiRMC[i].speed > 12f && aiRMC[i].speed <= maxSpeed)
			{
				aiAnimForSpeed[i] = 5;
			}

			aiAnim[i].currentAnim = aiAnimForSpeed[i];
		}
	}

	/// <summary>
	/// Turns finishing order into lanes: indexes 0 to 2 become lanes 1 to 3, 3 to 6 become lanes 5
	/// to 8, and 7, the player, becomes lane 4. Exactly eight places are filled, so posFinished and
	/// medalLane need eight entries.
	/// </summary>
	public void GetMedalLanes()
	{
		for (int i = 0; i < 8; i++)
		{
			if (posFinished[i] == 0)
			{
				medalLane[i] = 1; //lane 1
			}
			else if (posFinished[i] == 1)
			{
				medalLane[i] = 2; //lane 2
			}
			else if (posFinished[i] == 2)
			{
				medalLane[i] = 3; //lane 3
			}
			else if (posFinished[i] == 3)
			{
				medalLane[i] = 5; //lane 5
			}
			else if (posFinished[i] == 4)
			{
				medalLane[i] = 6; //lane 6
			}
			else if (posFinished[i] == 5)
			{
				medalLane[i] = 7; //lane 7
			}
			else if (posFinished[i] == 6)
			{
				medalLane[i] = 8; //lane 8
			}
			else if (posFinished[i] == 7)
			{
				medalLane[i] = 4; //lane 4
			}
		}

		print("GOLD MEDAL goes to LANE: " + medalLane[0]);
		print("SILVER MEDAL goes to LANE: " + medalLane[1]);
		print("BRONZE MEDAL goes to LANE: " + medalLane[2]);
	}

	/// <summary>
	/// Shows the loading screen for sceneToLoad and stops mat monitoring; callers set sceneToLoad
	/// first.
	/// </summary>
	public void LeaveScene()
	{
		loadPrefab.DisplayLoading(sceneToLoad, 4);
		BTButtonDetector.StopMonitoring();
	}	
}
