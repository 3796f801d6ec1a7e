/*
 * Sets up and restarts a race on an Amazon course. Start reads the current player's profile
 * (course level, best time, coins, appearance, input mode) and dresses three runner models from
 * it. It then scales the on-screen mat buttons to the screen, calls Reset, builds the course for
 * that level and sets up the marker bars. Reset puts music, the runner's rigidbody, the three
 * chasers and their airborne states back to their start values. ResetWorld destroys the current
 * track pieces and marker bars and rebuilds them. Course level, and in CheckIfIsRain also track
 * number, decide whether the course is wet.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class SelraRaGameScript : MonoBehaviour {
	public	bool isAndroidBuild;
	float updateTime;

	public CustomizationMaterials _runnerCustomization;

	public GameData gameData;
	public CourseData courseData;

	public bool isVault;

	public bool isJump;
	
	public int currentCompassDirection;
	public int currentRaceCompassDirection;

	bool finishLineTileReached;

	public GameObject totemsGO;
	public int totemID;
	public GameObject totemPlayerParentGO;
	public GameObject totemTileParentGO;
	public GameObject totemPlayerCurrentGO;
	public GameObject totemTileCurrentGO;
	public GameObject chamberPlayerReposGO;
	public Animation plinthAnim;

	public ParticleSystem totemCollectPS;

	public bool isRaining;
	public Material skyBoxBlack;
	public Material skyBoxOrig;
	public GameObject rainParentPrefab;
	public Material mainAmazonMat;
	public Texture rainAmazonTexture;
	public Texture dryAmazonTexture;

	ParticleSystem webExplodePS;

	public int amazonRaceStatus;
	public int amazonRaceMusicType;
	
	public Animation templDoorSlidingAnim;
	int slidingDoorDustState;

	public HammerTime axesSwinging;
	
	int codePowerupDown;
	int codePowerupUp;
	int codeLeftFootDown;
	int codeLeftFootUp;
	int codeRightFootDown;
	int codeRightFootUp;

	MenuMusic menuMusicRef;

	public float liftUpTime;
	public float liftDownTime;

	public float mudslideUpTime;
	public float mudslideDownTime;

	public ClimbMudSteep climbMudSteep;

	public FogTween fogTween;

	public GameObject waterWakeGO;
	
	public	GameObject templeDoorGO;
	public	GameObject slidingDoorLGO;
	public	GameObject slidingDoorRGO;
	
	public	GameObject cameraTilePrefab;	
	public	GameObject cameraCutScene;
	public	GameObject cameraLookForward;
	public	GameObject cameraLookBack;
	public	GameObject cameraLogTunnelLookBack;

	public	GameObject fallingDebrisCameraLookForward;
	public	GameObject fallingDebrisCameraLookBack;

	public	GameObject queenBeeCameraLookForward;
	public	GameObject queenBeeCameraLookBack;

	public	GameObject boulderCameraLookForward;
	public	GameObject boulderCameraLookBack;
	
	float elapsedTimeNewTrack;
	float boulderElapsedTimeNewTrack;
	float elapsedTimeMoveToWeb;
	
	public	int cutSceneStatusQueenBee;
	public	int cutSceneStatusChamber;
	public	int cutSceneStatusBoulder;
	public	int cutSceneStatusCollectTotem;

	public	float cutSceneElapsedTime;

	public	BoulderRootExplode rootExplode;
	public	BeehiveExplode beehiveExplode;
	int hasExplodedBeehive;

	public BalancePoleWobble balancePoleAnims;
	
	public GameObject runnerStartPosGO;
	public	GameObject cutSceneRunnerStartPosGO;

	public ParticleSystem boulderDustHolderPS;
	public ParticleSystem boulderDebrisHolderPS;

	bool isOnPole;
	
	public	GameObject runOnSpotDustGO;

	public	GameObject boulderStartPosGO;

	public	Vector3 currentPos;
	public	Vector3 lastPos;


	public	bool isAutoTrigger;

	float hippoBounceElapsedTime;
	public	Vector3 hitWaterCamPosition;
	
	public	ParticleSystem	waterSplashPS;
	
	public	GameObject athleteBodyGO;	
	
	public		float elapsedTime;
	public	float onTime;
	public	float offTime;
	
	public	int flashStatus;
	public	bool isFlashing;
	
	public	float distanceToWP;

	public	GameObject coinBurstParentGO;
	public	ParticleSystem coinBurstPS;
	const	int COIN_AMOUNT_LOST = 5;

	public	float wiggleTime;

	public	int webTrapState;

	public int steppingStoneState;
	
	public int liftingDoorState;
	public int climbingMudState;
	public int slidingDoorState;
	public int cutSceneState;
	
	public int hippoBounceState;

	public 	int hopscotchMode;
	public	int hopscotchTakeOffState;
	public	bool isInMotionHopscotch;
	
	public	float elapsedTimeClimbingMudEffortUp;
	public	float elapsedTimeClimbingMudEffortDown;
	
	public	float elapsedTimeLiftingEffortUp;
	public	float elapsedTimeLiftingEffortDown;
	
	public	float elapsedTimeWebWriggle;
	public	float elapsedTimeWebIdle;
	
	public	Sweetspot sweetspotSide;
	public	SweetspotBounce sweetspotBounce;
	public float elapsedTimeBounce;
	public	int lillyPadState;
	
	public int skidToStopDownhill;

	public	GameObject runnerSpiderWebGO;
	public	GameObject webTrapGO;
	public	GameObject letterCollectGO;

	public	ParticleSystem letterCollectPS;
	public	ParticleSystem slideDustPS;
	public	ParticleSystem cameraDustPS;
	public	ParticleSystem mudSlidePS;	
	public	ParticleSystem cameraMudSlidePS;	

	int mudSlideSplashStarted;
	public	GameObject camWaterSplashGO;

	public UIAmazon uiAmazon;

	public GameObject mightyGymEffectGO;

	int tick;

	public GameObject whitoutGO;

	public	GameObject hyperspaceTubeGO;

	public	GameObject coinPosGO;
	public	GameObject coinPrefabGO;

	int isMightyGymEffectStatus;
	float alphaValuePlane;

	public	RunnerGetDressed runnerOutfit;
	public	RunnerGetDressed runnerOutfitBoulder;

	public	AztecLevelData courseDemo;

	public float elapsedFalseStartReset;
	
	public	RunnerMoveControl playerRMC; 
	public	BoulderMoveControl boulderMC;
	public	FallingDebrisMoveControl fallingDebrisMC; 
	public	FallingDebrisMoveControl queenBeeMC; 

	public	GameObject boulderGO;
	public	GameObject fallingDebrisGO;
	public	GameObject queenBeeGO;

	public CamDirector camDirector;
	public	GameObject[] camPosition;

	int currentCamPos;

	public	GameObject steepStepsUpCam;
	public 	GameObject steepMudslideDownCam;
	public	SwingRope swingRope;

	public FootprintPuddle footprintCutScene;

	public WayPointsFollow trackWayPoint;
	public WayPointsFollow boulderWayPoint;
	public WayPointsFollow mudslideWayPoint;
	public WayPointsFollowLanes lanesWayPoint;

	public	GameObject jumpPoint;

	public	SteppingStones steppingStones;

	public	HippoBounce hippoBounces;

	public	HopScotch hopScotches;

	public SpikeTrapRoof spikeRoof;
	
	public	AirborneScript airborneState;
	public	AirborneScript boulderAirborneState; 
	public	AirborneScript fallingDebrisAirborneState; 
	public	AirborneScript queenBeeAirborneState; 

	public	float jumpPower;

	public	Rigidbody runnerRB;
	public	Rigidbody boulderRB;

	int caughtRopeStatus;

	public GameObject runnerOnRope;

	public	AmazonTilePrefab tilePrefab;

	public	GameObject[] trackLoopsALL;
	public	GameObject[] trackCurrent;

	public	int currentTrackNum;

	public	int currentRaceTrackNum;
	public	int currentRaceTrackIndex;
	
	public	int totalTrackNum;

	public	int boulderCurrentTrackNum;

	public	int boulderCurrentRaceTrackNum;
	public	int boulderCurrentRaceTrackOn;
	public	int boulderCurrentRaceTrackIndex;

	public	Vector2 currentTilePos;

	public	AthleteAnimation athleteAnim;
	public	GameObject athleteAnimGO;

	public	GUIStyle labelFont;
	public	GUIStyle racetimeFont;

	public	Texture[] debugImage;
	public	Texture[] matLeftImage;
	public	Texture[] matRightImage;
	public	Texture[] levelImage;
	public	Texture[] levelSelectImage;

	public	Button2D matLeft;
	public	Button2D matRight;

	public	float matFootW;
	public	float matFootGapX;
	public	float matFootGapY;
	
	public	float debugButtonW;
	public	float debugButtonH;
	public	float debugButtonGapX;
	public	float debugButtonGapY;

	/// <summary>
	/// Ratio of screen width to 1024, set once in Start; on a 2048-pixel-wide screen it is 2.0,
	/// which doubles the font sizes and the debug and mat button sizes and gaps.
	/// </summary>
	float scalingX;
	
	[Header("Audio")]
	public	GameObject audioListenerNonPlayerGO;
	public	SFXManagerAmazon sFX;
	
	public	AudioSource raceSourceNormal;
	public	AudioSource raceSourceQuiet;

	public 	AudioSource audioSourceAmazonRace;
	public	AudioClip raceSndNormal;
	public	AudioClip raceSndQuiet;

	public	AudioClip snd_TimeSplittersRace;
	
	/// <summary>
	/// Read from the profile at the top of Start, before Reset runs, because Reset uses it as the
	/// volume of the normal race track.
	/// </summary>
	float maxMusicVolume; 

	public	float maxSpeed;

	float speedDecreaseFactor;
	
	float currentStartLoop;
	float lastStartLoop;
	int loopIndex;

	bool twoFeetDownFirstTime;
	bool twoFeetDown;
	bool twoFeetUp;
	float elapsedTimeTwoFeetUp;
	int bothFeetStatus;
	float elapsedTimeBothFeetLast;
	bool hasJumpedTwice;
	public	float currentAltitude;
	
	public	int coinCount;
	public	int useMat;

	float elapsedHitTime;
	
	public	int numberOfBalancingSteps;
	public	int[] animSequence;
	public	int currentSequence;
	public	int currentAnimId;
	
	public	bool isUsingFallingDebris;
	public	bool isUsingQueenBee;
	public	bool isUsingBoulder; 
	public	bool ignoreBoulderWP;

	public	float[] lanePos;
	public	float laneChangeTime;	

	public	GameObject endPointWeb;
	public	GameObject stoppingPointWeb;
	public	GameObject stoppingPointCliff;
	
	public	GameObject newPosition;
	
	public	GameObject templeDoorPrefabGO;
	
	public	ParticleSystem templeDoorSiltPS;
	public	ParticleSystem templeDoorBangPS;
	
	float elapsedTimeDoorBang;
	
	float elapsedTimeSprintStep;
	int		sprintStep;

	int debugOn;
	const float ENCOURAGEMENT_POPUP_DELAY = 6.0f;

	public	GameObject prefabBats;
	
	float	elapsedTimeCrushed;

	int jumpHopCheck;
	
	public	LanguageText language;
	int currentGenderId;

	
	float chaseElapsedTime;

	bool raceSuccess;
	float elapsedTimeFadeOutShamen;
	
	public Canvas uiCanvas;

	[Header("Shaman Outro Scene")]
	public GameObject shamanSceneGO;
	public Animation shamanScenePlayerAnim;
	public Animation shamanSceneShamanAnim;

	public RunnerGetDressed shamanScenePlayerOutfit;

	public GameObject shamanSceneTotemToeTeeGO;

	bool isOutOfTime;
	
	[Space(10)]
	public 	Animation loadingCircleAnim;
	public	GameObject loadingCircleGO;
	public GameObject fpsGO;
	private int previousSpeed;
	
	/// <summary>
	/// Cached from achievementManager in Start, only after ReloadAchievementData has loaded the
	/// current profile's achievements.
	/// </summary>
	private AchievementData coins1000, coins5000, coins10000, coins50000;
	
	[Header("Modular Tutorial")]
	public ModularTutorial modularTutorial;

	[Header("Achievement Manager")]
	public AchievementManager achievementManager;
	private Text coinData;
	private Text timeData;
	private Animator coinDataAnimator;
	private Animator timeDataAnimator;


	/// <summary>
	/// The steps run in order: music volume and profile data come first, because Reset and the
	/// level setup near the end read them.
	/// </summary>
	void Start(){ 
		maxMusicVolume = PlayerProfiles.GetMusicVolume();

		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		// Both loading-circle clips play once on layer 3, and the circle object starts hidden.
		loadingCircleAnim["Close"].layer = 3; 
		loadingCircleAnim["Close"].wrapMode = WrapMode.Once;
		loadingCircleAnim["Open"].layer = 3; 
		loadingCircleAnim["Open"].wrapMode = WrapMode.Once;

		loadingCircleGO.SetActive(false);


		language.SetUpLanguage();
		
		gameData.loadPrefab.SetUpLoading();
		
		tilePrefab.InitTilePrefabNames();
		modularTutorial.SetLanguageText(language);
		modularTutorial.SetAchievementManager(achievementManager);

		// PlayerPrefs.GetInt returns 0 for a missing key, so the FPS display shows only when
		// debugOn has been stored as 1.
		debugOn = PlayerPrefs.GetInt("debugOn");
		if(debugOn == 1){
			fpsGO.SetActive(true);
		}else{
			fpsGO.SetActive(false);
		}

		// Every later profile lookup is keyed on this id, and achievement data must be reloaded
		// for it before the coin achievements are indexed.
		gameData.currentPlayerProfile = PlayerProfiles.GetCurrentPlayer();
		achievementManager.ReloadAchievementData(gameData.currentPlayerProfile);
		coins1000 = achievementManager.achievements[(int)ACHIEVEMENTS.COINS_1000];
		coins5000 = achievementManager.achievements[(int)ACHIEVEMENTS.COINS_5000];
		coins10000 = achievementManager.achievements[(int)ACHIEVEMENTS.COINS_10000];
		coins50000 = achievementManager.achievements[(int)ACHIEVEMENTS.COINS_50000];
		
		// The best time is looked up for the course level just read, so this order must be kept.
		gameData.currentCourseLevel = PlayerProfiles.GetPlayerCurrentRaceCourse(gameData.currentPlayerProfile);
		gameData.currentPlayerName = PlayerProfiles.GetName(gameData.currentPlayerProfile);
	
		gameData.raceTimeBest = PlayerProfiles.GetBestAmazonCourseTime(gameData.currentCourseLevel);

		// Courses 8, 12 and 16 start wet. SetRain also swaps the texture on the shared course
		// material, which CheckIfIsRain does not do.
		if(gameData.currentCourseLevel == 8 || gameData.currentCourseLevel == 12 || gameData.currentCourseLevel == 16){
			SetRain(true);
		} else {
			SetRain(false);
		}
		
	
		print ("gameData.currentCourseLevel = "+gameData.currentCourseLevel);

		// The wriggle gauge's break time is taken from the inspector value wiggleTime.
		uiAmazon.wriggleGauge.timeToBreak = wiggleTime;
		
		int skinId;
		int hairStyleId;
		int hairColId;
		int eyesId;
		
		int topId;
		int shortsId;
		int shoesId;
		int socksId;
		int wristbandId;
		int hatId;
		int gender;

		// Each appearance id is read once and then applied in the same sequence to all three
		// runner models below.
		skinId = PlayerProfiles.GetSkinId(gameData.currentPlayerProfile);
		currentGenderId = gender = PlayerProfiles.GetGender(gameData.currentPlayerProfile);
		 
		topId = PlayerProfiles.GetTopId(gameData.currentPlayerProfile);
		shortsId = PlayerProfiles.GetShortsId(gameData.currentPlayerProfile);
		shoesId = PlayerProfiles.GetShoesId(gameData.currentPlayerProfile);
		 
		hairStyleId = PlayerProfiles.GetHairStyleId(gameData.currentPlayerProfile);
		hairColId = PlayerProfiles.GetHairColId(gameData.currentPlayerProfile);
		eyesId = PlayerProfiles.GetEyesId(gameData.currentPlayerProfile);
		
		socksId = PlayerProfiles.GetSocksId(gameData.currentPlayerProfile);
		wristbandId = PlayerProfiles.GetWristbandId(gameData.currentPlayerProfile);
		hatId = PlayerProfiles.GetHatId(gameData.currentPlayerProfile);
		
		runnerOutfit.SetEyeCol(eyesId);
		runnerOutfit.currentGender = gender;
		runnerOutfit.SetSkin(skinId);
		runnerOutfit.ActiveGender(gender);
		runnerOutfit.PutOnShorts(shortsId);
		runnerOutfit.PutOnTop(topId);
		runnerOutfit.PutOnShoes(shoesId);
		runnerOutfit.SetHairCol(hairColId);
		runnerOutfit.PutOnHairStyle(hairStyleId);
		runnerOutfit.PutOnSocks(socksId);
		runnerOutfit.PutOnWristbands(wristbandId);
		runnerOutfit.PutOnHat(hatId, -1);

		// After dressing, the parts and props that are not needed are removed, and then the
		// RunnerGetDressed component on the runner rigidbody's object is destroyed.
		runnerOutfit.DestroyUnusedBodyParts();
		runnerOutfit.DestroyUnusedIntroSceneObjects();
		runnerOutfit.DestroyBoxkart();
		runnerOutfit.DestroyTricycle();
		
		Destroy(runnerRB.GetComponent<RunnerGetDressed>());


		// The boulder-chase model gets the same outfit and the same clean-up, and its spider web
		// and temple door objects are removed as well.
		runnerOutfitBoulder.SetEyeCol(eyesId);
		runnerOutfitBoulder.currentGender = gender;
		runnerOutfitBoulder.SetSkin(skinId);
		runnerOutfitBoulder.ActiveGender(gender);
		runnerOutfitBoulder.PutOnShorts(shortsId);
		runnerOutfitBoulder.PutOnTop(topId);
		runnerOutfitBoulder.PutOnShoes(shoesId);
		runnerOutfitBoulder.SetHairCol(hairColId);
		runnerOutfitBoulder.PutOnHairStyle(hairStyleId);
		runnerOutfitBoulder.PutOnSocks(socksId);
		runnerOutfitBoulder.PutOnWristbands(wristbandId);
		runnerOutfitBoulder.PutOnHat(hatId, -1);

		runnerOutfitBoulder.DestroyUnusedBodyParts();
		runnerOutfitBoulder.DestroyUnusedIntroSceneObjects();
		runnerOutfitBoulder.DestroyBoxkart();
		runnerOutfitBoulder.DestroyTricycle();

		runnerOutfitBoulder.DestroySpiderWeb();
		runnerOutfitBoulder.DestroyTempleDoor();

		Destroy(runnerOutfitBoulder.GetComponent<RunnerGetDressed>());


		// The shaman outro model is dressed the same way as the boulder model.
		shamanScenePlayerOutfit.SetEyeCol(eyesId);
		shamanScenePlayerOutfit.currentGender = gender;
		shamanScenePlayerOutfit.SetSkin(skinId);
		shamanScenePlayerOutfit.ActiveGender(gender);
		shamanScenePlayerOutfit.PutOnShorts(shortsId);
		shamanScenePlayerOutfit.PutOnTop(topId);
		shamanScenePlayerOutfit.PutOnShoes(shoesId);
		shamanScenePlayerOutfit.SetHairCol(hairColId);
		shamanScenePlayerOutfit.PutOnHairStyle(hairStyleId);
		shamanScenePlayerOutfit.PutOnSocks(socksId);
		shamanScenePlayerOutfit.PutOnWristbands(wristbandId);
		shamanScenePlayerOutfit.PutOnHat(hatId, -1);
		
		shamanScenePlayerOutfit.DestroyUnusedBodyParts();
		shamanScenePlayerOutfit.DestroyUnusedIntroSceneObjects();
		shamanScenePlayerOutfit.DestroyBoxkart();
		shamanScenePlayerOutfit.DestroyTricycle();

		shamanScenePlayerOutfit.DestroySpiderWeb();
		shamanScenePlayerOutfit.DestroyTempleDoor();
		
		Destroy(shamanScenePlayerOutfit.GetComponent<RunnerGetDressed>());

		// Runs only after all three outfits have been applied from the ids above.
		_runnerCustomization.DestroyCustomizationManager();

		// On layer 3, the player's two finish poses loop and the shaman's gesture loops, while the
		// shaman's idle plays once.
		shamanScenePlayerAnim["Standing Tired Finish 1"].layer = 3; 
		shamanScenePlayerAnim["Standing Tired Finish 1"].wrapMode = WrapMode.Loop;
		shamanScenePlayerAnim["Standing Celebrate Finish 1"].layer = 3; 
		shamanScenePlayerAnim["Standing Celebrate Finish 1"].wrapMode = WrapMode.Loop;

		shamanSceneShamanAnim["Shaman Gesture"].layer = 3;
		shamanSceneShamanAnim["Shaman Gesture"].wrapMode = WrapMode.Loop;
		shamanSceneShamanAnim["Shaman Idle"].layer = 3;
		shamanSceneShamanAnim["Shaman Idle"].wrapMode = WrapMode.Once;

		// The coin animator is found on the parent of the coin text, while the time animator is on
		// the time text itself.
		coinData = uiAmazon.coinData;
		coinDataAnimator = uiAmazon.coinData.transform.parent.GetComponent<Animator>();
		timeData = uiAmazon.timeData;
		timeDataAnimator = uiAmazon.timeData.GetComponent<Animator>();
		
		// The coin total shown in the UI starts from the profile's stored count.
		coinCount = PlayerProfiles.GetCoinCount(gameData.currentPlayerProfile);
		coinData.text = coinCount.ToString();
		
		// With key input, both touch and mat input are turned off. Otherwise the useMat pref picks
		// the mode: 0 means touch and 1 means mat. Any other value leaves both flags as they were.
		if(gameData.usingKeyInput == false){
			useMat = PlayerPrefs.GetInt("useMat");
			
			if(useMat == 0){
				gameData.usingTouchInput = true;
				gameData.usingGARNORENMatInput = false;
			}else if(useMat == 1){
				gameData.usingTouchInput = false;
				gameData.usingGARNORENMatInput = true;
				// BTButtonDetector.Init runs only while the firstTime pref is still 0; monitoring
				// starts every time. TestForMat then repeats every 5 seconds, starting after 5
				// seconds, and the on-screen feet and mighty effects are hidden.
				if(PlayerPrefs.GetInt("firstTime")==0){
					BTButtonDetector.Init();
					PlayerPrefs.SetInt("firstTime", 1);
				}
				
				BTButtonDetector.StartMonitoring();
				InvokeRepeating("TestForMat", 5f, 5f);
				uiAmazon.mightyEffectLeftGO.SetActive(false);
				uiAmazon.mightyEffectRightGO.SetActive(false);
				uiAmazon.footLeftGO.SetActive(false);
				uiAmazon.footRightGO.SetActive(false);
			}
		}else{
			gameData.usingTouchInput = false;
			gameData.usingGARNORENMatInput = false;
		}
		
		mightyGymEffectGO.SetActive(false);
		waterWakeGO.SetActive(false);

		scalingX = Screen.width/1024f;
		// The result is cast to int, so it is truncated; a 20-point font on an 800-pixel-wide
		// screen (scaling 0.78125) becomes 15.
		labelFont.fontSize = (int)(labelFont.fontSize*scalingX);
		racetimeFont.fontSize = (int)(racetimeFont.fontSize*scalingX);

		debugButtonW = debugButtonW*scalingX;
		debugButtonH = debugButtonH*scalingX;
		debugButtonGapX = debugButtonGapX*scalingX;
		debugButtonGapY = debugButtonGapY*scalingX;
		
		matFootW = matFootW*scalingX;
		matFootGapX = matFootGapX*scalingX;
		matFootGapY = matFootGapY*scalingX;
		
		float xPos;
		float yPos;

		// The left foot button is centred half a width plus half a gap in from the left edge, and
		// up from the bottom by half a width plus the vertical gap. With a scaled width of 100,
		// gap X 20 and gap Y 10 on a 1024x768 screen, the centre is at (60, 708).
		xPos = matFootW*0.5f+matFootGapX*0.5f;
		yPos = Screen.height-matFootW*0.5f-matFootGapY;
		matLeft.SetUpRect(xPos, yPos, matFootW, matFootW);
		
		// The right button mirrors the left one: on a 1024-wide screen with the same values its
		// centre is at x = 964.
		xPos = Screen.width-matFootW*0.5f-matFootGapX*0.5f;
		matRight.SetUpRect(xPos, yPos, matFootW, matFootW);

		xPos = Screen.width-debugButtonW*0.5f-debugButtonGapX;
		yPos = debugButtonH*0.5f+debugButtonGapY;

		yPos = Screen.height*0.5f;

		xPos = debugButtonW*0.5f+debugButtonGapX*0.5f;
		xPos = Screen.width-debugButtonW*0.5f-debugButtonGapX*0.5f;
		yPos = Screen.height-debugButtonH*0.5f-debugButtonGapY;
			
		xPos = Screen.width/2;
		
		// settingsSFX is written as 1 just before it is read, so both mat buttons always get 1
		// here.
		PlayerPrefs.SetInt("settingsSFX", 1);
		matLeft.settingsAudioSFX = PlayerPrefs.GetInt("settingsSFX");
		matRight.settingsAudioSFX = PlayerPrefs.GetInt("settingsSFX");

		

		// Reset runs before the cut-scene statuses are cleared and before the level is built.
		Reset();

		cutSceneStatusQueenBee = 0;
		cutSceneStatusChamber = 0;
		cutSceneStatusBoulder = 0;
		cutSceneStatusCollectTotem = 0;

		// The levels are created and the current course level is selected before InitWorldALL
		// runs.
		courseData.course.CreateLevelsNew();
		courseData.course.SetLevel(gameData.currentCourseLevel);
		
		InitWorldALL();

		// The marker bars are set up only after the world has been built; DisplayMarkerBars then
		// shows or hides them depending on whether a cut scene is active.
		uiAmazon.SetUpMarkerBarsRoute();
		DisplayMarkerBars();

		// FindObjectOfType returns null if the scene has no MenuMusic, so menuMusicRef may be
		// null.
		menuMusicRef = FindObjectOfType<MenuMusic>();

		// Animations
		timeDataAnimator.SetTrigger("Show");
		coinDataAnimator.SetTrigger("Show");
	}

	/// <summary>
	/// The course is wet on courses 8, 12 and 16, on course 5 for tracks 14 to 24, and on course 7
	/// for tracks 3 to 24 or 38 to 46. For example, course 7 at track 40 is wet and at track 30 is
	/// dry. Only isRaining is set here; the course texture stays as it is.
	/// </summary>
	void CheckIfIsRain(){
		if(gameData.currentCourseLevel==8 || gameData.currentCourseLevel==12 || gameData.currentCourseLevel==16 ||
		(gameData.currentCourseLevel==5 && currentTrackNum>=14 && currentTrackNum<=24) || 
		(gameData.currentCourseLevel==7 && (currentTrackNum>=3 && currentTrackNum<=24 || currentTrackNum>=38 && currentTrackNum<=46) )
		){
			isRaining = true;
		}else{
			isRaining = false;
		}
	}
	
	/// <summary>
	/// Sets the flag and swaps the main texture of mainAmazonMat between its rain and dry textures,
	/// so every object sharing that material changes at once.
	/// </summary>
	void SetRain(bool flag){
		isRaining = flag;
		
		if(flag == true){
			mainAmazonMat.mainTexture = rainAmazonTexture;
		}else{
			mainAmazonMat.mainTexture = dryAmazonTexture;
			
		}		
	}

	/// <summary>
	/// Puts the music, the UI, the runner, the three chasers and the airborne states back to their
	/// pre-race values. It does not rebuild the track; ResetWorld does that.
	/// </summary>
	void Reset(){
		currentAltitude = 0;
		
		gameData.fadeOutShamenState = 0;

		uiAmazon.pauseButtonGO.SetActive(true);
		amazonRaceMusicType = 0;

		// Both race tracks start together and loop, the normal one at full music volume and the
		// quiet one at 0, so the two clips stay in step and differ only in volume.
		raceSourceNormal.clip = raceSndNormal;
		raceSourceNormal.Play(); 
		raceSourceNormal.volume = maxMusicVolume;
		raceSourceNormal.loop = true;

		raceSourceQuiet.clip = raceSndQuiet;
		raceSourceQuiet.Play(); 
		raceSourceQuiet.volume = 0;
		raceSourceQuiet.loop = true;

		language.SetUpLanguage();


		runOnSpotDustGO.SetActive(false);
		
		cameraLogTunnelLookBack.SetActive(false);
		ignoreBoulderWP = false;

		boulderDustHolderPS.Stop();
		boulderDebrisHolderPS.Stop();
		
		uiAmazon.encouragementCount = 0;
		
		hyperspaceTubeGO.SetActive(false);
		
		lastStartLoop = 0;
		currentStartLoop = 0;
		
		// The race restarts in the RACE_3 status, with the countdown and the race time at 0.
		gameData.raceCompleted = false;
		gameData.raceStatus = GameData.RACE_3;
		gameData.countdownTime = 0;

		gameData.raceTime = 0;

		playerRMC.airborneState.raceOver = false;
		playerRMC.airborneState.toEaseToFinish = false;
		
		// The lane waypoint goes back to 0 and the runner goes back to lane 1.
		lanesWayPoint.currentWp = 0;
		gameData.currentLane = 1;
		
		uiAmazon.lastDistanceTravelled = 0;
		uiAmazon.distanceTravelled = 0;

		athleteAnim.setFinishAnims = false;
		
		isMightyGymEffectStatus = 0;
		alphaValuePlane = 0;
		
		
		// The runner is detached from any parent and gravity is turned back on before it is moved.
		runnerRB.transform.parent = null;
		runnerRB.useGravity = true;

		// The queen bee, the falling debris and the boulder all go back to the boulder start
		// position.
		queenBeeGO.transform.position = boulderStartPosGO.transform.position;
		fallingDebrisGO.transform.position = boulderStartPosGO.transform.position;
		boulderGO.transform.position = boulderStartPosGO.transform.position;

		boulderCameraLookBack.SetActive(false);
		boulderCameraLookForward.SetActive(false);

		fallingDebrisCameraLookBack.SetActive(false);
		fallingDebrisCameraLookForward.SetActive(false);

		queenBeeCameraLookBack.SetActive(false);
		queenBeeCameraLookForward.SetActive(false);

		// The runner is placed at its start point facing 90 degrees about the y axis, with both
		// linear and angular velocity cleared.
		runnerRB.transform.position = runnerStartPosGO.transform.position;
		runnerRB.transform.eulerAngles = new Vector3(0,90,0);
		runnerRB.velocity = new Vector3(0,0,0);
		runnerRB.angularVelocity = new Vector3(0,0,0);
		
		// Runs after the runner has been moved and before the four move controllers are reset.
		CheckBackgroundLoop();
		
		playerRMC.Reset();
		boulderMC.Reset();
		fallingDebrisMC.Reset();
		queenBeeMC.Reset();
		 

		gameData.lastStepId = 0;
		// Clears the jump status and both mighty flags on the runner's airborne state and on the
		// three chasers' states.
		airborneState.jumpStatus = 0;
		airborneState.isMightyLetterJump = false;
		airborneState.isMightyGymEffect = false;
		
		boulderAirborneState.jumpStatus = 0;
		boulderAirborneState.isMightyLetterJump = false;
		boulderAirborneState.isMightyGymEffect = false;

		fallingDebrisAirborneState.jumpStatus = 0;
		fallingDebrisAirborneState.isMightyLetterJump = false;
		fallingDebrisAirborneState.isMightyGymEffect = false;

		queenBeeAirborneState.jumpStatus = 0;
		queenBeeAirborneState.isMightyLetterJump = false;
		queenBeeAirborneState.isMightyGymEffect = false;
		
		loopIndex = 0;
		
		hasJumpedTwice = false;

		gameData.lastStepId = 0;

		twoFeetDown = false;
		twoFeetDownFirstTime = false;


		uiAmazon.ReadySetGoPosOffscreen();

		// Both positions are set to the athlete's current position, so the first movement
		// difference measured from them is zero.
		currentPos = athleteAnimGO.transform.position; 
		lastPos = currentPos; 
		
	}

	/// <summary>
	/// The best time is replaced when none is recorded (0 or -1) or when this race was faster. With
	/// a best of 75.2 and a race of 70.1, 70.1 is stored, together with the player's name.
	/// </summary>
	void CheckForBestRaceTime(){ 
		
		if (gameData.raceTimeBest==0 || gameData.raceTimeBest==-1 || gameData.raceTime<gameData.raceTimeBest){
			gameData.raceTimeBest = gameData.raceTime;
			PlayerProfiles.SetBestAmazonCourseTimeName(gameData.currentCourseLevel, gameData.raceTime, gameData.currentPlayerName);
		}
		
	}

	/// <summary>
	/// Clears the track and waypoint counters for the runner and the boulder, destroys every
	/// current track piece and marker bar, rebuilds the world and the bars, and restarts the
	/// animation sequence. This needs a non-empty animSequence.
	/// </summary>
	void ResetWorld(){
		totalTrackNum = 0;
		currentTrackNum = 0;
		currentTilePos = new Vector2(0,0);

		currentRaceTrackNum = 0;
		currentRaceTrackIndex = 0;

		trackWayPoint.currentWp = 0;
		mudslideWayPoint.currentWp = 0;
		lanesWayPoint.currentWp = 0;
		gameData.currentLane = 1;

		boulderWayPoint.currentWp = 0;
		boulderCurrentTrackNum = 0;
		boulderCurrentRaceTrackNum = 0;
		boulderCurrentRaceTrackIndex = 0;
		boulderWayPoint.currentWp = 0;

		elapsedTimeNewTrack = 0;
		boulderElapsedTimeNewTrack = 0;

		// Unity's Destroy takes effect at the end of the frame, so the old pieces still exist
		// while InitWorldALL runs below in the same frame.
		for(int i=0;i<trackCurrent.Length;i++){
			Destroy(trackCurrent[i].gameObject);
		}

		for(int i=0;i<uiAmazon.markerBarGO.Length;i++){
			Destroy(uiAmazon.markerBarGO[i]);
		}
		
		InitWorldALL();
		
		uiAmazon.SetUpMarkerBarsRoute();
		DisplayMarkerBars();
		
		currentSequence = 0;
		// The animation sequence restarts at its first entry, and that entry is played straight
		// away.
		currentAnimId = animSequence[currentSequence];
		PlayAnimation(currentAnimId);
	}

	/// <summary>
	/// During a cut scene every marker bar, both feet, both mighty effects and the marker display
	/// are hidden. Otherwise the bars are shown except the last four. This needs at least four
	/// bars, because the second loop starts at Length - 4.
	/// </summary>
	void DisplayMarkerBars(){
		if (gameData.isCutScene) {
			foreach (GameObject markerBarUI in uiAmazon.markerBarGO) {
				markerBarUI.SetActive (false);
			}

			uiAmazon.mightyEffectLeftGO.SetActive (false);
			uiAmazon.mightyEffectRightGO.SetActive (false);
			uiAmazon.markerDisplayGO.SetActive (false);
			uiAmazon.footLeftGO.SetActive (false);
			uiAmazon.footRightGO.SetActive (false);
		}
		else {
			int numberOfBars = uiAmazon.markerBarGO.Length;
			// With 10 bars, bars 0 to 5 are shown and bars 6 to 9 are hidden.
			for (int i = 0; i < numberOfBars - 4; i++) {
				uiAmazon.markerBarGO [i].SetActive (true);
			}
			for (int i = numberOfBars - 4; i < numberOfBars; i++) {
				uiAmazon.markerBarGO [i].SetActive (false);
			}

			uiAmazon.markerDisplayGO.SetActive (true);

			// The feet and mighty effects are shown only while the race is not completed; after
			// completion they are left as they were.
			if (gameData.raceCompleted == false) {
				uiAmazon.footLeftGO.SetActive (true);
				uiAmazon.footRightGO.SetActive (true);
				uiAmazon.mightyEffectLeftGO.SetActive (true);
				uiAmazon.mightyEffectRightGO.SetActive (true);
			}
		}
	}
}
