/*
 * Sets up the zombie-island run scene. Awake reads the volume settings and caches each pooled
 * zombie's ZombiePoolGroup. Start then loads the player's achievements, outfit, coins, input mode
 * and course level, builds the world and begins a fade-in. Start relies on Awake having already
 * filled _zombiePoolGroup. Zombie-bash achievements are a lifetime counter at index 0 plus a
 * ladder of tiers, with one tier current at a time; when a tier is promoted it is brought level
 * with the lifetime count. When the physical mat is chosen, a repeating check pauses the game and
 * shows a connection popup whenever the mat reports no connection.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public partial class SelraRaZombieIsland : MonoBehaviour
{
	public bool isAndroidBuild;
	public GameObject snowParentPrefab;
	
[Header("Modular Tutorial")]
	public ModularTutorial modularTutorial;
	
[Header("Achievement Manager")]
public AchievementManager achievementManager;

	// CHARACTER CUSTOMIZATION CODE ===============================
		[Space(10)]
	public CustomizationMaterials _runnerCustomization;

	/// <summary>
	/// Shared game state; Start writes the player profile, input flags, course level and snow state
	/// into it.
	/// </summary>
	public GameData gameData;

	public CourseData courseData;

	bool isHolidayLevel;

	public ObstacleDataSet obsDataSetBoxkart;

	public int currentCompassDirection;
	public int currentRaceCompassDirection;

	public int zombieHitCount;

	/// <summary>
	/// Parallel arrays indexed by pool slot. zombiePoolGO sets the length, and Start sizes
	/// zombiePoolActive and zombiePoolStartPos to match, recording each slot's spawn position.
	/// </summary>
	public ZombieAI[] zombiePoolAI;
	public GameObject[] zombiePoolGO;
	public bool[] zombiePoolActive;
	public Vector3[] zombiePoolStartPos;
	/// <summary>
	/// Filled in Awake with each zombiePoolGO entry's ZombiePoolGroup at the same index. Start uses
	/// it to switch each slot's components off.
	/// </summary>
	private ZombiePoolGroup[] _zombiePoolGroup;

	public GameObject rainParentPrefab;
	public GameObject rainDoubleParentPrefab;
	private bool isRaining;

		[Space(10)] public RaceVehicleData raceVehicleDataStart;
	public RaceVehicleData raceVehicleDataEnd;

	// *** TRICYCLE STUFF ===============================
	public int startTrikeState;

	// *** NEW RACE CODE ===============================
	public int startRacingState;
	public int stopRacingState;

	// *** RESET RUNNER AFTER START / PRERACE ===============================
	public int zCount;
	
	public GameObject cameraCutScene;
	public GameObject cameraLookForward;
	public GameObject cameraLookBack;
	public float cutSceneElapsedTime;
	public int cutSceneState;
	public int cutSceneStatusCombine;
	public GameObject runOnSpotDustGO;

	public GameObject combineStartPosGO;
	public GameObject combineGO;
	public bool isUsingCombine; // *** Combine specific
	public CombineMoveControl combineMC;
	public GiantMoveControl giantMC;
	public GiantMoveControl hoardesMC;
	public float chaseElapsedTime;
	public int cutSceneStatusGiant;
	public GameObject giantStartPosGO;
	public GameObject giantGO;
	public bool isUsingGiant; // *** Giant specific
	public bool isUsingHoardes; // *** Hoardes specific
	public GameObject hoardesGO;
	public CornChopper cornChopper;

	public int combineCurrentRaceTrackOn;
	public AirborneScript combineAirborneState;
	public float combineElapsedTimeNewTrack;
	
	public int giantCurrentRaceTrackOn;
	public AirborneScript giantAirborneState;
	public AirborneScript hoardesAirborneState;
	public float giantElapsedTimeNewTrack;
	
	[Header("Audio")]
	//*** AUDIO === === === ===
	public GameObject audioListenerNonPlayerGO;

	public AudioSource vehicleAudioSource;
	public AudioSource raceSourceNormal;
	public AudioClip raceSndNormal;
	public AudioClip raceSndXmas;

	public AudioSource combineSfx;

	// *** AUDIO FOR ANDROID ===============================
	public SFXManagerAmazon sFX;
	/// <summary>
	/// Profile volume limits, read once in Awake; maxSfxVolume is also applied to combineSfx there.
	/// </summary>
	private float maxMusicVolume;
	private float maxSfxVolume;

	//*** SKYBOX === === === ===
	public float tricycleMaxSpeed;
	public float regularMaxSpeed;

	public Material skyBoxSuburb;
	public Material skyBoxCountryside;
	public Material skyBoxFreeway;

	public Material skyBoxSuburbSnowing;
	public Material skyBoxCountrysideSnowing;

	private int codePowerupDown;
	private int codePowerupUp;

	// *** MAT CONTROL CODES ===============================
	private int codeLeftFootDown;
	private int codeLeftFootUp;
	private int codeRightFootDown;
	private int codeRightFootUp;

	public Animation[] lillyPadAnim;
	public ParticleSystem[] lillyPadRipplePS;

	public ZombieTileTypeData zombieTTData;

	private float elapsedTimeNewTrack;

	// global zombie data
	public ZombieCount zombieData;

	public FogTween fogTween;

	public Camera gameCamera;
	
	public Vector3 currentPos;
	public Vector3 lastPos;

		//new for reset plane postions
		public bool isAutoTrigger;

	public Vector3 hitWaterCamPosition;

	public ParticleSystem waterSplashPS;
	public ParticleSystem cornDebrisPS;
	public GameObject athleteBodyGO;
	public GameObject athleteTargetGO;
	public float elapsedTime;
	public float onTime;
	public float offTime;
	public int flashStatus; // 0 = is off / 1 = turning to on / 2 = on / 3 = turning off
	public bool isFlashing;
	public float distanceToWP;

	public Sweetspot sweetpostGO;

	// Coin Burst 
	public GameObject coinBurstParentGO;
	public ParticleSystem coinBurstPS;
	private const int COIN_AMOUNT_LOST = 5;

	// climbingsteps
	public int climbingStepsState;

	// *** TRICYCLE CODE ===============================
	private float tricycleSpeed;

	private bool checkForTricycleTurn;
	private int tricycleTurnLeftStatus;
	private int tricycleTurnRightStatus;
	private float tricycleTiltRightAngle;
	private float tricycleTiltLeftAngle;


	public GameObject tricycleGO;
	public GameObject tricycleWheelFGO;
	public GameObject tricycleWheelRLGO;
	public GameObject tricycleWheelRRGO;

	// *** SNOWBOARD CODE ===============================
	public GameObject snowboardGO;
	public bool isSnowboardRacing;
	// *** BOXCART CODE ===============================
	public bool isBoxcartRacing;
	public GameObject boxcartGO;
	public GameObject boxcartWheelFLGO;
	public GameObject boxcartWheelFRGO;
	public GameObject boxcartWheelTurnFLGO;
	public GameObject boxcartWheelTurnFRGO;
	public GameObject boxcartWheelRLGO;
	public GameObject boxcartWheelRRGO;

	// *** ZOMBIE STUFF ===============================
	public float[] lanePos;
	public float laneChangeTime;

	// *** STEPPING STONE CODE ===============================
	public int steppingStoneState;

	// *** LILLYPADS CODE ===============================
	public int lillyPadState;

	// *** BIG STEPS DOWNHILL CODE  ===============================
	public int skidToStopDownhill;

	public GameObject letterCollectGO;
	public ParticleSystem letterCollectPS;

	public ParticleSystem slideDustPS;

	// CAMERA PARTICLES CODE  ===============================
	public ParticleSystem cameraDustPS;

	public UIAmazon uiAmazon;

	public GameObject mightyGymEffectGO;
	private int tick;
	public GameObject whitoutGO;
	public GameObject hyperspaceTubeGO;

	// OLD COINS  ===============================
	public GameObject coinPosGO;
	public GameObject coinPrefabGO;

	private int mightyGymEffectStatus;
	private float elapsedTimeWhiteZone;
	private float alphaValuePlane;
	private float elapsedTimeCoin;

	public RunnerGetDressed runnerOutfit;

	// *** Fake start timer
	public float elapsedFalseStartReset;
	private bool isOutOfTime;

	// Fade Control - New for mode transition
	public string sceneToLoad;
	private float fadeOutDelayTime;
	private int fadeOutDelay;
	public int fadeOut; // 0 = off / 1 = turn on / 2 = is on
	private int fadeIn; // 0 = off / 1 = turn on / 2 = is on
	private float alphaFade;
	public Texture blackout;

	// *** CONTROL REF ===================
	public RunnerMoveControl playerRMC;

	public CamDirector camDirector;
	
	private float elapsedGameTime;

	// GAME Cameras
	public GameObject[] camPosition;
	public GameObject gameCam;
	private int currentCamPos;

	// Swing Rope
	public SwingRope swingRope;

#region trackways
	public WayPointsFollow trackWayPoint;
		public WayPointsFollow mudslideWayPoint;
	public WayPointsFollow combineWayPoint;
	public WayPointsFollow giantWayPoint;
#endregion

	public GameObject             jumpPoint;

	public SteppingStones         steppingStones;
	private GameObject	          stoppingPointCliff;
	public SteepSteps             steepSteps;

	public AirborneScript airborneState;
	public float jumpPower;

	public Rigidbody              runnerRB;

	private int caughtRopeStatus;

	public GameObject runnerOnRope;

	public ZombieTilePrefab tilePrefab;

	// beginning
	public GameObject[] trackLoopsALL;

	public GameObject[] trackCurrent;

	public int currentTrackNum;

	public int currentRaceTrackNum;
	public int currentRaceTrackIndex;
	public int totalTrackNum;

	public int combineCurrentTrackNum;
	public int combineCurrentRaceTrackNum;
	public int combineCurrentRaceTrackIndex;

	public int giantCurrentTrackNum;
	public int giantCurrentRaceTrackNum;	
	public int giantCurrentRaceTrackIndex;

	public Vector2 currentTilePos;

	public Vector3 runnerStartPos;

	public  GameObject boxcartPosGO;
	public  GameObject freewayPosGO;

	public AthleteAnimation athleteAnim;
	public GameObject athleteAnimGO;

	// *** LABEL DISPLAYS ************************

	public GUIStyle labelFont;

	// FPS Button
	public Button2D matLeft;
	public Button2D matRight;
    
    // FPS Button details
	public float matFootW;
    /// <summary>
    /// matFootW and these gaps start as sizes for a 1024-pixel-wide screen. Start multiplies all
    /// three by scalingX in place, so afterwards they hold screen pixels.
    /// </summary>
    public float matFootGapX;
    public float matFootGapY;

    // Debug Button details
    public float debugButtonW;
    public float debugButtonH;
    public float debugButtonGapX;
    public float debugButtonGapY;

    /// <summary>
    /// Screen width divided by 1024, set in Start; a 2048-pixel-wide screen gives 2.0. Heights and
    /// vertical gaps are scaled by this same width ratio.
    /// </summary>
    private float scalingX;

	public float maxSpeed;

	private bool showHurdle;
	private float currentStartLoop;
	private float lastStartLoop;
	private int loopIndex;	// used to check if the tutorial hurdle is in view

	private bool twoFeetDownFirstTime;
	private bool twoFeetDown;
	private bool twoFeetUp;
	private int bothFeetStatus;

	private float elapsedTimeBothFeetLast;
	private bool hasJumpedTwice;
	
	public float currentAltitude;
	public int coinCount;
	public int xpCount;
	public int useMat;
	public bool hasBeenHit;

	public int numberOfBalancingSteps;
	public int[] animSequence;
	public int currentSequence;
	public int currentAnimId;
	private bool firstTrack;
	private int debugOn;

	// *** ACHIEVEMENT - ENCOURAGEMENT ===============================
	private const float ENCOURAGEMENT_POPUP_DELAY = 6f;

	// Outro Scene (all the zombie levels)
	[Header("Outro Scene")]
	public GameObject outroSceneGO;

	public Animation outroScenePlayerAnim;
	public Animation outroSceneProfessorAnim;

	public RunnerGetDressed outroScenePlayerOutfit;

	[Header("Rescued Kids")]
	[SerializeField] private RunnerGetDressed[] _outroSceneRescuedKids;
	private GameObject[] _outroSceneRescuedKidsGO;
    private const int NUM_TOTAL_RESCUED_KIDS = 14;
	
	// Tile Rescue Goodie Bag Kid
	[SerializeField]
	private RunnerGetDressed _rescuedKid;
	public Animation _rescuedKidAnim;
	/// <summary>
	/// Set in Start from GetRescuedKidIdForCurrentLevel; -1 means the current level has no rescued
	/// kid, and the kid object is then left untouched.
	/// </summary>
	private int _rescuedKidId;
	private GameObject rescuedKidTileParentGO;

	[SerializeField] private Transform _rescuedKidRescuePosition;

	[Space(10)]
	//Loading Circle
	public Animation loadingCircleAnim;
	public GameObject loadingCircleGO;

	private float elapsedTimeFadeOutOutro;
	private float elapsedTimeCrushed;
	private bool raceSuccess;
		
	public Canvas uiCanvas;
	
	private float tricycleElapsedTime;
	private float tricycleSqueakInterval;
	
	//** TRAILS 
	private bool isSwoosh;
	private float elapsedTimeSwoosh;
	
	public GameObject fpsGO;

	public LoadingScript loadPrefab;

	public LanguageText language;

	private int previousSpeed;

	// Zombies bashed achievements
	private AchievementData[] zombieBashAchievements;
	private AchievementData currentZombieBashAchievement;
	/// <summary>
	/// Position of currentZombieBashAchievement within zombieBashAchievements. It stays between 1
	/// and the last index, since index 0 is the lifetime counter.
	/// </summary>
	private int currentZombieBashAchievementIndex;

	// Coin count achievements
	private AchievementData coins1000;
	/// <summary>
	/// These and coins1000 are taken from fixed slots 22 to 25 of the achievement manager's array
	/// in Start and set to null in OnDestroy.
	/// </summary>
	private AchievementData coins5000;
	private AchievementData coins10000;
	private AchievementData coins50000;

	// UI stuff
	private Text coinData;
	/// <summary>
	/// Both animators receive the Show trigger at the end of Start. The coin animator sits on the
	/// parent of the coin text, the time animator on the time text itself.
	/// </summary>
	private Animator coinDataAnimator;
	private Text timeData;
	private Animator timeDataAnimator;

	/// <summary>
	/// Runs before Start, so _zombiePoolGroup is ready when Start switches the pool components off.
	/// Each slot's ZombiePoolGroup is looked up once here; a slot without one leaves a null entry.
	/// </summary>
	private void Awake()
	{
		// read volume settings from the profile
		maxMusicVolume = PlayerProfiles.GetMusicVolume();
		maxSfxVolume = PlayerProfiles.GetSfxVolume();
		
		// set combines audio source to the above setting
		combineSfx.volume = maxSfxVolume;

		_zombiePoolGroup = new ZombiePoolGroup[zombiePoolGO.Length];

		for(int i=0; i<zombiePoolGO.Length; i++)
		{
			_zombiePoolGroup[i] = zombiePoolGO[i].GetComponent<ZombiePoolGroup>();
		}
	}

	/// <summary>
	/// Course levels 17 through 21 set both gameData.isSnowing and isHolidayLevel, and every other
	/// level clears both. It reads gameData.currentCourseLevel, so it only gives the right result
	/// after that value is loaded.
	/// </summary>
	private void CheckIfIsSnow()
	{
		if(
			(gameData.currentCourseLevel == 17)
			|| (gameData.currentCourseLevel == 18)
			|| (gameData.currentCourseLevel == 19)
			|| (gameData.currentCourseLevel == 20)
			|| (gameData.currentCourseLevel == 21)
		)
		{
			gameData.isSnowing = true;
			isHolidayLevel = true;
		}
		else
		{
			gameData.isSnowing = false;
			isHolidayLevel = false;
		}
	}

	#region zombie bashed achievements



	/// <summary>
	/// Finds the tier the player is working on from the lifetime count. The loop checks tiers 1 up
	/// to the second-to-last and moves to the following tier for each one whose unlock value the
	/// count reaches, so the last tier can be chosen but is never tested. There is no break, so the
	/// last passing tier decides: with unlock values 10, 25, 50 for tiers 1 to 3 and a count of 30,
	/// tiers 1 and 2 pass and the index ends at 3.
	/// </summary>
	private void InitializeCurrentZombiesBashedAchievement(int argLifetimeZombiesBashed)
	{
		// NOTE: index = 0 is lifetime bashed so start with index = 1
		currentZombieBashAchievementIndex = 1;
		currentZombieBashAchievement = zombieBashAchievements[currentZombieBashAchievementIndex];

		for (int i=currentZombieBashAchievementIndex; i<zombieBashAchievements.Length-1; i++)
		{
			if (argLifetimeZombiesBashed >= zombieBashAchievements[i].unlockConditionValue)
			{
				currentZombieBashAchievementIndex = i+1;
				currentZombieBashAchievement = zombieBashAchievements[currentZombieBashAchievementIndex];
			}
		}
	}



	/// <summary>
	/// Moves to the next tier after the current one completes. At the last index the increment is
	/// clamped back, so the final tier stays current: with seven entries, index 6 becomes 7 and is
	/// reset to 6.
	/// </summary>
	private void SetNextHigherZombiesBashedAchievementToCurrent()
	{
		// increment FIRST so must do range check
		currentZombieBashAchievementIndex++;

		if (currentZombieBashAchievementIndex >= zombieBashAchievements.Length)
			currentZombieBashAchievementIndex = (zombieBashAchievements.Length-1);

		currentZombieBashAchievement = zombieBashAchievements[currentZombieBashAchievementIndex];

		// set the new achievement down to the lifetime zombie achievement value so they are caught up
		// then the next time they bash a zombie the new achievement will also get +1
		currentZombieBashAchievement.SetAchievementValue(zombieBashAchievements[0].achievementValue);
	}



	/// <summary>
	/// Counts one bash on the lifetime entry first and then on the current tier, promoting when the
	/// tier's value reaches its unlock value. Promotion copies the lifetime value into the new
	/// tier, so that tier resumes from the full lifetime count rather than from zero.
	/// </summary>
	private void HandleZombieBashedAchievements()
	{
		// always increment lifetime zombie bashed by one
		zombieBashAchievements[0].IncrementAchievementValue();

		// ALWAYS increment the current achievement by one since player just bashed one
		currentZombieBashAchievement.IncrementAchievementValue();

		// check for current achievement complete
		if (currentZombieBashAchievement.achievementValue >= currentZombieBashAchievement.unlockConditionValue)
			SetNextHigherZombiesBashedAchievementToCurrent();
	}
	#endregion

	#region Runner OutfitStuff

	/// <summary>
	/// Registers a left and a right foot step in gameData, puts the runner straight at its maximum
	/// speed, then calls gameData.InAction.
	/// </summary>
	void GetRunningAfterAction()
	{
		gameData.LeftFoot();
		gameData.RightFoot();
		
		playerRMC.speed = playerRMC.maxSpeed;
		
		gameData.InAction();
	}
	
	#endregion

	/// <summary>
	/// Order matters here. The course level is read from the profile before the rescued-kid lookup,
	/// the snow check, SetSkybox and the world setup, all of which use it. The layout values are
	/// also scaled before the mat buttons are placed.
	/// </summary>
	void Start()
	{
		// set sleep timeout
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		// set the language of the UI based off of PlayerProfiles
		language.SetUpLanguage();

		// loading image
		loadPrefab.SetUpLoading();

		int profile = PlayerProfiles.GetCurrentPlayer();
#region Reloading achievement Data
		achievementManager.ReloadAchievementData(profile);
#endregion
		// These indexes are fixed positions, so after the reload the manager's array must hold at
		// least 41 entries.
		AchievementData[] achievements = achievementManager.achievements;
		
		coins1000 = achievements[22];
		coins5000 = achievements[23];
		coins10000 = achievements[24];
		coins50000 = achievements[25];

		// Slot 0 holds the lifetime counter and slots 1 to 6 form the tier ladder in order; the
		// tier methods above depend on this layout.
		zombieBashAchievements = new AchievementData[7];
		zombieBashAchievements[0] = achievements[40];//Zombie Bashed (lifetime)
		zombieBashAchievements[1] = achievements[34];//Zombie Basher - Beginner
		zombieBashAchievements[2] = achievements[35];//Zombie Basher - Rookie (I)
		zombieBashAchievements[3] = achievements[36];//Zombie Basher - Rookie (II)
		zombieBashAchievements[4] = achievements[37];//Zombie Basher - Junior
		zombieBashAchievements[5] = achievements[38];//Zombie Basher - Amateur
		zombieBashAchievements[6] = achievements[39];//Zombie Basher - Champion

		// The stored lifetime count decides which tier starts as current.
		int lifetimeZombiesBashed = zombieBashAchievements[0].achievementValue;

		InitializeCurrentZombiesBashedAchievement(lifetimeZombiesBashed);

		// Both loading-circle clips play once on layer 3, and the circle object starts hidden.
		loadingCircleAnim["Close"].layer = 3;
		loadingCircleAnim["Close"].wrapMode = WrapMode.Once;
		loadingCircleAnim["Open"].layer = 3;
		loadingCircleAnim["Open"].wrapMode = WrapMode.Once;
		loadingCircleGO.SetActive(false);

		vehicleAudioSource.volume = 0f;
		
		modularTutorial.SetLanguageText(language);
		modularTutorial.SetAchievementManager(achievementManager);
		
		// A stored value of 1 shows the FPS display further down. Any other value, including the
		// default 0 when the key is missing, hides it.
		debugOn = PlayerPrefs.GetInt("debugOn");

		tilePrefab.InitTilePrefabNames();

		// Zombie pool
		zombiePoolActive = new bool[zombiePoolGO.Length];
		zombiePoolStartPos = new Vector3[zombiePoolGO.Length];
		
		// Every slot starts inactive, and its current scene position is saved in
		// zombiePoolStartPos under the same index.
		for (int i=0; i<zombiePoolGO.Length; i++)
		{
			zombiePoolActive[i] = false;
			zombiePoolStartPos[i] = zombiePoolGO[i].transform.position;

			// turn off all colliders and scripts
			// keep the gameObject on so that awake() and start() get called
			_zombiePoolGroup[i].ToggleComponents(false);
		}
		
		// Counts active slots. Right after the loop above every slot is false, so zCount is 0 at
		// this point.
		zCount = 0;
		for (int i=0; i<zombiePoolActive.Length; i++)
		{
			if (zombiePoolActive[i])
			{
				zCount++;
			}
		}

		if(PlayerProfiles.GetMode() == 1)
		{
			int level1 = PlayerProfiles.GetCompletedStoryZombieLevel(1);
			int level2 = PlayerProfiles.GetCompletedStoryZombieLevel(2);
			int level3 = PlayerProfiles.GetCompletedStoryZombieLevel(3);
			int level4 = PlayerProfiles.GetCompletedStoryZombieLevel(4);
			int level5 = PlayerProfiles.GetCompletedStoryZombieLevel(5);
			int level6 = PlayerProfiles.GetCompletedStoryZombieLevel(6);
			int level7 = PlayerProfiles.GetCompletedStoryZombieLevel(7);
		}


		// Turn FPS on or off at load

		if(debugOn == 1)
		{
			fpsGO.SetActive(true);
		}
		else
		{
			fpsGO.SetActive(false);
		}

		gameData.isInZombieWorld = true;

		zombieTTData.CreateZombiesOnTiles();

		// The runner's scene position at load is kept as runnerStartPos.
		runnerStartPos = runnerRB.transform.position;

		gameData.currentPlayerProfile = PlayerProfiles.GetCurrentPlayer();

		// reload achievement data for the current player
		achievementManager.ReloadAchievementData(gameData.currentPlayerProfile);

		gameData.currentPlayerName = PlayerProfiles.GetName(gameData.currentPlayerProfile);

		// **** NEW CHARACTER CUSTOMIZATION CODE ===============================
		int skinId = PlayerProfiles.GetSkinId(gameData.currentPlayerProfile);
		int genderId = PlayerProfiles.GetGender(gameData.currentPlayerProfile);
		int topid = PlayerProfiles.GetTopId(gameData.currentPlayerProfile);
		int shortsid = PlayerProfiles.GetShortsId(gameData.currentPlayerProfile);
		int shoesid = PlayerProfiles.GetShoesId(gameData.currentPlayerProfile);
		int hairstyleid = PlayerProfiles.GetHairStyleId(gameData.currentPlayerProfile);
		int haircolid = PlayerProfiles.GetHairColId(gameData.currentPlayerProfile);
		int eyesid = PlayerProfiles.GetEyesId(gameData.currentPlayerProfile);
		int sockid = PlayerProfiles.GetSocksId(gameData.currentPlayerProfile);
		int wristbandid = PlayerProfiles.GetWristbandId(gameData.currentPlayerProfile);
		int hatid = PlayerProfiles.GetHatId(gameData.currentPlayerProfile);
		
		runnerOutfit.SetEyeCol(eyesid);
		runnerOutfit.currentGender = genderId;
		
		runnerOutfit.SetSkin(skinId);

		runnerOutfit.ActiveGender(genderId);
		runnerOutfit.PutOnShorts(shortsid);
		runnerOutfit.PutOnTop(topid);
		runnerOutfit.PutOnShoes(shoesid);
		runnerOutfit.SetHairCol(haircolid);
		runnerOutfit.PutOnHairStyle(hairstyleid);
		runnerOutfit.PutOnSocks(sockid);
		runnerOutfit.PutOnWristbands(wristbandid);
		runnerOutfit.PutOnHat(hatid,-1);
		runnerOutfit.DestroyUnusedBodyParts();
		runnerOutfit.DestroyUnusedIntroSceneObjects();
		runnerOutfit.DestroySpiderWeb();
		runnerOutfit.DestroyTempleDoor();

		// Once the outfit is applied, the RunnerGetDressed component on the runner body is
		// removed.
		Destroy(runnerRB.GetComponent<RunnerGetDressed>());



		// Outro Scene
		outroScenePlayerAnim["Standing Tired Finish 1"].layer = 3;
		outroScenePlayerAnim["Standing Tired Finish 1"].wrapMode = WrapMode.Loop;
		
		outroScenePlayerAnim["Standing Celebrate Finish 1"].layer = 3;
		outroScenePlayerAnim["Standing Celebrate Finish 1"].wrapMode = WrapMode.Once;

		outroSceneProfessorAnim["Talk 1 Loop, short"].layer = 3;
		outroSceneProfessorAnim["Talk 1 Loop, short"].wrapMode = WrapMode.Loop;
		
		outroSceneProfessorAnim["Talk 2 Loop, long"].layer = 3;
		outroSceneProfessorAnim["Talk 2 Loop, long"].wrapMode = WrapMode.Loop;

		// UI data boxes ***
		coinData = uiAmazon.coinData;
		coinDataAnimator = coinData.transform.parent.GetComponent<Animator>();

		timeData = uiAmazon.timeData;
		timeDataAnimator = timeData.GetComponent<Animator>();

		// Coins
		coinCount = PlayerProfiles.GetCoinCount(gameData.currentPlayerProfile);
		coinData.text = coinCount.ToString();


		// Without key input, the stored useMat choice selects touch (0) or the mat (1); any other
		// value leaves both flags unchanged. Key input turns both off.
		if(!gameData.usingKeyInput)
		{
			useMat = PlayerPrefs.GetInt("useMat");
			if(useMat == 0)
			{
				gameData.usingTouchInput = true;
				gameData.usingGARNORENMatInput = false;
			}
			else if(useMat == 1)
			{
				gameData.usingTouchInput = false;
				gameData.usingGARNORENMatInput = true;

				// BTButtonDetector.Init runs only while the firstTime pref is 0. The pref is then
				// set to 1, so later loads skip it.
				if(PlayerPrefs.GetInt("firstTime") == 0)
				{
					BTButtonDetector.Init();

					// make sure we don't come back into this one...
					PlayerPrefs.SetInt("firstTime", 1);
				}

				// Bluetooth connnection
				BTButtonDetector.StartMonitoring();
				// The mat check is invoked by method name every 5 seconds after a 5-second delay,
				// so renaming TestForMat stops it without any compile error.
				InvokeRepeating("TestForMat", 5f, 5f);

				// touch cues strips
				uiAmazon.mightyEffectLeftGO.SetActive(false);
				uiAmazon.mightyEffectRightGO.SetActive(false);

				// foot key activation
				uiAmazon.footLeftGO.SetActive(false);
				uiAmazon.footRightGO.SetActive(false);
			}
		}
		else
		{
			gameData.usingTouchInput = false;
			gameData.usingGARNORENMatInput = false;
		}

		// Read here because the rescued-kid lookup, the snow check, SetSkybox and the course setup
		// below all use it.
		gameData.currentCourseLevel = PlayerProfiles.GetPlayerCurrentRaceCourse(gameData.currentPlayerProfile);

		gameData.raceTimeBest = PlayerProfiles.GetBestZombieCourseTime(gameData.currentCourseLevel);

		//** Get Rescued Kid Id based on current level
		_rescuedKidId = GetRescuedKidIdForCurrentLevel();

		// if there is no rescued kid for current level, for example level 00 or 02, don't display anything
		// the rescued kid for this level is null and its containing GO is inactive
		if(_rescuedKidId != -1)
		{
			// Only a level with a kid gets the premade outfit, and the kid's parent object is then
			// hidden.
			_rescuedKid.DressUpPremadeCharacter(_rescuedKidId, false);

			_rescuedKid.transform.parent.gameObject.SetActive(false);
		}

		// Outro scene player outfit
		outroScenePlayerOutfit.SetEyeCol(eyesid);
		outroScenePlayerOutfit.currentGender = genderId;

		outroScenePlayerOutfit.SetSkin(skinId);

		outroScenePlayerOutfit.ActiveGender(genderId);
		outroScenePlayerOutfit.PutOnShorts(shortsid);
		outroScenePlayerOutfit.PutOnTop(topid);
		outroScenePlayerOutfit.PutOnShoes(shoesid);
		outroScenePlayerOutfit.SetHairCol(haircolid);
		outroScenePlayerOutfit.PutOnHairStyle(hairstyleid);
		outroScenePlayerOutfit.PutOnSocks(sockid);
		outroScenePlayerOutfit.PutOnWristbands(wristbandid);
		outroScenePlayerOutfit.PutOnHat(hatid,-1);
		outroScenePlayerOutfit.DestroyUnusedBodyParts();
		outroScenePlayerOutfit.DestroyUnusedIntroSceneObjects();
		outroScenePlayerOutfit.DestroyBoxkart();
		outroScenePlayerOutfit.DestroyTricycle();
		outroScenePlayerOutfit.DestroySpiderWeb();
		outroScenePlayerOutfit.DestroyTempleDoor();

		// Unlike the runner, the outro copy also drops the box kart and tricycle before its
		// RunnerGetDressed component is removed.
		Destroy(outroScenePlayerOutfit.GetComponent<RunnerGetDressed>());

		// get prefabs for outro scene rescued kids
		SetUpOutroSceneRescuedKids();

		_runnerCustomization.DestroyCustomizationManager();

		// snow holiday levels
		if(
			(gameData.currentCourseLevel == 17)
			|| (gameData.currentCourseLevel == 18)
			|| (gameData.currentCourseLevel == 19)
			|| (gameData.currentCourseLevel == 20)
			|| (gameData.currentCourseLevel == 21)
		)
		{
			// Same level range as CheckIfIsSnow, but applied through gameData.SetSnow rather than
			// the flag fields.
			gameData.SetSnow(true);
		}
		else
		{
			gameData.SetSnow(false);
		}


		SetSkybox();

		// Mighty Gym effect off
		mightyGymEffectGO.SetActive(false);

		// *** SET OUT BUTTON CONTROLS ====================================
		scalingX = Screen.width / 1024f;

		//** Scale all text

		labelFont.fontSize = (int)(labelFont.fontSize * scalingX);

		// Scaled in place; with scalingX at 2.0, a debugButtonW of 60 becomes 120.
		debugButtonW = debugButtonW*scalingX;
		debugButtonH = debugButtonH*scalingX;
		debugButtonGapX = debugButtonGapX*scalingX;
		debugButtonGapY = debugButtonGapY*scalingX;

		matFootW = matFootW*scalingX;
		matFootGapX = matFootGapX*scalingX;
		matFootGapY = matFootGapY*scalingX;
		
		// physical mats
		float X1;
		float Y1;
		
		// The left foot button sits half a button plus half a gap in from the left edge, and half
		// a button plus a full gap up from the bottom. With matFootW 100 and gaps 20, X1 is 60 and
		// Y1 is Screen.height minus 70.
		X1 = (matFootW*0.5f)+(matFootGapX*0.5f);
		Y1 = (Screen.height) - (matFootW*0.5f) - matFootGapY;

		matLeft.SetUpRect(X1, Y1, matFootW, matFootW);
			
		// The right button mirrors the left across the screen width and reuses the same Y1.
		X1 = (Screen.width) - (matFootW*0.5f)-(matFootGapX*0.5f);
		
		matRight.SetUpRect(X1, Y1, matFootW, matFootW);

		// *** SFX on for the mat buttons
		PlayerPrefs.SetInt("settingsSFX", 1);
		// Mat button sound is switched on for both buttons and stored as the settingsSFX pref,
		// whatever value was saved before.
		matLeft.settingsAudioSFX = 1;
		matRight.settingsAudioSFX = 1;

		{
			// SET UP CODE ====================
			this.Reset();

			// The zombie-world level list is built before a level is selected from it. After
			// Reset, InitWorldALL then builds the world for that level.
			courseData.course.CreateLevelsZombieWorld();
			courseData.course.SetLevelZombieWorld(gameData.currentCourseLevel);
			
			InitWorldALL();
		}
		
		//a fresh UI might have removed some of the arrows, so we need to reset them here
		uiAmazon.SetUpMarkerBarsRoute();
		
		DisplayMarkerBars();

		//** Fade in
		fadeIn = 1;
		// fadeIn 1 is the turn-on state from its field note, and alphaFade starts the fade at full
		// alpha.
		alphaFade = 1.0f;
		
		// Picks the starting pose from the race type. Snowboard racing also sets
		// isBoxCartSituation, while the tricycle branch sets only isTricycleSituation and leaves
		// isBoxCartSituation as it was.
		if(isBoxcartRacing)
		{
			athleteAnim.isBoxCartSituation = true;
			athleteAnim.athleteAnim.Play("Cart Idle");
		}
		else if(isSnowboardRacing)
		{
			athleteAnim.isBoxCartSituation = true;
			athleteAnim.athleteAnim.Play("Snowboard - Fast Loop");
		}
		else if(gameData.isTricycleRacing)
		{
			athleteAnim.isTricycleSituation = true;
			athleteAnim.athleteAnim.Play("Tricycle Idle");
		}
		else
		{
			athleteAnim.isBoxCartSituation = false;
			athleteAnim.athleteAnim.Play("Pre Start Loop");
		}

		// Time
		timeDataAnimator.SetTrigger("Show");
		
		// Coins
		coinDataAnimator.SetTrigger("Show");
	}

	// Release achievement references.
	private void OnDestroy()
	{
		// The four coin fields and each tier entry are set to null, then the array reference
		// itself.
		coins1000 = null;
		coins5000 = null;
		coins10000 = null;
		coins50000 = null;

		zombieBashAchievements[0] = null;
		zombieBashAchievements[1] = null;
		zombieBashAchievements[2] = null;
		zombieBashAchievements[3] = null;
		zombieBashAchievements[4] = null;
		zombieBashAchievements[5] = null;
		zombieBashAchievements[6] = null;
		zombieBashAchievements = null;
	}


#region zombie mat methods
	/// <summary>
	/// Called repeatedly from Start in mat mode. When IsConnected returns 0, it pauses through the
	/// UI pause button unless the game is already paused, then shows the popup. This repeats on
	/// every check while the mat stays disconnected.
	/// </summary>
	private void TestForMat()
	{
		// pause and ask for a connection when the mat is not connected
		if (BTButtonDetector.IsConnected() == 0)
		{
			if (!gameData.isPaused)
				uiAmazon.PressedPauseButton();
			
			DisplayNoBluetoothPopup();
		}
	}


	private void DisplayNoBluetoothPopup()
	{
		// The popup takes entries 4 to 6 of the Bluetooth message list, so that list needs at
		// least seven entries. The language is handed to the manager first.
		achievementManager.SetLanguageText(language);
		achievementManager.DisplayBluetoothConnectionPopup(language.blueToothConnectivityMessages[4],
		                                                   language.blueToothConnectivityMessages[5],
		                                                   language.blueToothConnectivityMessages[6],
		                                                   null);
	}
#endregion
}
