/*
 * Runs one 400 m race scene: it lays out screen-scaled buttons, reads foot presses from keys,
 * touches or a polled mat, and drives the player and seven AI runners along lane waypoints. The
 * gameState integer picks what Update handles and what OnGUI draws: event menu 1, player count 2,
 * start grid 3, race 4, standings 5, medals 6, end menu 7 and replay 8. During the race,
 * raceStatus goes from the marks to get set to go, and a false start returns it to the marks. Each
 * foot code is stored with the race clock, so that state 8 can feed the codes back through the
 * same foot handlers. Once every runner has finished, the times are sorted, the medal lanes are
 * worked out and the standings are shown.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SelraRaRelayRace : MonoBehaviour {

	//JUST a SelraRa joke
	public StadiumCam cineCamera;
	/// <summary>
	/// Set by the mat, the arrow keys and the replay. They show which foot indicators to draw, and
	/// they keep a held arrow key from registering a second press: each arrow sets and clears its
	/// own foot's flag.
	/// </summary>
	int codeLeftFootDown = 0, codeLeftFootUp = 0, codeRightFootDown = 0, codeRightFootUp = 0;
	/// <summary>
	/// Inspector defaults only: Start overrides these. A true usingKeyInput keeps the keyboard, and
	/// otherwise the saved "useMat" preference picks touch (0) or the mat (1).
	/// </summary>
	public bool usingTouchInput = false;
	public bool usingKeyInput = false;
	public bool usingGARNORENMatInput = false;
	/// <summary>
	/// Speed units taken off each finished AI runner per second. With 20 and a speed of 13, the
	/// runner stops after 0.65 s.
	/// </summary>
	public float slowDownFactor = 20f;

	public CommentatorManager commentator;

	//Using Mat Touch Input change from IOS to Kivy Mat
	public Texture[] useMatImage;
	/// <summary>
	/// replayStatus 0 waits for the "Get Set" animation to start, 1 waits for it to end, and 2
	/// plays back. replayCount is the next recorded reading, and replayTime is the playback clock
	/// that the recorded times are compared against.
	/// </summary>
	int replayStatus = 0, replayCount = 0;
	float replayTime = 0;

	//player RANDOM OUTFIT
	public RunnerGetDressed runnerOutfit;
	/// <summary>
	/// Read in Start only, to pick the top put on the runner's outfit.
	/// </summary>
	int currentPlayerProfile = 0;

	//GOLD SILVER BRONZE
	public int[] medalLane;
	/// <summary>
	/// medalLane holds the lane numbers 1 to 8 for gold, silver and bronze, and lane 4 is the human
	/// player. medalPodiumPos is indexed the same way, 0 gold, 1 silver, 2 bronze.
	/// </summary>
	public GameObject[] medalPodiumPos;
	/// <summary>
	/// Set only by the player-count buttons in state 2. The 400 m flow started from Start never
	/// reaches state 2.
	/// </summary>
	int numberOfPlayers;
	int currentPlayerTurn;

	//FADING IN OUT
	string sceneToLoad = "Select World";
	/// <summary>
	/// After fadeOutDelay is set, counts up to 0.5 s before the real fade-out starts.
	/// </summary>
	float fadeOutDelayTime = 0;
	int fadeOutDelay = 0;
	/// <summary>
	/// 0 means no fade, 1 means fading to black, and 2 means the scene load has been requested and
	/// the loading image is showing. Going to 2 keeps the scene from loading twice.
	/// </summary>
	int fadeOut = 0;
	int fadeIn = 0;
	/// <summary>
	/// Shared by fade-in and fade-out. It starts at 1 (fully black) so that the scene fades in.
	/// </summary>
	float alphaFade = 1;
	public Texture blackout;
	public Texture loading;

	//long jump, triple jump
	private int numberOfJumps = 0;
	/// <summary>
	/// Seconds spent showing the false-start message. At 2 s the race goes back to the marks.
	/// </summary>
	float elapsedFalseStartReset = 0;

	//sprint 100m
	public RunnerMoveControl playerRMC;
	/// <summary>
	/// aiRMC, aiAnim, aiAnimGO, aiStartPos400m and wP400mLaneAI are parallel arrays indexed by AI
	/// runner. CheckForRaceCompleted reads aiRMC[0] to aiRMC[6] directly.
	/// </summary>
	public RunnerAiMoveControl[] aiRMC;
	/// <summary>
	/// Holds (button code, race time) pairs written by every input path while racing, and read back
	/// in state 8.
	/// </summary>
	public ReplayData athleteReplayData;

	/// <summary>
	/// The player's lane waypoints. currentWp is the index of the next waypoint to reach.
	/// </summary>
	public WayPointsFollow wP400m;
	public WayPointsFollow[] wP400mLaneAI;

	/// <summary>
	/// The code compares this against the GameData race constants with &lt;, &lt;= and &gt;=, so
	/// their relative order matters. Input is gated on &lt;= RACE_FALSE_START, steps on &gt;
	/// RACE_ON_YOUR_MARKS, and AI timing on &gt;= RACE_GO.
	/// </summary>
	public int raceStatus = 0; //0 on your marks, 1 get set, 2 go!

	public Texture[] raceMsgImage;
	float raceMsgX = 0;
	float raceMsgOffsetY = 0;
	/// <summary>
	/// Start sets this to Screen.height, so with a zero offset the message sits just below the
	/// screen. The race logic raises the offset up to 2 × raceMsgH to slide it into view.
	/// </summary>
	float raceMsgY = 0;
	public float raceMsgW = 0;
	public float raceMsgH = 0;
	/// <summary>
	/// Latches the finish, so that standings and medals are computed once per race. Reset clears
	/// it.
	/// </summary>
	bool raceCompleted = false;
	/// <summary>
	/// Seconds both feet have been held in the current start phase. Reaching 1.5 s moves from the
	/// marks to get set, or from get set to go.
	/// </summary>
	float countdownTime = 0;
	float raceTime = 0;
	/// <summary>
	/// Entries 0 to 6 are the AI runners' times and entry 7 is the player's race clock, shown as
	/// RACE TIME. CalculateRacePositions sorts this array in place.
	/// </summary>
	public float[] aiRaceTime;

	//long jump, triple jump
	public float[] aiJumpDist;
	/// <summary>
	/// A copy of aiJumpDist sorted in descending order by CalculateLongJumpPositions.
	/// </summary>
	public float[] standingsLongJump;

	//after the race show the standings!1
	public int[] posFinished;

	//markers
	public GameObject marker01;
	public GameObject marker02;
	public GameObject startingBlocks400mGO;
	public Texture foulMsgImage;
	public Texture[] medalImage;
	public Texture[] posImage;
	public Texture[] profileImage;
	public float posW = 0;
	public float posH = 0;
	public float profileW = 0;
	public float profileH = 0;
	public float posGapY = 0;

	//CAMERAS
	public CamDirector camDirector;

	//LONG JUMP
	int eventId = 0;
	int longJumpStatus = 0;

	//100M SPRINT
	int sprintRaceStatus = 0;

	//TOUCH INPUTS
	public float jumpPower = 0;
	public Rigidbody runnerRB; //used mostly for the long jump
	int caughtRopeStatus;

	//400 meter RACE
	public GameObject runnerStartPos400m;
	public GameObject[] aiStartPos400m;

	public AthleteAnimation athleteAnim;
	public AthleteAnimation[] aiAnim;
	public GameObject athleteAnimGO;
	public GameObject[] aiAnimGO;
	public GUIStyle labelFont;
	public GameObject[] hurdleGO;

	/// <summary>
	/// For each event button, image [1] marks the selected event and [0] an unselected one, as set
	/// in SelectEvent.
	/// </summary>
	public Texture[] hurdlesBtnImage;
	public Texture[] sprintBtnImage;
	public Texture[] sprint200BtnImage;
	public Texture[] singleLapBtnImage;
	public Texture[] longjumpBtnImage;
	public Texture[] debugImage;

	//OUTPUTS THE MAT WITH FEET ON IT
	public Texture[] matLeftImage;
	/// <summary>
	/// Index 0 is idle and 1 is pressed. Index 2 is used for the both-feet state on the race screen
	/// and for the "up" indicator in OnGUI.
	/// </summary>
	public Texture[] matRightImage;

	//buttons to discover event
	public Button2D longjumpBtn;
	public Button2D hurdlesBtn; //hidden sleazy feature...
	public Button2D relayBtn; //hidden sleazy feature...
	public Button2D sprintBtn;
	public Button2D singleLapBtn;
	public Button2D sprint200Btn;

	//buttons for number of players
	public Button2D onePlayerBtn;
	public Button2D twoPlayerBtn;
	public Button2D threePlayerBtn;
	public Button2D fourPlayerBtn;

	public Button2D playBtn; //on your marks, get set, go!1
	public Button2D nextBtn; //next screens
	public Button2D replayBtn;
	public Button2D playAgainBtn;
	public Button2D SelectEventBtn;
	public Button2D SelectWorldBtn;
	public Button2D SelectProfileBtn;

	//debugging only
	public Button2D resetBtn;
	public Button2D debugGUI;
	public Button2D homeBtn;

	/// <summary>
	/// On-screen foot pads. Their buttonPressed codes pick which mat image is drawn during the
	/// race.
	/// </summary>
	public Button2D matLeft;
	public Button2D matRight;
	//MAT BUTTONS TO CHANGE SPEED
	public float matFootW = 128;
	public float matFootGapX = 16;
	public float matFootGapY = 32;

	/// <summary>
	/// Base sizes for a 1024-wide layout. Start multiplies them by scalingX once, so Start must not
	/// run twice.
	/// </summary>
	public float debugButtonW = 128;
	public float debugButtonH = 64;
	public float debugButtonGapX = 16;
	public float debugButtonGapY = 32;

	//scale
	float scalingX = 1;

	public AudioSource audioRightFootSFX;
	public AudioSource audioLeftFootSFX;
	public AudioSource audioSFX;
	public AudioSource audioMusic;

	public AudioClip[] snd_footstep;

	/// <summary>
	/// Upper limit of the fastest AI animation band. An AI faster than this keeps its previous
	/// animation index.
	/// </summary>
	public float maxSpeed = 0;
	/// <summary>
	/// 1 is a left step, 2 a right step, and 0 means no step yet. Alternating values are what
	/// trigger a speed update.
	/// </summary>
	int stepId, lastStepId;
	/// <summary>
	/// Time since the last alternating step. It grows each frame while moving and is handed to
	/// playerRMC when the other foot lands.
	/// </summary>
	float elapsedTimeBetweenSteps = 0;
	float speedDecreaseFactor = 0;
	/// <summary>
	/// Becomes 1 on the first step. Until then the player does not move or count step time.
	/// </summary>
	int movingStatus = 0;

	//AI parameters
	public float aiMinAccSpeed = 0;
	/// <summary>
	/// aiMinAcc and aiMaxAcc are copied from these in Reset for the 400 m event.
	/// </summary>
	public float aiMaxAccSpeed = 0;
	float aiMinAcc = 0;
	float aiMaxAcc = 0;

	bool showDebug = false;
	bool showHurdle = false;
	public int[] aiAnimForSpeed;

	//start loop for usingTouchButtons
	float currentStartLoop = 0;
	float lastStartLoop = 0;
	int loopIndex = 0;

	/// <summary>
	/// twoFeetDown and twoFeetUp are recomputed each race frame from the four single-foot flags
	/// below. twoFeetDownFirstTime latches the first time both feet are down on the marks.
	/// </summary>
	bool twoFeetDownFirstTime = false;
	bool twoFeetDown = false;
	bool twoFeetUp = false;
	bool leftFootDown = false;
	bool rightFootDown = false;
	bool leftFootUp = false;
	bool rightFootUp = false;
	int jumpStatus = 0;

	//long jump
	int bothFeetStatus = 0; //0 nothing 1 both on ground 2 both midair
	/// <summary>
	/// The comment on this field describes switching feet in the air. It and bothFeetStatus are
	/// only read here, to choose mat images.
	/// </summary>
	float elapsedTimeBothFeetLast = 0; //controls the time you can switch feet after both are off the ground in the air
	bool hasJumpedTwice = false;

	//SPEED CONTROLLER FOR TOUCH INPUTS
	//SPEED CONTROLLER:
	//JUMPING ON THE TOUCH DEVICE
	int sloMoStatus = 0;
	/// <summary>
	/// Written to Time.timeScale. sloMoStatus 1 lowers it by 3 per second down to 0.4, and status 3
	/// raises it back by 3 per second up to 1.
	/// </summary>
	float sloMoFactor = 1;

	float runnerAltitude = 0;

	//GameStates
	int gameState = 0;
    //0: load screen
    //1: main screen
    //2: select number of players
    //3: show "on your marks, get set, go!1 / or ready"
    //4: race
    //5: race completed show the standings
    //6 ShowMedals

	float raceOverElapsedTime = 0;

	/// <summary>
	/// 0 is touch and 1 is the mat, taken from PlayerPrefs in Start. It also indexes useMatImage,
	/// so that array needs an entry for each value that is used.
	/// </summary>
	int useMat = 0;

	int eventToLoad;

	/// <summary>
	/// Returns the race to a fresh start: waypoints, timers, slow motion, replay data and step
	/// tracking. For the 400 m event it also puts every runner back on its start mark and draws new
	/// AI values. It is called by SelectEvent, by the false-start timeout and by Play Again.
	/// </summary>
	void Reset () {
		print("=>Reset()");
		twoFeetDown = false;
		twoFeetDownFirstTime = false;
		lastStartLoop = 0;
		currentStartLoop = 0;
		longJumpStatus = 0;
		sprintRaceStatus = 0;
		wP400m.currentWp = 0;
		for(int n=0;n<wP400mLaneAI.Length;n++){
			wP400mLaneAI[n].currentWp = 0;
		}
        commentator.Reset();
		//DEBUGGING
		raceMsgOffsetY = 0;
		countdownTime = 0;
		// The player's clock. The AI clocks are zeroed below for the 400 m event only.
		aiRaceTime[7] = 0;
		raceCompleted = false;
		camDirector.singleLapCamStatus = 0;
		// Slow motion may have left the time scale below 1, which would slow every later
		// deltaTime.
		Time.timeScale = 1;
		sloMoStatus = 0;
		sloMoFactor = 1;
		//DEBUGGING END

        playerRMC.Reset();
        athleteReplayData.Reset();
        // The animation index is taken from the freshly reset controller, so the player starts in
        // the idle band.
        athleteAnim.currentAnim = playerRMC.CalculateAnimSpeed();
        // With lastStepId at 0, the next foot release counts as the first step and starts the run.
        lastStepId = 0;
		CalculateAIAnimSpeed();

		// The only event this scene sets up. For other event ids only the shared reset above
		// happens.
		if(eventId==3){
			//FOLLOW THE WAYPOINT
			runnerRB.transform.position = runnerStartPos400m.transform.position;
			runnerRB.transform.rotation = runnerStartPos400m.transform.rotation;
			raceStatus = GameData.RACE_ON_YOUR_MARKS;
			camDirector.SetRaceCam400m();

            athleteAnim.Stand();

			for(int n=0;n<aiAnim.Length;n++){
				aiRMC[n].Reset();
				aiRMC[n].speed = 0;
				// Each AI runner gets a top speed between 13.2 and 13.6. It gets a reaction delay
				// between 0.2 and 0.5 s, which CalculateAiSpeed counts off after Go.
				aiRMC[n].aiSpeedMax = Random.Range(13.2f,13.6f);
				aiRMC[n].aiReactionTime = 0;
				aiRMC[n].aiReactionTimeMax = Random.Range(0.2f,0.5f);

				aiAnimGO[n].transform.position = aiStartPos400m[n].transform.position;
				aiAnimGO[n].transform.rotation = aiStartPos400m[n].transform.rotation;
				aiRMC[n].airborneState.raceOver = false;
				aiRMC[n].airborneState.toSloMo = false;
				aiRMC[n].airborneState.toSlowDown = false;
				aiRaceTime[n] = 0;
				aiAnim[n].Stand();
			}
			//DEBUGGING
			aiMaxAcc = aiMaxAccSpeed;
			aiMinAcc = aiMinAccSpeed;
			//DEBUGGING END

			startingBlocks400mGO.SetActive(true);
		}

		//reset
		runnerRB.velocity = new Vector3(0, 0, 0);
		runnerRB.angularVelocity = new Vector3(0, 0, 0);
		// Clears the physics left over from a previous run, so the body does not keep drifting
		// after the reposition.
		jumpStatus = 0;

		//start loop reset
		loopIndex = 0;
		hasJumpedTwice = false;
    }

	// Use this for initialization
	void Start()
    {
		// Everything is laid out for a 1024-pixel-wide screen. On a 2048-wide screen scalingX is 2
		// and every scaled size doubles.
		scalingX = Screen.width/1024f;

		//get Profile and show Top in back page
		currentPlayerProfile = PlayerProfiles.GetCurrentPlayer();
		print("=>currentPlayerProfile = "+currentPlayerProfile);
		int topId = PlayerProfiles.GetTopId(currentPlayerProfile);
		print("=>selectedProfile = "+currentPlayerProfile);
		print("=>topID = "+topId);
		// Dresses the runner in the top stored for the current profile.
		runnerOutfit.PutOnTop(topId);


		//mat Input type: 0 = Touch, 1 = IOS Mat, 2 = PC (keyboard)
		//test mode using the keyboard...
		if(usingKeyInput){
			// Keyboard test mode wins over the saved preference.
			usingTouchInput = false;
			usingGARNORENMatInput = false;
		}
		else{
			//Continue to use Touch or not?
			useMat = PlayerPrefs.GetInt("useMat");
			// PlayerPrefs.GetInt returns 0 for a missing key, so with no saved choice the scene
			// uses touch.
			if(useMat==0){
				usingTouchInput = true;
				usingKeyInput = false;
				usingGARNORENMatInput = false;
			}
			else if(useMat==1){

				usingTouchInput = false;
				usingKeyInput = false;
				usingGARNORENMatInput = true;
				//settings Mat api
				BTButtonDetector.Init ();
				// Mat monitoring has to start before FixedUpdate polls it. The fade-out stops it
				// before any scene load.
				BTButtonDetector.StartMonitoring ();
			}
		}


		//gui font
		labelFont.fontSize = (int)(labelFont.fontSize*scalingX);

		//POSITION COINS
		posW = scalingX*posW;
		// Sizes for the lane rows and profile pictures on the start grid and standings lists.
		posH = scalingX*posH;
		profileW = scalingX*profileW;
		profileH = scalingX*profileH;
		posGapY = scalingX*posGapY;

		//RACE MSG
		raceMsgW = raceMsgW*scalingX;
		raceMsgH = raceMsgH*scalingX;
		// Centres the race message horizontally.
		raceMsgX = Screen.width/2-raceMsgW/2;
		raceMsgY = Screen.height;
		raceMsgOffsetY = 0;

		//buttons for each event
		debugButtonW = debugButtonW*scalingX;
		debugButtonH = debugButtonH*scalingX;
		debugButtonGapX = debugButtonGapX*scalingX;
		debugButtonGapY = debugButtonGapY*scalingX;

		//FOOT on the mat w
		matFootW = matFootW*scalingX;
		matFootGapX = matFootGapX*scalingX;
		matFootGapY = matFootGapY*scalingX;

		// The left pad sits half a foot width plus half a gap from the left edge. At scale 1 with
		// a width of 128 and a gap of 16, x is 72 and y is the screen height minus 96. The right
		// pad mirrors it from the right edge.
		float x = matFootW*0.5f+matFootGapX*0.5f;
		float y = Screen.height-matFootW*0.5f-matFootGapY;
		matLeft.SetUpRect(x, y, matFootW, matFootW);
		x = Screen.width-matFootW*0.5f-matFootGapX*0.5f;
		matRight.SetUpRect(x, y, matFootW, matFootW);


		// The debug toggle is at the top left. Home and Reset share the right column, one row
		// apart.
		x = debugButtonW*0.5f+debugButtonGapX;
		y = debugButtonH*0.5f+debugButtonGapY;
		//showdebug put on the button
		debugGUI.SetUpRect(x, y, debugButtonW, debugButtonH);
		x = Screen.width-debugButtonW*0.5f-debugButtonGapX;
		homeBtn.SetUpRect(x, y, debugButtonW, debugButtonH);
		y = debugButtonH*1.5f+debugButtonGapY*2;
		resetBtn.SetUpRect(x, y, debugButtonW, debugButtonH);

		x = Screen.width-debugButtonW*0.5f-debugButtonGapX;
		y = Screen.height/2;
		// Play and Next share one rectangle. They are drawn and tested in different game states,
		// so they never compete.
		playBtn.SetUpRect(x, y, debugButtonW, debugButtonH);
		nextBtn.SetUpRect(x, y, debugButtonW, debugButtonH);
		//replay button
		y = Screen.height/2 + (debugButtonH+debugButtonGapY);
		replayBtn.SetUpRect(x, y, debugButtonW, debugButtonH);

		// The four end-menu buttons are stacked in the screen centre, each one row of height plus
		// gap apart.
		x = Screen.width/2;
		y = Screen.height/2-debugButtonH*1.5f-debugButtonGapY*1.5f;
		playAgainBtn.SetUpRect(x, y, debugButtonW, debugButtonH);
		y = Screen.height/2-debugButtonH*0.5f-debugButtonGapY*0.5f;
		SelectEventBtn.SetUpRect(x, y, debugButtonW, debugButtonH);
		y = Screen.height/2+debugButtonH*0.5f+debugButtonGapY*0.5f;
		SelectWorldBtn.SetUpRect(x, y, debugButtonW, debugButtonH);
		y = Screen.height/2+debugButtonH*1.5f+debugButtonGapY*1.5f;
		SelectProfileBtn.SetUpRect(x, y, debugButtonW, debugButtonH);


		// The event menu has two rows around the centre. The top row holds long jump, sprint, 200
		// m and single lap, and the bottom row holds hurdles and relay.
		y = Screen.height/2-debugButtonH*1f;
		//first row
		x = Screen.width/2-debugButtonW*0.5f-debugButtonGapX*0;
		longjumpBtn.SetUpRect(x, y, debugButtonW, debugButtonH);
		x = Screen.width/2-debugButtonW*1.5f-debugButtonGapX*1;
		sprintBtn.SetUpRect(x, y, debugButtonW, debugButtonH);
		x = Screen.width/2+debugButtonW*0.5f+debugButtonGapX*1;
		sprint200Btn.SetUpRect(x, y, debugButtonW, debugButtonH);
		x = Screen.width/2+debugButtonW*1.5f+debugButtonGapX*2;
		singleLapBtn.SetUpRect(x, y, debugButtonW, debugButtonH);
		//2nd row
		y = Screen.height/2+debugButtonH*1f;
		x = Screen.width/2-debugButtonW*0.5f-debugButtonGapX*0;
		hurdlesBtn.SetUpRect(x, y, debugButtonW, debugButtonH);
		x = Screen.width/2+debugButtonW*0.5f+debugButtonGapX*1;
		relayBtn.SetUpRect(x, y, debugButtonW, debugButtonH);


		// The player-count buttons form a 2 × 2 grid: one and three on the left, two and four on
		// the right.
		y = Screen.height/2-debugButtonH*0.5f-debugButtonGapY*0.5f;
		x = Screen.width/2-debugButtonW*0.5f-debugButtonGapX*0.5f;
		onePlayerBtn.SetUpRect(x, y, debugButtonW, debugButtonH);
		y = Screen.height/2+debugButtonH*0.5f+debugButtonGapY*0.5f;
		threePlayerBtn.SetUpRect(x, y, debugButtonW, debugButtonH);

		x = Screen.width/2+debugButtonW*0.5f+debugButtonGapX*0.5f;
		y = Screen.height/2-debugButtonH*0.5f-debugButtonGapY*0.5f;
		twoPlayerBtn.SetUpRect(x, y, debugButtonW, debugButtonH);
		y = Screen.height/2+debugButtonH*0.5f+debugButtonGapY*0.5f;
		fourPlayerBtn.SetUpRect(x, y, debugButtonW, debugButtonH);

        //SFX always on
        PlayerPrefs.SetInt("settingsSFX", 1);

        // The SFX preference was just forced on, and each button gets the same setting.
        matLeft.settingsAudioSFX = 1;
        matRight.settingsAudioSFX = 1;
        debugGUI.settingsAudioSFX = 1;
        homeBtn.settingsAudioSFX = 1;
        hurdlesBtn.settingsAudioSFX = 1;
		relayBtn.settingsAudioSFX = 1;
        sprintBtn.settingsAudioSFX = 1;
        singleLapBtn.settingsAudioSFX = 1;
        sprint200Btn.settingsAudioSFX = 1;
        longjumpBtn.settingsAudioSFX = 1;
        resetBtn.settingsAudioSFX = 1;
        playBtn.settingsAudioSFX = 1;
        nextBtn.settingsAudioSFX = 1;
        playAgainBtn.settingsAudioSFX = 1;
        SelectEventBtn.settingsAudioSFX = 1;
        SelectWorldBtn.settingsAudioSFX = 1;
        SelectProfileBtn.settingsAudioSFX = 1;
        onePlayerBtn.settingsAudioSFX = 1;
        twoPlayerBtn.settingsAudioSFX = 1;
        threePlayerBtn.settingsAudioSFX = 1;
        fourPlayerBtn.settingsAudioSFX = 1;

        // Start skips the menus: it selects the 400 m event, which also runs Reset, and goes
        // straight to the start grid in state 3.
        playerRMC.Reset();
		showDebug = false;
		SetShowDebug();
		showHurdle = false;
		SelectEvent(3);
		SetGameState(3);
		//is loading the first page, eventSelection = 0
		PlayerPrefs.SetInt("eventSelection", 0);

        // alphaFade starts at 1, and OnGUI lowers it by deltaTime, so the screen fades in from
        // black over about one second.
        fadeIn = 1;
		alphaFade = 1;

    }

	/// <summary>
	/// Moves the AI runners back to their start marks. It then stands the player on the podium spot
	/// of their medal and puts the other two medal winners on theirs. Lanes 1 to 3 are AI indices
	/// lane − 1, and lanes 5 to 8 are lane − 2 because the player owns lane 4; for example, lane 6
	/// is aiAnimGO[4].
	/// </summary>
	void CalculatePodiumIds () {
		//reset all ids
		for(int n=0;n<aiAnim.Length;n++){
			aiAnimGO[n].transform.position = aiStartPos400m[n].transform.position;
			aiAnimGO[n].transform.rotation = aiStartPos400m[n].transform.rotation;
        } 


		//GOLD
		if (medalLane [0] == 4) {
			// Player won gold. Silver and bronze are the AI runners in medalLane[1] and
			// medalLane[2].
			athleteAnim.Stand ();
			athleteAnimGO.transform.position = medalPodiumPos [0].transform.position;
			athleteAnimGO.transform.rotation = medalPodiumPos [0].transform.rotation;

			if (medalLane [1] <= 3) {
				aiAnimGO [medalLane [1] - 1].transform.position = medalPodiumPos [1].transform.position;
				aiAnimGO [medalLane [1] - 1].transform.rotation = medalPodiumPos [1].transform.rotation;
				aiAnim [medalLane [1] - 1].Stand ();
			} else {
				aiAnimGO [medalLane [1] - 2].transform.position = medalPodiumPos [1].transform.position;
				aiAnimGO [medalLane [1] - 2].transform.rotation = medalPodiumPos [1].transform.rotation;
				aiAnim [medalLane [1] - 2].Stand ();
			}

			if (medalLane [2] <= 3) {
				aiAnimGO [medalLane [2] - 1].transform.position = medalPodiumPos [2].transform.position;
				aiAnimGO [medalLane [2] - 1].transform.rotation = medalPodiumPos [2].transform.rotation;
				aiAnim [medalLane [2] - 1].Stand ();
			} else {
				aiAnimGO [medalLane [2] - 2].transform.position = medalPodiumPos [2].transform.position;
				aiAnimGO [medalLane [2] - 2].transform.rotation = medalPodiumPos [2].transform.rotation;
				aiAnim [medalLane [2] - 2].Stand ();
			}


		} else if (medalLane [1] == 4) {
			// Player won silver. The lookups below follow the same lane-to-index rule as above.
			athleteAnim.Stand ();
			athleteAnimGO.transform.position = medalPodiumPos [1].transform.position;
			athleteAnimGO.transform.rotation = medalPodiumPos [1].transform.rotation;

			if (medalLane [0] <= 3) {
				aiAnimGO [medalLane [0] - 1].transform.position = medalPodiumPos [0].transform.position;
				aiAnimGO [medalLane [0] - 1].transform.rotation = medalPodiumPos [0].transform.rotation;
				aiAnim [medalLane [0] - 1].Stand ();
			} else {
				aiAnimGO [medalLane [0] - 2].transform.position = medalPodiumPos [0].transform.position;
				aiAnimGO [medalLane [0] - 2].transform.rotation = medalPodiumPos [0].transform.rotation;
				aiAnim [medalLane [0] - 2].Stand ();
			}

			if (medalLane [2] <= 3) {
				aiAnimGO [medalLane [2] - 1].transform.position = medalPodiumPos [2].transform.position;
				aiAnimGO [medalLane [2] - 1].transform.rotation = medalPodiumPos [2].transform.rotation;
				aiAnim [medalLane [2] - 1].Stand ();
			} else {
				aiAnimGO [medalLane [2] - 2].transform.position = medalPodiumPos [2].transform.position;
				aiAnimGO [medalLane [2] - 2].transform.rotation = medalPodiumPos [2].transform.rotation;
				aiAnim [medalLane [2] - 2].Stand ();
			}


		} else if (medalLane [2] == 4) {
			athleteAnim.Stand ();
			athleteAnimGO.transform.position = medalPodiumPos [2].transform.position;
			athleteAnimGO.transform.rotation = medalPodiumPos [2].transform.rotation;

			if (medalLane [0] <= 3) {
				aiAnimGO [medalLane [0] - 1].transform.position = medalPodiumPos [0].transform.position;
				aiAnimGO [medalLane [0] - 1].transform.rotation = medalPodiumPos [0].transform.rotation;
				aiAnim [medalLane [0] - 1].Stand ();
			} else {
				aiAnimGO [medalLane [0] - 2].transform.position = medalPodiumPos [0].transform.position;
				aiAnimGO [medalLane [0] - 2].transform.rotation = medalPodiumPos [0].transform.rotation;
				aiAnim [medalLane [0] - 2].Stand ();
			}

			if (medalLane [1] <= 3) {
				aiAnimGO [medalLane [1] - 1].transform.position = medalPodiumPos [1].transform.position;
				aiAnimGO [medalLane [1] - 1].transform.rotation = medalPodiumPos [1].transform.rotation;
				aiAnim [medalLane [1] - 1].Stand ();
			} else {
				aiAnimGO [medalLane [1] - 2].transform.position = medalPodiumPos [1].transform.position;
				aiAnimGO [medalLane [1] - 2].transform.rotation = medalPodiumPos [1].transform.rotation;
				aiAnim [medalLane [1] - 2].Stand ();
			}
		}
	}

    /// <summary>
    /// Sets gameState and runs the setup each state needs. State numbers with no branch leave
    /// gameState as it is.
    /// </summary>
    void SetGameState (int state) {
        //set all bools and vars to reset the game status
		if (state == 1) {
			//main
			gameState = state;	
			// On the menu the runners are hidden and the stadium camera gives a high view.
			athleteAnimGO.SetActive(false);
			for(int n=0;n<aiAnim.Length;n++){
				aiAnimGO[n].SetActive(false);
			}
			//start stadium cam
			cineCamera.StartStadiumCamHigh();
		}
        else if (state == 2) //players select
        {
			gameState = state;	
		}
        else if (state == 3) //on your marks, get set, go!1
        {
			// The start grid stops the stadium camera and shows every runner again.
			cineCamera.Stop();
			gameState = state;
			athleteAnimGO.SetActive(true);
			for(int n=0;n<aiAnim.Length;n++){
				aiAnimGO[n].SetActive(true);
			}
		}
        else if (state == 4) //race in play mode
        {
			gameState = state;	
			// OnGUI counts raceOverElapsedTime up to 3 s before it shows the standings, so every
			// state that uses it starts it from zero.
			raceOverElapsedTime = 0;
		}
        else if (state == 8) //race in REPLAY!!
        {
			// The replay rebuilds the start, with runners on their marks and step tracking
			// cleared. Race times and the recorded readings are kept, so the standings stay on
			// screen and playback can use them.
			gameState = state;	
			//Point for AI and HUMANS
			if(eventId==3){
				wP400m.currentWp = 0;
				runnerRB.transform.position = runnerStartPos400m.transform.position;
				runnerRB.transform.rotation = runnerStartPos400m.transform.rotation;
				for(int n=0;n<wP400mLaneAI.Length;n++){
					wP400mLaneAI[n].currentWp = 0;
				}
			}

			// The replay camera is set before the runners are positioned for the get-set pose.
			camDirector.SetReplayCam();
			replayCount = 0;
			replayStatus = 0;
			replayTime = 0;
			// lastStepId goes back to 0, so the first replayed release restarts the run as it did
			// live.
			playerRMC.Reset();
			lastStepId = 0;

			//get ready/set/go
			athleteAnim.OnYourMarksAndGetSet ();
			// The replay in Update waits for this "Get Set" animation to start and then end before
			// it feeds readings.
			for(int n=0;n<aiAnim.Length;n++){
				aiAnim[n].OnYourMarksAndGetSet ();
			}

			for(int n=0;n<aiRMC.Length;n++){
				aiRMC[n].Reset();

				if(eventId==3){
					aiAnimGO[n].transform.position = aiStartPos400m[n].transform.position;
					aiAnimGO[n].transform.rotation = aiStartPos400m[n].transform.rotation;
				}

				aiRMC[n].speed = 0;
				aiRMC[n].aiReactionTime = 0;

				aiRMC[n].airborneState.raceOver = false;
				aiRMC[n].airborneState.toSloMo = false;
				aiRMC[n].airborneState.toSlowDown = false;
			}
		}
        else if (state == 6) //medals
        {
			gameState = state;	
			raceOverElapsedTime = 0;
			//the the medal winners on the gold, silver, bronze places
			CalculatePodiumIds();
			// CalculatePodiumIds only moves runners when the player holds a medal. This state is
			// only entered when the player does.
			camDirector.SetMedalCam();
		}
        else if (state == 5) //race result
        {
			gameState = state;	
			raceOverElapsedTime = 0;
        }
		else if (state == 7) {
			//main
			gameState = state;	
			athleteAnimGO.SetActive(false);
			for(int n=0;n<aiAnim.Length;n++){
				aiAnimGO[n].SetActive(false);
			}

			//start stadium cam
			cineCamera.StartStadiumCamLow();
		}
    }

	/// <summary>
	/// Records the event and resets the race. Only event 3 gets the commentary, the highlighted
	/// button and the hidden hurdles.
	/// </summary>
	void SelectEvent (int eventNum) {
		eventId = eventNum;
		print("=>SelectEvent eventId["+eventId+"]");
		// Highlights the single-lap button and clears the other event buttons.
		if(eventNum==3){
			commentator.PlayCommentator(CommentatorManager.COM_PRE_RACE);

			singleLapBtn.btnImage = singleLapBtnImage[1];
			//STOP RELAY MSG ON
			sprintBtn.btnImage = sprintBtnImage[0];
			longjumpBtn.btnImage = longjumpBtnImage[0];
			hurdlesBtn.btnImage = hurdlesBtnImage[0];
			sprint200Btn.btnImage = sprint200BtnImage[0];

			for(int n=0;n<hurdleGO.Length;n++){
				hurdleGO[n].SetActive(false);
			}
		}

		// Reset reads eventId, so it must run after eventId is set.
		Reset ();
	}

	void SetShowDebug () {
	//SET SHOW DEBUG BUTTON
		if(showDebug){
			debugGUI.btnImage = debugImage[0];
		}
		else if(!showDebug){
			debugGUI.btnImage = debugImage[1];
		}
	}

	/// <summary>
	/// For every AI runner still racing, adds this frame's time to its reaction counter. Once the
	/// counter passes that runner's delay, a stopped runner is switched to running and its
	/// acceleration is recomputed every frame after that.
	/// </summary>
	void CalculateAiSpeed () {
		//ai speed
		for(int n=0;n<aiAnim.Length;n++){
			if(!aiRMC[n].airborneState.raceOver){
				aiRMC[n].aiReactionTime = aiRMC[n].aiReactionTime + Time.deltaTime;
				if(aiRMC[n].aiReactionTime>=aiRMC[n].aiReactionTimeMax){
					if(aiRMC[n].runStatus == RunnerAiMoveControl.RUN_STOP){
						aiRMC[n].runStatus = RunnerAiMoveControl.RUN_START;
					}
					aiRMC[n].CalculateAccelerationRate();
				}
			}
		}
	}

    /// <summary>
    /// Hands playerRMC the time between the last two alternating steps before it recalculates
    /// acceleration.
    /// </summary>
    void CalculateSpeed () {
        //CONTROLS THE SPEED OF THE ATHLETE
        playerRMC.elapsedTimeBetweenSteps = elapsedTimeBetweenSteps;
        playerRMC.CalculateAccelerationRate();
    }

	/// <summary>
	/// Handles a left step, which is triggered by a foot being released. Nothing happens while the
	/// runners are on their marks. The first step of a run starts the player and the Go animation.
	/// A step after a right step updates the speed and restarts the step timer. A second left step
	/// in a row changes nothing, so the timer keeps growing until the right foot lands.
	/// </summary>
	void LeftFoot() {
		//put down left foot on the ground 
		if(raceStatus>GameData.RACE_ON_YOUR_MARKS){
			//no sound during replay
			if(gameState!=8){
				audioLeftFootSFX.clip = snd_footstep[Random.Range(0,snd_footstep.Length)];
				audioLeftFootSFX.Play();
			}
			stepId = 1;
			// Example: a left step, then a right step 0.3 s later. The right step calls
			// CalculateSpeed with an elapsed time of about 0.3, which was accumulated in Update
			// while movingStatus is 1.
			if(lastStepId==0){ //increase acceleration for the first time
				print ("=>FIRST Left Step");
                movingStatus = 1;
                playerRMC.runStatus = RunnerMoveControl.RUN_START;
				athleteAnim.Go ();
			}
			else if(stepId!=lastStepId){
				CalculateSpeed();
				elapsedTimeBetweenSteps = 0;
			} else {
				//STEP ON THE SAME FOOT, THIS CONTROLS THE SPEED
			}
			lastStepId = stepId;
		}
	}

	/// <summary>
	/// An impulse forward and up at once, scaled by jumpPower. Jump and JumpHurdle below push
	/// straight up with twice the vertical part.
	/// </summary>
	void JumpOff () {
		print ("=>JumpOff");
		Vector3 force = new Vector3(20,20,0);
		runnerRB.AddForce(force*jumpPower, ForceMode.Impulse);
	}

	void Jump () {
		Vector3 force = new Vector3(0,40,0);
		runnerRB.AddForce(force*jumpPower, ForceMode.Impulse);
	}

	void JumpHurdle () {
		Vector3 force = new Vector3(0,40,0);
		runnerRB.AddForce(force*jumpPower, ForceMode.Impulse);
	}

	void RightFoot() {
		if(raceStatus>GameData.RACE_ON_YOUR_MARKS){
			//no sound during replay
			if(gameState!=8){
				audioRightFootSFX.clip = snd_footstep[Random.Range(0,snd_footstep.Length)];
				audioRightFootSFX.Play();
				
			}
			stepId = 2;
			//if lastStepId is 0, that's the first time we are trying to run, so we increase the speed by 1
			if(lastStepId==0){
				print ("=>FIRST Right Step");
				movingStatus = 1;
                playerRMC.runStatus = RunnerMoveControl.RUN_START;
				athleteAnim.Go ();
			}
			else if(stepId!=lastStepId){
				CalculateSpeed();
				elapsedTimeBetweenSteps = 0;
			}
			else{
				//STEP ON THE SAME FOOT, THIS CONTROLS THE SPEED
			}
			lastStepId = stepId;
		}
	}

	/// <summary>
	/// Each foot keeps its down and up flags opposite, and the race logic combines the flags into
	/// twoFeetDown and twoFeetUp. A foot landing also clears jumpStatus.
	/// </summary>
	void PutRightFootDown () {
		//true for jumping on the spot
		rightFootDown = true;
		rightFootUp = false;
		jumpStatus = 0;
	
	}

	void PutLeftFootDown () {
		leftFootDown = true;
		leftFootUp = false;
		jumpStatus = 0;

	}

	/// <summary>
	/// Lifting a foot clears its down flag. If this happens during get set, the both-feet check
	/// sees it as a false start.
	/// </summary>
	void LiftRightFootUp () {
		//not really being up, is more like is being raised.
		rightFootUp = true;
		rightFootDown = false;

	}

	void LiftLeftFootUp () {
		leftFootUp = true;
		leftFootDown = false;

	}
	
	/// <summary>
	/// The mat is polled in FixedUpdate, and only one code is read per physics step. Each up code
	/// also counts as a step through LeftFoot or RightFoot. Steps are stored for the replay in the
	/// same race states as the arrow keys' steps.
	/// </summary>
	void FixedUpdate () {

		
		//LittleMightyMat (GARNOREN mat) or BlueTooth mat
		//GARNOREN Mat
		if(usingGARNORENMatInput){
			// GetInput yields at most one code per call, and the codes are checked one after
			// another below, so at most one foot event is handled per physics step.
			BT_MAT_CODE codeID = BTButtonDetector.GetInput ();
			// The same gate as the key and touch paths: race or standings state, the 400 m event,
			// and a race status up to the false start.
			bool recordSteps = (gameState==4 || gameState==5) && eventId==3 && raceStatus<=GameData.RACE_FALSE_START;
			//LEFT FOOT DOWN
			if(codeID == BT_MAT_CODE.LEFT_PRESSED){
				// Codes are 1 right down, 2 left down, 3 left up and 4 right up, stamped with the
				// player's race clock.
				if(recordSteps) athleteReplayData.AddReading (2, aiRaceTime[7]);
				codeLeftFootUp = 0;
				codeLeftFootDown = 1;
				matLeft.PressedDown ();
				PutLeftFootDown();
			}
			//LEFT FOOT UP
			if(codeID == BT_MAT_CODE.LEFT_RELEASED){
				if(recordSteps) athleteReplayData.AddReading (3, aiRaceTime[7]);
				codeLeftFootUp = 1;
				codeLeftFootDown = 0;
				matLeft.ReleasedUp ();
				// The release is counted as a step before the foot is marked as lifted.
				LeftFoot ();
				LiftLeftFootUp();
			}
			//RIGHT FOOT DOWN
			if(codeID == BT_MAT_CODE.RIGHT_PRESSED){
				if(recordSteps) athleteReplayData.AddReading (1, aiRaceTime[7]);
				codeRightFootUp = 0;
				codeRightFootDown = 1;
				matRight.PressedDown ();
				PutRightFootDown();
			}
			//RIGHT FOOT UP
			if(codeID == BT_MAT_CODE.RIGHT_RELEASED){
				if(recordSteps) athleteReplayData.AddReading (4, aiRaceTime[7]);
				codeRightFootUp = 1;
				codeRightFootDown = 0;
				matRight.ReleasedUp ();
				RightFoot ();
				LiftRightFootUp();
			}
		}
	}



	/// <summary>
	/// Steers the player and the AI toward their current lane waypoints. A waypoint counts as
	/// reached within 1 unit for the player and 1.4 for the AI, and then the index moves on. The
	/// facing turns toward the next waypoint, and the index is clamped to the last one for the look
	/// target.
	/// </summary>
	void WayPointsBendRunning () {
		//this does the bends
		//FOLLOW THE WAYPOINT
		if(eventId==3){
			//HUMAN
			float distance = 0;
			Quaternion newRotation;
			// Once the player passes the last waypoint, steering stops, and the body keeps its
			// heading while it moves forward.
			if(wP400m.currentWp < wP400m.waypoints.Length){
			distance = Vector3.Distance (athleteAnimGO.transform.position, wP400m.waypoints[wP400m.currentWp].transform.position);
			if(distance<=1){
				wP400m.currentWp ++;
				// Past waypoint 20, the starting blocks are hidden.
				if(wP400m.currentWp>20){
					startingBlocks400mGO.SetActive(false);
				}

			}

			// A slerp factor of deltaTime × 5 turns the runner about a fifth of the remaining
			// angle per frame at 25 fps.
			newRotation = Quaternion.LookRotation(wP400m.waypoints[Mathf.Min(wP400m.currentWp, wP400m.waypoints.Length - 1)].transform.position - athleteAnimGO.transform.position);
			athleteAnimGO.transform.rotation = Quaternion.Slerp(athleteAnimGO.transform.rotation, newRotation, Time.deltaTime * 5);
			}

			//AI
			for(int n=0;n<wP400mLaneAI.Length;n++){
				//AI waypoints
				if(wP400mLaneAI[n].currentWp < wP400mLaneAI[n].waypoints.Length && wP400mLaneAI[n].waypoints[wP400mLaneAI[n].currentWp]!=null){
					// The lane waypoint the AI is steering to. The AI uses a wider 1.4-unit radius
					// than the player.
					distance = Vector3.Distance (aiAnimGO[n].transform.position, wP400mLaneAI[n].waypoints[wP400mLaneAI[n].currentWp].transform.position);
					if(distance<=1.4f){
						wP400mLaneAI[n].currentWp += 1;
					}
					
					newRotation = Quaternion.LookRotation(wP400mLaneAI[n].waypoints[Mathf.Min(wP400mLaneAI[n].currentWp, wP400mLaneAI[n].waypoints.Length - 1)].transform.position - aiAnimGO[n].transform.position);
					aiAnimGO[n].transform.rotation = Quaternion.Slerp(aiAnimGO[n].transform.rotation, newRotation, Time.deltaTime * 5);
				}
				else{
					// Past the end of the lane, or on an empty waypoint slot, the index simply
					// keeps climbing and there is no steering.
					wP400mLaneAI[n].currentWp += 1;
				}
			}
		}
	}

	// Update is called once per frame
	void Update () {

		//FADE OUT
		if(fadeOutDelay==1){
			// Counts 0.5 s before fadeOut switches on. OnGUI then runs the actual fade.
			fadeOutDelayTime += Time.deltaTime;
			if(fadeOutDelayTime>0.5f){
				fadeOutDelay = 0;
                fadeOut = 1;
			}
		}
		//gameState == 8 is the replay mode
		if(gameState==8){
			// The recorded readings are fed back only while some remain. The autoplay below still
			// moves everyone after they run out.
			if(replayCount<athleteReplayData.count){
				// Playback starts only after the get-set pose has played and ended, which is when
				// the live start would have reached Go.
				if(replayStatus==0){
					if(athleteAnim.athleteAnim.IsPlaying("Get Set")){
						//wait for "set"
						replayStatus = 1;
					}
				}
				else if(replayStatus==1){
					// Step 2 is reached once the "Get Set" animation is no longer playing.
					if(!athleteAnim.athleteAnim.IsPlaying("Get Set")){
						//wait for "set"
						replayStatus = 2;
					}
				}
				else if(replayStatus==2){
						//SMOOTH REPLAY
						replayTime += Time.deltaTime;
						//going to replay
						if(replayTime>=athleteReplayData.replayTime[replayCount]){
							// At most one reading is used per frame, so readings recorded closer
							// together than a frame come out one frame apart.
							print("athleteReplayData.buttonPress["+replayCount+"] = "+athleteReplayData.buttonPress[replayCount]);
							// Recorded codes are the ones written by every input: 1 right down,
							// 2 left down, 3 left up, 4 right up. The codeLeft/codeRight
							// flags follow the same pattern as the key handlers. Unknown codes are
							// skipped so the replay keeps advancing.
							if(athleteReplayData.buttonPress[replayCount]==1){
								//LEFT BUTTON PRESSED DOWN
								matRight.PressedDown ();
								PutRightFootDown();
								codeRightFootDown = 1;
								replayCount++;
							}
							else if(athleteReplayData.buttonPress[replayCount]==2){
								//RIGHT BUTTON PRESSED DOWN
								matLeft.PressedDown ();
								PutLeftFootDown();
								codeLeftFootDown = 1;
								replayCount++;
							}
							else if(athleteReplayData.buttonPress[replayCount]==3){
								//LEFT BUTTON PRESSED UP
								matLeft.ReleasedUp ();
								LeftFoot ();
								LiftLeftFootUp();
								codeLeftFootDown = 0;
								replayCount++;
							}
							else if(athleteReplayData.buttonPress[replayCount]==4){
								//RIGHT BUTTON PRESSED UP
								matRight.ReleasedUp ();
								RightFoot ();
								LiftRightFootUp();
								codeRightFootDown = 0;
								replayCount++;
							}
							else{
								replayCount++;
							}
						}	
				}
			}
			//AUTOPLAY
			if(replayStatus==2){
				//player 1
				if (playerRMC.airborneState.raceOver && !playerRMC.airborneState.toSlowDown) {
					// The player's finish starts their slow-down, as in the live race.
					playerRMC.airborneState.toSlowDown = true;
				}
				// This mirrors the live race: the step timer grows and playerRMC moves only after
				// the first replayed step.
				if(movingStatus == 1){
					elapsedTimeBetweenSteps = elapsedTimeBetweenSteps + Time.deltaTime;
					playerRMC.Move ();
				}

				WayPointsBendRunning ();

				//AI
				for(int n=0;n<aiAnim.Length;n++){
					// AI runners leave the blocks once their reaction delay has passed, as they
					// did live.
					if(!aiAnim[n].isOutOfBlocks && aiRMC[n].aiReactionTime>=aiRMC[n].aiReactionTimeMax){
						aiAnim[n].Go ();
					}
				}
				
				// AI runners that have finished decelerate by slowDownFactor per second, stop at
				// zero, and are moved forward by their current speed.
				CalculateAiSpeed();
				for(int n=0;n<aiRMC.Length;n++){
					if (aiRMC[n].airborneState.raceOver && !aiRMC[n].airborneState.toSlowDown) {
						aiRMC[n].airborneState.toSlowDown = true;
					}
					if(aiRMC[n].airborneState.toSlowDown){
						aiRMC[n].speed -= Time.deltaTime*slowDownFactor;
						if(aiRMC[n].speed<=0){
							aiRMC[n].speed = 0;
						}
					}
					
					aiAnimGO[n].transform.Translate (Vector3.forward*Time.deltaTime*aiRMC[n].speed);
				}

				// Player movement and animation bands are updated every playback frame.
				athleteAnimGO.transform.Translate (Vector3.forward*Time.deltaTime*playerRMC.speed);

				athleteAnim.currentAnim = playerRMC.CalculateAnimSpeed();
				CalculateAIAnimSpeed ();
			}
		}

		//END AUTOPLAY

		//5 is race result, 4 is the race
		if(gameState==4 || gameState==5){
			//CONTINUE THE BENDS EVEN IF BODY ANIMATION HAS FINISH
			if(raceStatus == GameData.RACE_FALSE_START){

				//FALSE START
				elapsedFalseStartReset += Time.deltaTime;
				// After 2 s of the false-start message, the race goes back to the marks and Reset
				// rebuilds the start.
				if(elapsedFalseStartReset>2){
					elapsedFalseStartReset = 0;
					raceStatus = GameData.RACE_ON_YOUR_MARKS;
					Reset ();
				}
			}
			// This keeps running in state 5, so runners still follow the bend while they slow to a
			// stop behind the standings.
			WayPointsBendRunning ();


			// Each frame first checks for a finished race, then moves through the start phases.
			// Only one phase branch runs per frame.
			if(eventId==3){
				//RACE COMPLETED
				CheckForRaceCompleted();
				//	0 on your Marks, 1 Get Set, 2 Go!1
				if(raceStatus == GameData.RACE_ON_YOUR_MARKS){
					//countdown 4, 3, 2, 1, below the "On Your Marks, Get set, Go!1"
					if(twoFeetDownFirstTime){
						// Slides the message up by 2 × raceMsgH / 15 per frame, so it is fully up
						// after 15 frames. The slide is frame-based, not time-based.
						raceMsgOffsetY = raceMsgOffsetY + (raceMsgH*2)/15;
						if(raceMsgOffsetY >= raceMsgH*2){
							raceMsgOffsetY = raceMsgH*2;
						}
					}

					// twoFeetDown is computed further down in Update, so these checks see the
					// value from the end of the previous frame.
					if(twoFeetDown){
						// The first time both feet are down, the marks call plays and every runner
						// takes the marks pose.
						if(!twoFeetDownFirstTime){
							//play the sfx command, on your marks
							commentator.PlayCommentator(CommentatorManager.COM_ON_YOUR_MARKS);
							twoFeetDownFirstTime = true;

							//ON YOUR MARKS
							athleteAnim.OnYourMarks ();
							for(int n=0;n<aiAnim.Length;n++){
								aiAnim[n].OnYourMarks ();
							}
						
						}

						//fake race
						countdownTime = countdownTime + Time.deltaTime;
						// Both feet must stay down for 1.5 s in a row. Lifting either foot puts
						// countdownTime back to 0 in the else branch.
						if(countdownTime>=1.5f){

							//WARNING: False Start Reset
							countdownTime = 0; //avoid the false start scenario

							// The clocks are cleared again at get set, so any time counted before
							// Go is discarded.
							aiRaceTime[7] = 0;
							for(int n=0;n<aiAnim.Length;n++){
								aiRaceTime[n] = 0;
								aiAnim[n].GetSet ();
							}
							raceMsgOffsetY = 0;
							raceStatus = GameData.RACE_GET_SET;
							athleteAnim.GetSet ();
							//play the sfx command GET SET
							commentator.PlayCommentator(CommentatorManager.COM_GET_SET);
						}
					}
					else{
						//FALSE START
						countdownTime = 0;
					}
				}
				else if(raceStatus == GameData.RACE_GET_SET){
					
					// The get-set message slides in the same way as the marks message.
					raceMsgOffsetY = raceMsgOffsetY + (raceMsgH*2)/15;
					if(raceMsgOffsetY >= raceMsgH*2){
						raceMsgOffsetY = raceMsgH*2;
					}
					
					// countdownTime was zeroed on entering get set, so Go comes after another 1.5
					// s.
					countdownTime = countdownTime + Time.deltaTime;
					if(countdownTime>=1.5f){
						aiRaceTime[7] = 0;
						for(int n=0;n<aiAnim.Length;n++){
							aiRaceTime[n] = 0;
						}
						raceStatus = GameData.RACE_GO;
						commentator.PlayCommentator(CommentatorManager.COM_GO); //go!1 commenter
						commentator.PlayCommentator(CommentatorManager.COM_AFTER_STARTING_RACE); //wait for results
					}

					//FALSE START ?
					if(!twoFeetDown){
						// Lifting a foot during get set is a false start, even in the frame that
						// reached 1.5 s, because this check runs after the Go assignment.
						raceStatus = GameData.RACE_FALSE_START;
					}
				}
				else if(raceStatus == GameData.RACE_GO){
					//GO!
					for(int n=0;n<aiAnim.Length;n++){
						// Each AI runner leaves the blocks once its reaction delay, counted in
						// CalculateAiSpeed, has passed.
						if(!aiAnim[n].isOutOfBlocks && aiRMC[n].aiReactionTime>=aiRMC[n].aiReactionTimeMax){
							aiAnim[n].Go ();
						}
					}

					// After Go, the message slides back down at the same per-frame rate.
					raceMsgOffsetY = raceMsgOffsetY - (raceMsgH*2)/15;
					if(raceMsgOffsetY <= 0){
						raceMsgOffsetY = 0;
					}

					//time to display to 2 decimals
					aiRaceTime[7] = aiRaceTime[7]+Time.deltaTime;
					
					// The player finishing ends the race phase. The AI runners keep running and
					// timing until they finish too.
					if(playerRMC.airborneState.raceOver){ 
						//AI RACE ends but human keeps running
						commentator.PlayCommentator(CommentatorManager.COM_POST_RACE); //brutal!1 now listen for when the recorders announce the results.
						raceStatus = GameData.RACE_OVER; //END 400 METERS
						// Status 3 makes the slow-motion block below raise the time scale back to
						// normal.
						sloMoStatus = 3;
						playerRMC.airborneState.toSlowDown = true;
					}
				}


				// From Go onward, each AI runner's clock runs until it finishes. A finished runner
				// is marked to slow down.
				for(int n=0;n<aiAnim.Length;n++){
					if(raceStatus>=GameData.RACE_GO){
						if(!aiRMC[n].airborneState.raceOver){
							aiRaceTime[n] += Time.deltaTime;
						}
						else{
							//make them slow down until they stop moving, once they touch the wall...
							if(!aiRMC[n].airborneState.toSlowDown){
								aiRMC[n].airborneState.toSlowDown = true;
							}
						}
					}
				} 

				//SLOW MOTION
				if(sloMoStatus == 3){
					// From a factor of 0.4, reaching 1 takes 0.6 / 3 = 0.2 s of scaled time.
					sloMoFactor = sloMoFactor + Time.deltaTime*3;
					if(sloMoFactor>= 1){
						sloMoFactor = 1;
					}
					Time.timeScale = sloMoFactor;
				}

				//AI speed
				if (raceStatus==GameData.RACE_GO) {
					// AI reaction time and acceleration only advance after Go, so the AI runners
					// wait in the blocks until then.
					CalculateAiSpeed();
				}


				//sprint 100m
				if(sprintRaceStatus == 0){
					// These are the combined foot flags that the start-phase checks read on the
					// next frame.
					if(rightFootDown==true && leftFootDown==true){
						twoFeetDown = true;
					}
					else{
						twoFeetDown = false;
					}
					
					if(rightFootUp==true && leftFootUp==true){
						twoFeetUp = true;
					}
					else{
						twoFeetUp = false;
					}
				}


	//////////////////////////////////////////
				//sprint 100m
				if(sprintRaceStatus == 0){


					//SLOW MOTION
					if(sloMoStatus==0 && playerRMC.airborneState.toSloMo){
						// The first toSloMo signal from the player's controller turns on slow
						// motion once and switches to the finish camera. Events 2 and 3 use the
						// 400 m finish camera.
						sloMoStatus = 1;
						if(eventId!=2 && eventId!=3){
							camDirector.FinishCam ();
						}
						else{
							camDirector.FinishCam400m ();
						}
					}
					//AI
					for(int n=0;n<aiRMC.Length;n++){
						// AI runners that have finished lose speed until they stop. Every AI
						// runner is moved forward by its speed each frame.
						if(aiRMC[n].airborneState.toSlowDown){
							aiRMC[n].speed -= Time.deltaTime*slowDownFactor;
							if(aiRMC[n].speed<=0){
								aiRMC[n].speed = 0;
							}
						}
						aiAnimGO[n].transform.Translate (Vector3.forward*Time.deltaTime*aiRMC[n].speed);
					}
					// The player moves only after the first step.
					if(movingStatus == 1){
						elapsedTimeBetweenSteps = elapsedTimeBetweenSteps + Time.deltaTime;
						playerRMC.Move ();

						// Slow motion and the forward translation apply only while the player's
						// animation band is above idle.
						if(athleteAnim.currentAnim>0 && sprintRaceStatus == 0){
							//SLOW MOTION
							if(sloMoStatus == 1){
								// Lowers the time scale by 3 per second until it reaches the 0.4
								// floor.
								sloMoFactor = sloMoFactor-Time.deltaTime*3;
								if(sloMoFactor < 0.4f){
									sloMoFactor = 0.4f;
								}
								Time.timeScale = sloMoFactor;
							}
							athleteAnimGO.transform.Translate (Vector3.forward*Time.deltaTime*playerRMC.speed);
						}

					}
				}

			}
			//usingTouchInput, don't need touch input in 400 meters
			if(matLeft.buttonPressed==0){
				// The pad image follows the button's press code. Code 0 is idle, and codes 10 and
				// 11 are pressed. Code 20 shows image 2 only while bothFeetStatus is 1, and
				// otherwise the current image is kept.
				matLeft.btnImage = matLeftImage[0];
			}
			else if(matLeft.buttonPressed == 10 || matLeft.buttonPressed == 11){
				matLeft.btnImage = matLeftImage[1];
			}
			else if(matLeft.buttonPressed == 20 && bothFeetStatus==1){
				matLeft.btnImage = matLeftImage[2];
			}


			if(matRight.buttonPressed==0){
				matRight.btnImage = matRightImage[0];
			}
			else if(matRight.buttonPressed == 10 || matRight.buttonPressed == 11){
				matRight.btnImage = matRightImage[1];
			}
			else if(matRight.buttonPressed == 20 && bothFeetStatus==1){
				matRight.btnImage = matRightImage[2];
			}




			// Foot input is read only for the 400 m event up to a false start. After Go and after
			// the finish it is ignored.
			if(eventId == 3) {
				if(raceStatus<=GameData.RACE_FALSE_START){

					//MOBILE INPUT: KEY_PRESSED so we are free to use keyboard buttons
					if(usingKeyInput){

						// The code flag is tested first, so a held arrow key does not make a
						// second down reading. The key-up branches clear the flag.
						if(Input.GetKeyDown(KeyCode.RightArrow) && codeRightFootDown == 0){
							athleteReplayData.AddReading (1, aiRaceTime[7]);
							matRight.PressedDown ();
							PutRightFootDown();
							codeRightFootDown = 1;

						}
						if(Input.GetKeyDown(KeyCode.LeftArrow) && codeLeftFootDown == 0){
							athleteReplayData.AddReading (2, aiRaceTime[7]);
							matLeft.PressedDown ();
							PutLeftFootDown();
							codeLeftFootDown = 1;
						}
						if(Input.GetKeyUp(KeyCode.LeftArrow)){
							athleteReplayData.AddReading (3, aiRaceTime[7]);
							matLeft.ReleasedUp ();
							LeftFoot ();
							LiftLeftFootUp();
							codeLeftFootDown = 0;
						}
						if(Input.GetKeyUp(KeyCode.RightArrow)){
							athleteReplayData.AddReading (4, aiRaceTime[7]);
							matRight.ReleasedUp ();
							RightFoot ();
							LiftRightFootUp();
							codeRightFootDown = 0;
						}
					}
					else if (usingTouchInput) {//touch input
						
						// Every touch that begins or ends inside a pad counts, with no held-key
						// guard. A touch that moves off a pad before lifting produces no up event.
						for(int n=0; n<Input.touchCount; n++){
							if(Input.GetTouch(n).phase == TouchPhase.Began){
								if(matLeft.IsTouchInside(Input.GetTouch(n).position.x, Input.GetTouch(n).position.y)){
									athleteReplayData.AddReading (2, aiRaceTime[7]);
									matLeft.PressedDown ();
									PutLeftFootDown();
								}
								if(matRight.IsTouchInside(Input.GetTouch(n).position.x, Input.GetTouch(n).position.y)){
									athleteReplayData.AddReading (1, aiRaceTime[7]);
									matRight.PressedDown ();
									PutRightFootDown();
								}
							}
							if(Input.GetTouch(n).phase == TouchPhase.Ended){
								if(matLeft.IsTouchInside(Input.GetTouch(n).position.x, Input.GetTouch(n).position.y)){
									athleteReplayData.AddReading (3, aiRaceTime[7]);
									matLeft.ReleasedUp ();
									LeftFoot ();
									LiftLeftFootUp();
								}
								if(matRight.IsTouchInside(Input.GetTouch(n).position.x, Input.GetTouch(n).position.y)){
									athleteReplayData.AddReading (4, aiRaceTime[7]);
									matRight.ReleasedUp ();
									RightFoot ();
									LiftRightFootUp();
								}
							}
						}
					}//END TOUCH INPUT

					// Maps the current speeds to animation bands for the player and the AI runners
					// every race frame.
					athleteAnim.currentAnim = playerRMC.CalculateAnimSpeed();
					CalculateAIAnimSpeed ();

				}
			}

			}
		//END RACE in game state 4


		//RIGHT CLICK INPUT
		if (Input.GetMouseButtonDown(0)) {

            // The home button is checked in every state and fades out to the world-select scene.
            if (homeBtn.IsInside())
            {
                homeBtn.Press();

                sceneToLoad = "Select World";
                fadeOut = 1;
            }

            // Choosing a player count clears the long-jump distance slots kept for extra human
            // players and sorts the jump standings. The counts are for events that are not started
            // in this scene.
            if (gameState == 2) //choose players
            {
                if (onePlayerBtn.IsInside())
                {
                    numberOfPlayers = 1;
                    currentPlayerTurn = 1;
                    onePlayerBtn.Press();
                    SetGameState(3);
                }
                if (twoPlayerBtn.IsInside())
                {
                    numberOfPlayers = 2;
                    currentPlayerTurn = 1;
                    twoPlayerBtn.Press();
                    aiJumpDist[6] = 0;
                    CalculateLongJumpPositions();
                    SetGameState(3); //on your marks, get set, go!1
                }
                if (threePlayerBtn.IsInside())
                {
                    numberOfPlayers = 3;
                    currentPlayerTurn = 1;
                    threePlayerBtn.Press();
                    aiJumpDist[5] = 0;
                    aiJumpDist[6] = 0;
                    CalculateLongJumpPositions();
                    SetGameState(3); //on your marks, get set, go!1
                }
                if (fourPlayerBtn.IsInside())
                {
                    numberOfPlayers = 4;
                    currentPlayerTurn = 1;
                    fourPlayerBtn.Press();
                    aiJumpDist[4] = 0;
                    aiJumpDist[5] = 0;
                    aiJumpDist[6] = 0;
                    CalculateLongJumpPositions();
                    SetGameState(3); //on your marks, get set, go!1
                }
            }

			// On the menu, the relay and single-lap buttons both start the 400 m race in this
			// scene. The other events fade out to another scene, and the chosen event number is
			// saved in the "eventSelection" preference.
			if(gameState==1){ //1 IS MAIN SCREEN

				athleteAnimGO.SetActive (false);
				for(int n=0;n<aiAnim.Length;n++){
					aiAnimGO[n].SetActive (false);
				}
                if (relayBtn.IsInside())
                {
                    relayBtn.Press();
					SelectEvent(3);
                    SetGameState(3);
                }
                if (hurdlesBtn.IsInside())
                {
                    hurdlesBtn.Press();
                    fadeOut = 1;
                    sceneToLoad = "World 1 Track and Field";
					//INFO WHAT EVENT IS THIS
					PlayerPrefs.SetInt ("eventSelection", 4);
                }
                if (singleLapBtn.IsInside())
                {
                    singleLapBtn.Press();
                    SelectEvent(3); //3 is single in 400 m
                    SetGameState(3);
                }
                if (sprint200Btn.IsInside())
                {
                    sprint200Btn.Press();
                    fadeOut = 1;
                    sceneToLoad = "World 1 Track and Field";
					//INFO WHAT EVENT IS THIS
                    PlayerPrefs.SetInt("eventSelection", 2);
                }
                if (sprintBtn.IsInside())
                {
                    sprintBtn.Press();
                    fadeOut = 1;
                    sceneToLoad = "World 1 Track and Field";
					//INFO WHAT EVENT IS THIS
                    PlayerPrefs.SetInt("eventSelection", 1);
                }
                if (longjumpBtn.IsInside())
                {
                    longjumpBtn.Press();
                    fadeOut = 1;
                    sceneToLoad = "World 1 Track and Field";
					//INFO WHAT EVENT IS THIS
                    PlayerPrefs.SetInt("eventSelection", 5);
                }



			}


            // The play button starts the race. raceStatus was left at the marks by Reset.
            if (gameState == 3) //3 is on your marks, get set, start!1
            {
                if (playBtn.IsInside())
                {
                    playBtn.Press();
                    SetGameState(4); //race
                }
            }



            if (gameState == 6) //medal ceremony
            {
                if (nextBtn.IsInside())
                {
                    nextBtn.Press();
                    SetGameState(7);
                }
            }
			// Replay is offered for events 1 to 3. Next goes to the medal ceremony when lane 4,
			// the player, is in the top three, and otherwise to the end menu.
			if(gameState == 5 || gameState==8){ //5, race completed show standings
				if(eventId == 1 || eventId == 2 || eventId == 3){
					if (replayBtn.IsInside()){
						replayBtn.Press();
						SetGameState (8); //replay
					}
				}
				
				if (nextBtn.IsInside()){
					nextBtn.Press();
					//set Gold/Silver/Bronze/None button

					if(eventId == 3){
						if(medalLane[0]==4 || medalLane[1]==4 || medalLane[2]==4){
							SetGameState (6); //race show medals
						}
						else{
							SetGameState (7);
						}
					}
				}

	        }

			
			if(gameState == 7){ //7 is the freeze scene part of 400 meters
				if(playAgainBtn.IsInside()){
					playAgainBtn.Press();
					// Play Again resets the race first and then shows the start grid.
					Reset ();
					SetGameState(3);
				}
				if(SelectEventBtn.IsInside()){
					SelectEventBtn.Press();
					SetGameState (1);
				}
				if(SelectWorldBtn.IsInside()){
					SelectWorldBtn.Press();
					sceneToLoad = "Select World";
					fadeOut = 1;
				}
				if(SelectProfileBtn.IsInside()){
					SelectProfileBtn.Press();
					sceneToLoad = "Select Profile";
					fadeOut = 1;
				}
			}
		}
	}

	/// <summary>
	/// Bubble-sorts a copy of the jump distances in descending order and swaps posFinished
	/// alongside, so posFinished[k] is the original index of the k-th longest jump. For example,
	/// distances [5, 7, 6] give standings [7, 6, 5] and positions [1, 2, 0]. This relies on
	/// posFinished having eight entries and standingsLongJump being at least as long as aiJumpDist.
	/// </summary>
	void CalculateLongJumpPositions () {
		print("=>CalculateLongJumpPositions::");
		posFinished [0] = 0;
		posFinished [1] = 1;
		posFinished [2] = 2;
		posFinished [3] = 3;
		posFinished [4] = 4;
		posFinished [5] = 5;
		posFinished [6] = 6;
		posFinished [7] = 7;

		for(int n=0;n<aiJumpDist.Length;n++){
			standingsLongJump [n] = aiJumpDist[n];
		}
		
		// Each pass moves the smallest remaining value to the end, so the inner bound shrinks by
		// one per pass.
		for (int write = 0; write < standingsLongJump.Length-1; write++) {
			for (int sort = 0; sort < standingsLongJump.Length-write-1; sort++){
				if(standingsLongJump[sort]<standingsLongJump[sort+1]){
					int lid = posFinished[sort];
					posFinished [sort] = posFinished [sort+1];
					posFinished [sort+1] = lid;
					
					float longJ = standingsLongJump[sort];
					standingsLongJump [sort] = standingsLongJump [sort+1];
					standingsLongJump [sort+1] = longJ;
				}
			}
		}
	}

	/// <summary>
	/// Bubble-sorts aiRaceTime in ascending order in place and carries runner indices in
	/// posFinished. Afterwards aiRaceTime holds the sorted times, not each runner's own time. For
	/// example, if the player (index 7) ran the fastest time, posFinished[0] becomes 7.
	/// </summary>
	void CalculateRacePositions () {
		posFinished [0] = 0;
		posFinished [1] = 1;
		posFinished [2] = 2;
		posFinished [3] = 3;
		posFinished [4] = 4;
		posFinished [5] = 5;
		posFinished [6] = 6;
		posFinished [7] = 7;
		
		for (int write = 0; write < aiRaceTime.Length-1; write++) {
			for (int sort = 0; sort < aiRaceTime.Length-write-1; sort++){
				//ascending order, assign 0 to quickest time
				if(aiRaceTime[sort]>aiRaceTime[sort+1]){
					// posFinished moves with the times, so each place keeps pointing at the runner
					// who set that time.
					int lid = posFinished[sort];
					posFinished [sort] = posFinished [sort+1];
					posFinished [sort+1] = lid;
					
					float atime = aiRaceTime[sort];
					aiRaceTime [sort] = aiRaceTime [sort+1];
					aiRaceTime [sort+1] = atime;
				}
			}
		}
	}

	void CheckForRaceCompleted () {
		//EVENT 3 ONLY
		if (eventId == 3 && wP400m.currentWp<2) {
			// While the player is before waypoint 2, their finish flag is forced false. The lane-0
			// AI's waypoint alone decides the same for all seven AI runners.
			raceCompleted = false;
			playerRMC.airborneState.raceOver = false;
		}
		//EVENT 3
		if (eventId == 3 && wP400mLaneAI[0].currentWp<2) {
			raceCompleted = false;
			aiRMC[0].airborneState.raceOver = false;   
			aiRMC[1].airborneState.raceOver = false;   
			aiRMC[2].airborneState.raceOver = false;   
			aiRMC[3].airborneState.raceOver = false;   
			aiRMC[4].airborneState.raceOver = false;   
			aiRMC[5].airborneState.raceOver = false;   
			aiRMC[6].airborneState.raceOver = false;   
		}


		// The race is complete only when the player and AI runners 0 to 6 have all finished. The
		// raceCompleted latch runs this once until Reset.
		if (!raceCompleted && playerRMC.airborneState.raceOver
			&& aiRMC[0].airborneState.raceOver 
			&& aiRMC[1].airborneState.raceOver 
			&& aiRMC[2].airborneState.raceOver 
			&& aiRMC[3].airborneState.raceOver 
			&& aiRMC[4].airborneState.raceOver 
			&& aiRMC[5].airborneState.raceOver 
			&& aiRMC[6].airborneState.raceOver) {

			raceCompleted = true;

			// The order matters: the positions must be sorted before GetMedalLanes reads
			// posFinished, and both must happen before the standings state is shown.
			CalculateRacePositions ();
			GetMedalLanes ();
	        SetGameState(5); 

		}
	}

	/// <summary>
	/// Maps each AI runner's speed to an animation band: 0 up to 0.15, 1 up to 2.5, 2 up to 4.5, 3
	/// up to 8, 4 up to 12, and 5 up to maxSpeed. A speed of 10 gives 4. A speed outside every band
	/// keeps the previous index.
	/// </summary>
	void CalculateAIAnimSpeed () {
		for(int n=0;n<aiAnim.Length;n++){
			if(aiRMC[n].speed >= 0 && aiRMC[n].speed <=.15f){
				aiAnimForSpeed[n] = 0; //idle
			}
			else if(aiRMC[n].speed > .15f && aiRMC[n].speed <= 2.5f){
				aiAnimForSpeed[n] = 1; //walk
			}
			else if(aiRMC[n].speed > 2.5f && aiRMC[n].speed <= 4.5f){
				aiAnimForSpeed[n] = 2; //jog
			}
			else if(aiRMC[n].speed > 4.5f && aiRMC[n].speed <= 8f){
				aiAnimForSpeed[n] = 3; //run
			}
			else if(aiRMC[n].speed > 8f && aiRMC[n].speed <= 12){
				aiAnimForSpeed[n] = 4; //sprint
			}
			else if(aiRMC[n].speed > 12 && aiRMC[n].speed <= maxSpeed){
				aiAnimForSpeed[n] = 5; //run fast
			}
			// The band is applied to the runner's animator every call, even when it has not
			// changed.
			aiAnim[n].currentAnim = 	aiAnimForSpeed[n];
		}
	}

	void ShowRaceStart (float posX, float posY) {
		//lane
		GUI.DrawTexture(new Rect(posX, posY, posW, posH), posImage[0]);
		// Each row draws a position image with a profile picture to its right, separated by
		// posGapY. The first row uses the posY passed in, and the later rows are computed from the
		// screen centre at a pitch of posH + posGapY.
		GUI.DrawTexture(new Rect(posX+posW+posGapY, posY, profileW, profileH), profileImage[0]);
		
		posY = Screen.height/2-posH*3-posGapY*2.5f;
		GUI.DrawTexture(new Rect(posX, posY, posW, posH), posImage[1]);
		GUI.DrawTexture(new Rect(posX+posW+posGapY, posY, profileW, profileH), profileImage[1]);
		
		posY = Screen.height/2-posH*2-posGapY*1.5f;
		GUI.DrawTexture(new Rect(posX, posY, posW, posH), posImage[2]);
		GUI.DrawTexture(new Rect(posX+posW+posGapY, posY, profileW, profileH), profileImage[2]);
		
		posY = Screen.height/2-posH*1-posGapY*0.5f;
		GUI.DrawTexture(new Rect(posX, posY, posW, posH), posImage[3]);
		// The fourth row, lane 4, shows profile 7, the player. The AI profiles 3 to 6 move down
		// one row to lanes 5 to 8.
		GUI.DrawTexture(new Rect(posX+posW+posGapY, posY, profileW, profileH), profileImage[7]);
		
		posY = Screen.height/2+posH*0+posGapY*0.5f;
		GUI.DrawTexture(new Rect(posX, posY, posW, posH), posImage[4]);
		GUI.DrawTexture(new Rect(posX+posW+posGapY, posY, profileW, profileH), profileImage[3]);
		
		posY = Screen.height/2+posH*1+posGapY*1.5f;
		GUI.DrawTexture(new Rect(posX, posY, posW, posH), posImage[5]);
		GUI.DrawTexture(new Rect(posX+posW+posGapY, posY, profileW, profileH), profileImage[4]);
		
		posY = Screen.height/2+posH*2+posGapY*2.5f;
		GUI.DrawTexture(new Rect(posX, posY, posW, posH), posImage[6]);
		GUI.DrawTexture(new Rect(posX+posW+posGapY, posY, profileW, profileH), profileImage[5]);
		
		posY = Screen.height/2+posH*3+posGapY*3.5f;
		GUI.DrawTexture(new Rect(posX, posY, posW, posH), posImage[7]);
		GUI.DrawTexture(new Rect(posX+posW+posGapY, posY, profileW, profileH), profileImage[6]);
	}

	/// <summary>
	/// Turns the first three finishing indices into lane numbers. AI runners 0 to 2 are lanes 1 to
	/// 3, AI runners 3 to 6 are lanes 5 to 8, and index 7 (the player) is lane 4. For example,
	/// posFinished[0] = 4 gives gold to lane 6. It must run after CalculateRacePositions.
	/// </summary>
	public void GetMedalLanes () {
		//CALCULATE MEDALS 
		for(int n=0; n<3; n++){
			//lane 1 is === to 0
			if(posFinished[n]==0){
				medalLane[n] = 1;
			}
			else if(posFinished[n]==1){
				medalLane[n] = 2;
			}
			else if(posFinished[n]==2){
				medalLane[n] = 3;
			}

			else if(posFinished[n]==3){
				medalLane[n] = 5;
			}

			else if(posFinished[n]==4){
				medalLane[n] = 6;
			}
			else if(posFinished[n]==5){
				medalLane[n] = 7;
			}
			else if(posFinished[n]==6){
				medalLane[n] = 8;
			}
			//HUMAN PLAYER
			else if(posFinished[n]==7){
				medalLane[n] = 4;
			}
		}
		// Logs the three medal lanes.
		print("GOLD MEDAL goes to LANE: "+medalLane[0]);
		print("SILVER MEDAL goes to LANE: "+medalLane[1]);
		print("BRONZE MEDAL goes to LANE: "+medalLane[2]);


	}

	/// <summary>
	/// Draws the standings in eight rows. Row k shows position image k and the profile of runner
	/// posFinished[k], and the top three rows also get a medal image to the left.
	/// </summary>
	void ShowRacePositions (float posX, float posY) {
		//lane
		GUI.DrawTexture(new Rect(posX, posY, posW, posH), posImage[0]);
		// Profile images use the same runner indices as aiRaceTime, with 7 being the player.
		GUI.DrawTexture(new Rect(posX+posW+posGapY, posY, profileW, profileH), profileImage[posFinished[0]]);
		GUI.DrawTexture(new Rect(posX-profileW-posGapY, posY, profileW, profileH), medalImage[0]);
		
		posY = Screen.height/2-posH*3-posGapY*2.5f;
		GUI.DrawTexture(new Rect(posX, posY, posW, posH), posImage[1]);
		GUI.DrawTexture(new Rect(posX+posW+posGapY, posY, profileW, profileH), profileImage[posFinished[1]]);
		GUI.DrawTexture(new Rect(posX-profileW-posGapY, posY, profileW, profileH), medalImage[1]);
		
		posY = Screen.height/2-posH*2-posGapY*1.5f;
		GUI.DrawTexture(new Rect(posX, posY, posW, posH), posImage[2]);
		GUI.DrawTexture(new Rect(posX+posW+posGapY, posY, profileW, profileH), profileImage[posFinished[2]]);
		GUI.DrawTexture(new Rect(posX-profileW-posGapY, posY, profileW, profileH), medalImage[2]);
		
		posY = Screen.height/2-posH*1-posGapY*0.5f;
		GUI.DrawTexture(new Rect(posX, posY, posW, posH), posImage[3]);
		GUI.DrawTexture(new Rect(posX+posW+posGapY, posY, profileW, profileH), profileImage[posFinished[3]]);
		
		posY = Screen.height/2+posH*0+posGapY*0.5f;
		GUI.DrawTexture(new Rect(posX, posY, posW, posH), posImage[4]);
		GUI.DrawTexture(new Rect(posX+posW+posGapY, posY, profileW, profileH), profileImage[posFinished[4]]);
		
		posY = Screen.height/2+posH*1+posGapY*1.5f;
		GUI.DrawTexture(new Rect(posX, posY, posW, posH), posImage[5]);
		GUI.DrawTexture(new Rect(posX+posW+posGapY, posY, profileW, profileH), profileImage[posFinished[5]]);
		
		posY = Screen.height/2+posH*2+posGapY*2.5f;
		GUI.DrawTexture(new Rect(posX, posY, posW, posH), posImage[6]);
		GUI.DrawTexture(new Rect(posX+posW+posGapY, posY, profileW, profileH), profileImage[posFinished[6]]);
		
		posY = Screen.height/2+posH*3+posGapY*3.5f;
		GUI.DrawTexture(new Rect(posX, posY, posW, posH), posImage[7]);
		GUI.DrawTexture(new Rect(posX+posW+posGapY, posY, profileW, profileH), profileImage[posFinished[7]]);
	}

	/// <summary>
	/// Draws the mat's foot indicators, the input-mode icon, the buttons for the current game
	/// state, the race messages and timer, debug labels, and the fade overlays last so that they
	/// cover everything.
	/// </summary>
	void OnGUI () {
		// Each mat code flag shows its small foot icon in the middle of the screen, with down
		// icons above and up icons below.
		if(usingGARNORENMatInput){
			if(codeLeftFootDown==1){
				GUI.DrawTexture(new Rect(Screen.width/2-120*scalingX, Screen.height/2-55*scalingX, 50*scalingX, 50*scalingX), matLeftImage[1]);
			}	
			if(codeLeftFootUp==1){
				GUI.DrawTexture(new Rect(Screen.width/2-120*scalingX, Screen.height/2+5*scalingX, 50*scalingX, 50*scalingX), matLeftImage[2]);
			}	
			if(codeRightFootDown==1){
				GUI.DrawTexture(new Rect(Screen.width/2-60*scalingX, Screen.height/2-55*scalingX, 50*scalingX, 50*scalingX), matRightImage[1]);
			}	
			if(codeRightFootUp==1){
				GUI.DrawTexture(new Rect(Screen.width/2-60*scalingX, Screen.height/2+5*scalingX, 50*scalingX, 50*scalingX), matRightImage[2]);
			}	
		}	
		
		//SHOW the icon: IOS - KivyMat
		GUI.DrawTexture(new Rect(Screen.width/2+debugButtonW*1+debugButtonGapX, debugButtonGapY, debugButtonW, debugButtonH), useMatImage[useMat]);

		// Each state draws only the buttons that Update tests for in that state.
		if(gameState==1){
            //Race Battle = 1 IN PLAY MODE
            sprintBtn.Draw ();
			sprint200Btn.Draw ();
			longjumpBtn.Draw ();
			singleLapBtn.Draw ();
			hurdlesBtn.Draw ();
			relayBtn.Draw ();

        }
        else if (gameState == 2)//choose players
        {
            //led to the next page to choose # of players for the extended events
            onePlayerBtn.Draw();
            twoPlayerBtn.Draw();
            threePlayerBtn.Draw();
            fourPlayerBtn.Draw();
        }
        else if (gameState == 3) //on your marks, get set, start!1
        {
			// The start grid is drawn from a first row that puts the eight-row block around the
			// screen centre.
			if(eventId == 3){
				float posX = Screen.width*0.35f;
				float posY = Screen.height/2-posH*4-posGapY*3.5f;
				ShowRaceStart (posX, posY);
			}

            playBtn.Draw ();
        }
        else if (gameState == 4) //race is in play mode
        {
			if(eventId==3){
				//MSG: 0 on your Marks, 1 Get Set, 2 Go!1
				if(raceStatus == GameData.RACE_ON_YOUR_MARKS){
					// The message image follows raceStatus. Its vertical position comes from the
					// slide offset that the race logic updates.
					GUI.DrawTexture(new Rect(raceMsgX, raceMsgY-raceMsgOffsetY, raceMsgW, raceMsgH), raceMsgImage[0]);
				}
				else if(raceStatus == GameData.RACE_GET_SET){
					GUI.DrawTexture(new Rect(raceMsgX, raceMsgY-raceMsgOffsetY, raceMsgW, raceMsgH), raceMsgImage[1]);
				}
				else if(raceStatus == GameData.RACE_GO){
					GUI.DrawTexture(new Rect(raceMsgX, raceMsgY-raceMsgOffsetY, raceMsgW, raceMsgH), raceMsgImage[2]);
				}
				else if (raceStatus == GameData.RACE_FALSE_START){
					//falseStart
					GUI.DrawTexture(new Rect(raceMsgX, raceMsgY-raceMsgOffsetY, raceMsgW, raceMsgH), raceMsgImage[3]);
				}
				// Shows the player's clock to two decimals, for example 52.347 is shown as 52.35.
				GUI.Label(new Rect(10*scalingX, 160*scalingX, 500*scalingX, 100*scalingX), "RACE TIME: "+aiRaceTime[7].ToString("F2"), labelFont);
			}

			//use mat or not switch
			matLeft.Draw ();
			matRight.Draw ();

		}
		else if (gameState == 5 || gameState == 8) //race completed, show the standings
        { 
			// The standings and their buttons appear only 3 s after entering state 5 or 8. The
			// counter is reset by SetGameState.
			raceOverElapsedTime += Time.deltaTime;
			if(raceOverElapsedTime > 3){
				float posX = Screen.width*0.15f;
				float posY = Screen.height/2-posH*4-posGapY*3.5f;
				ShowRacePositions (posX, posY);
				
		        if(eventId == 1 || eventId == 2 || eventId == 3){
					replayBtn.Draw ();
				}
				nextBtn.Draw();
			}
        } else if (gameState == 6) //medals
        { 
            nextBtn.Draw ();
        }else if (gameState == 7) 
        { //4 buttons
			//Play again
			playAgainBtn.Draw ();
			//Select Event
			SelectEventBtn.Draw ();
			//Select World
			SelectWorldBtn.Draw ();
			//Select Profile
			SelectProfileBtn.Draw ();
		}


		
		//DEBUGGING
		GUI.Label(new Rect(10*scalingX, 80*scalingX, 500*scalingX, 100*scalingX), "raceStatus: "+raceStatus, labelFont);
		
		GUI.Label(new Rect(10*scalingX, 180*scalingX, 500*scalingX, 100*scalingX), "countdownTime: "+countdownTime, labelFont);
		
		homeBtn.Draw ();

		// Fade-in lowers the alpha by deltaTime until it reaches 0, then stops drawing the
		// overlay.
		if(fadeIn == 1){
			//FADE IN
			alphaFade -= Time.deltaTime;
			if(alphaFade <= 0){
				alphaFade = 0;
				fadeIn = 0;
			}
			GUI.color = new Color(1,1,1,alphaFade);
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), blackout);
			GUI.color = new Color(1,1,1,1);
		}

        if(fadeOut>=1)
        {
			//FADE OUT
			alphaFade += Time.deltaTime;
			// When the overlay reaches full black, the load is requested once: fadeOut becomes 2,
			// mat monitoring is stopped, and the scene is loaded.
			if(alphaFade >= 1){
				alphaFade = 1;
				if(fadeOut == 1){
					fadeOut = 2;
					BTButtonDetector.StopMonitoring();
					SceneManager.LoadScene(sceneToLoad);
				}
            }
            GUI.color = new Color(1,1,1,alphaFade);
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), blackout);
            // While the load is pending, the loading image is drawn over the black overlay.
            if(fadeOut== 2) {
                GUI.DrawTexture(new Rect((Screen.width/2) - 256*scalingX, (Screen.height/2) - 128*scalingX, 512*scalingX, 256*scalingX), loading
                );
            }
            GUI.color = new Color(1,1,1,1);
		}
	}

}
