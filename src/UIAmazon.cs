/*
 * Runs the in-race interface: countdown graphics, on-screen touch controls, the pause menu, the
 * course progress bar, the time-left readout, encouragement popups, gauges that slide in and out,
 * and the end-of-race speech bubble and menu buttons. Public methods called from elsewhere mostly
 * set a flag or start a LeanTween move, and Update finishes the timed work from those flags:
 * delayed pause and unpause, feet leaving after a delay, clearing the countdown, and releasing
 * held buttons. Touch and mouse input is turned into calls on the shared GameData, which holds
 * race status, pause state and the current level. SetUpMarkerBarsRoute must build markerBarGO
 * before Update starts calling moveMarkerBarsRoute during the GO countdown status. Every menu
 * button sets gameData.sceneToLoad and then calls LeaveScene.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIAmazon : MonoBehaviour {

    public bool isZombieWorld = false;
    public CourseData courseData;
    public GameData gameData;
    public LanguageText story;

    [Header ("Receiving Input")]
	public Camera						uiCam;
	/// <summary>
	/// Reused for every touch raycast in Update, so each hit overwrites the last.
	/// </summary>
	private UnityEngine.Ray				_ray;
	private RaycastHit					_raycastHit;

	public SFXManagerAmazon				sFX;

    public LiftOpenDoor balanceNoiseGauge;
    public LiftOpenDoor sneakNoiseGauge;
    public LiftOpenDoor liftDoorGauge;
    public WriggleBar wriggleGauge;

    public GameObject resumeButtonGO;
    public GameObject restartButtonGO;
    public GameObject quitButtonGO;
    public GameObject pauseButtonGO;

    /// <summary>
    /// Set by HidePausedButtons; while true, Update counts elapsedTimeHide up to 0.15 s, then hides
    /// the resume, restart and quit buttons and shows the pause button again.
    /// </summary>
    public bool hidePausedBtns = false;
    public float elapsedTimeHide;
    /// <summary>
    /// Set by PressedPauseButton; while true, Update counts elapsedPauseBtn up to 0.15 s before it
    /// calls gameData.PauseButton, so the pause takes effect just after the click pulse.
    /// </summary>
    public bool pausedBtnPressed = false;
    public float elapsedPauseBtn;

    public GameObject markerDisplayGO;
    /// <summary>
    /// distanceTravelled and lastDistanceTravelled are not read or written by the code shown here;
    /// tileDistanceTravelled is the only progress value this class uses, and it is reset per tile
    /// by TileCompleted.
    /// </summary>
    public float lastDistanceTravelled;
    public float distanceTravelled;
    public float tileDistanceTravelled;
    public float totalCourseDistance;
    public float currentTileDistance;
    /// <summary>
    /// Index into courseData.course.trackRouteTile for the tile now being run, so it must stay
    /// below that array's length while moveMarkerBarsRoute runs.
    /// </summary>
    public int numberOfCompletedTiles;
    public float tilePercentage;
    public GameObject markerBarStartPos;
    /// <summary>
    /// Indexed by tile id when bars are built, while element 0's local x scale sets the spacing
    /// between every pair of bars, so all bars are assumed to share that width.
    /// </summary>
    public GameObject[] markerBarPrefabs;
    /// <summary>
    /// Replaced by SetUpMarkerBarsRoute with one instance per route tile, in route order.
    /// </summary>
    public GameObject[] markerBarGO;

    public GameObject sweetspotButtonGO;
    public GameObject sweetspotButtonEndPosGO;
    public GameObject sweetspotButtonStartPosGO;

    public GameObject sneakNoiseBarGO;
    public GameObject balanceNoiseBarGO;
    public GameObject liftSlideDoorBarGO;
    public GameObject webEscapeBarGO;

    public GameObject sweetspotBounceGO;
    public GameObject sweetspotBounceEndPosGO;
    public GameObject sweetspotBounceStartPosGO;

    /// <summary>
    /// Order matters: the press handlers pulse element 0 for continue, 1 for retry, 2 for quit, 3
    /// for world, 4 for event and 5 for profile; the start, end and final position arrays must
    /// match it index for index.
    /// </summary>
    public GameObject[] mainGameButtonsGO;
    public GameObject[] mainGameButtonsStartPosGO;
    public GameObject[] mainGameButtonsEndPosGO;
    public GameObject[] mainGameButtonsFinalPosGO;
    public BlindScaleProfile nextButtonGO;
    public GameObject nextButtonPosGO;
    public GameObject speechBubbleGO;
    private SpeechBubbleBehaviour _speechBubbleBehaviour;
    public bool showFinishStoryPopup;

    /// <summary>
    /// Countdown graphics: indexes 0 to 3 are shown in turn by BringOn3, BringOn2, BringOn1 and
    /// BringOnGo, and index 4 by BringOnFalseStart.
    /// </summary>
    public GameObject[] readSetGoGO;
    public GameObject readSetGoStartPosGO;
    public GameObject readSetGoEndPosGO;

    [Header ("Buttons")]
    public GameObject footLeftGO;
    public GameObject footLeftStartPosGO;
    public GameObject footLeftEndPosGO;

    public GameObject footRightGO;
    public GameObject footRightStartPosGO;
    public GameObject footRightEndPosGO;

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

    [Header ("Cinematic")]
    public GameObject letterboxTopGO;
    public GameObject letterboxTopStartPosGO;
    public GameObject letterboxTopEndPosGO;
    public GameObject letterboxBotGO;
    public GameObject letterboxBotStartPosGO;
    public GameObject letterboxBotEndPosGO;

    public GameObject clapperboardGO;
    public GameObject clapperboardStartPosGO;
    public GameObject clapperboardEndPosGO;

    [Space (10)]
    public Text timeData;
    public Text coinData;
    public SpeedBarBehaviour speedBar;

    /// <summary>
    /// Reset to 0 by BringOnGo and BringOnFalseStart; Update clears the countdown graphics once it
    /// passes 0.85 s.
    /// </summary>
    private float elapsedTimeGo;

    public float tweenTime;
    public float tweenTimeMoveInPlace;

    /// <summary>
    /// Marker value that makes Update run the delayed feet exit; Update raises uiStatusOff past it
    /// afterwards so the exit runs once.
    /// </summary>
    public const int UI_BRING_OFF_FEET_START = 50;

    public const int UI_BRING_ON_REWARDS_START = 140;
    public const int UI_BRING_OFF_REWARDS_START = 144;
    public const int UI_BRING_OFF_REWARDS_IN_PROGRESS = 145;

    /// <summary>
    /// The rewards constants and the on and rewards status pairs are not read by the code shown
    /// here; only uiStatusOff drives behaviour in this class.
    /// </summary>
    public int uiStatusOn;
    public int uiStatusOnTarget;

    public int uiStatusOff;
    public int uiStatusOffTarget;

    public int uiStatusRewardsOn;
    public int uiStatusRewardsOnTarget;

    public int uiStatusRewardsOff;
    public int uiStatusRewardsOffTarget;

    private int checkButtonPulseCompleted;

    private float elapsedTimeBringOffFeet;

    public bool mightyEffectLeftButtonDown = false;
    public bool mightyEffectRightButtonDown = false;
    public bool arrowLeftButtonDown = false;
    public bool arrowRightButtonDown = false;

    [Header ("Encouragement Popups")]
    public int lastEncouragementPopup;
    public int indexEncouragementPopup;
    public int groupingEncouragementPopup;
    public float elapsedTimePopup;
    public GameObject[] encouragementPos;
    public Animation encouragementAnim;
    public GameObject[] encouragementPopup;

    private const string ENCOURAGEMENT_IN = "Encouragement_In";
    private const string ENCOURAGEMENT_LOOP = "Encouragement_Loop";
    private const string ENCOURAGEMENT_OUT = "Encouragement_Out";

    public const int ENC_BOOM = 0;
    public const int ENC_COME_ON = 1;
    public const int ENC_LIFT = 2;
    public const int ENC_DANGER = 3;
    public const int ENC_PUSH_IT = 4;
    public const int ENC_RUN = 5;
    public const int ENC_SPRINT = 6;
    public const int ENC_YAAAS = 7;
    public const int ENC_WOOHOO = 8;
    public const int ENC_JUMP = 9;
    public const int ENC_OPEN = 10;
    public const int ENC_HOP = 11;

    public int encouragementCount;
    /// <summary>
    /// Sum of the In clip, three Loop clips and the Out clip, the same sequence
    /// PlayEncouragementPopup queues.
    /// </summary>
    private float ENCOURAGEMENT_POPUP_DURATION;
    
    private BlindScaleProfile pauseButtonBlindScaleProfile;
    private BlindScaleProfile arrowLeftBlindScaleProfile;
    private BlindScaleProfile arrowRightBlindScaleProfile;
    private BlindScaleProfile mightyEffectLeftBlindScaleProfile;
    private BlindScaleProfile mightyEffectRightBlindScaleProfile;
    private BlindScaleProfile footLeftBlindScaleProfile;
    private BlindScaleProfile footRightBlindScaleProfile;
    private UguiActions resumeButtonUguiActions;
    private UguiActions restartButtonUguiActions;
    private UguiActions quitButtonUguiActions;

	/// <summary>
	/// Compared with the names of hit transforms in Update, so the touchable scene objects must
	/// carry exactly these names.
	/// </summary>
	private const string MIGHTY_EFFECT_LEFT = "Mighty Effect Left";
	private const string MIGHTY_EFFECT_RIGHT = "Mighty Effect Right";
	private const string ARROW_LEFT = "ARROW Left";
	private const string ARROW_RIGHT = "ARROW Right";
	private const string FOOT_LEFT = "Foot Left";
	private const string FOOT_RIGHT = "Foot Right";

    // Use this for initialization
    void Start () {
        // Must run first: the input handlers and press methods use these cached components without
        // a null check.
        CacheButtonPulseScripts();
        // Reads clip lengths from encouragementAnim, so all three named clips must exist on it.
        GetEncouragementPopupDuration();

        // Indexes mainGameButtonsStartPosGO by the same i, so it needs at least as many entries as
        // mainGameButtonsGO.
        for (int i = 0; i < mainGameButtonsGO.Length; i++) {
            mainGameButtonsGO[i].transform.position = mainGameButtonsStartPosGO[i].transform.position;
        }

        resumeButtonGO.SetActive (false);
        restartButtonGO.SetActive (false);
        quitButtonGO.SetActive (false);

        _speechBubbleBehaviour = speechBubbleGO.GetComponent <SpeechBubbleBehaviour> ();

        print ("=>gameData.currentCourseLevel = " + gameData.currentCourseLevel);

        clapperboardGO.transform.transform.position = clapperboardStartPosGO.transform.position;
        letterboxTopGO.transform.position = letterboxTopStartPosGO.transform.position;
        letterboxBotGO.transform.position = letterboxBotStartPosGO.transform.position;

        sweetspotButtonGO.transform.position = sweetspotButtonStartPosGO.transform.position;
        
        sweetspotBounceGO.transform.position = sweetspotBounceStartPosGO.transform.position;
        // All the gauge bars share the bounce start and end anchors; each one sits parked off
        // screen here until its BringOn method slides it in.
        webEscapeBarGO.transform.position = sweetspotBounceStartPosGO.transform.position;
        liftSlideDoorBarGO.transform.position = sweetspotBounceStartPosGO.transform.position;
        // The sneak noise bar may be left unassigned in the scene; it is checked for null only
        // here.
        if (sneakNoiseBarGO != null) {
            sneakNoiseBarGO.transform.position = sweetspotBounceStartPosGO.transform.position;
        }
        balanceNoiseBarGO.transform.position = sweetspotBounceStartPosGO.transform.position;
    }

    /// <summary>
    /// Looks up the pulse and click components once so that input handling does not call
    /// GetComponent on every event.
    /// </summary>
    private void CacheButtonPulseScripts() {
        pauseButtonBlindScaleProfile = pauseButtonGO.GetComponent<BlindScaleProfile>();

        arrowLeftBlindScaleProfile = arrowLeftGO.GetComponent<BlindScaleProfile>();
        arrowRightBlindScaleProfile = arrowRightGO.GetComponent<BlindScaleProfile>();

        mightyEffectLeftBlindScaleProfile = mightyEffectLeftGO.GetComponent<BlindScaleProfile>();
        mightyEffectRightBlindScaleProfile = mightyEffectRightGO.GetComponent<BlindScaleProfile>();

        footLeftBlindScaleProfile = footLeftGO.GetComponent<BlindScaleProfile>();
        footRightBlindScaleProfile = footRightGO.GetComponent<BlindScaleProfile>();

        resumeButtonUguiActions = resumeButtonGO.GetComponent<UguiActions>();
        restartButtonUguiActions = restartButtonGO.GetComponent<UguiActions>();
        quitButtonUguiActions = quitButtonGO.GetComponent<UguiActions>();
    }

    private void GetEncouragementPopupDuration() {
        // Example: with an In of 0.5 s, a Loop of 1 s and an Out of 0.5 s the total is 0.5 + 3 × 1
        // + 0.5 = 4 s.
        ENCOURAGEMENT_POPUP_DURATION = encouragementAnim[ENCOURAGEMENT_IN].length + 3 * encouragementAnim[ENCOURAGEMENT_LOOP].length + encouragementAnim[ENCOURAGEMENT_OUT].length;
    }

    // Update is called once per frame
    void Update () {
        // Popup children stay active while any queued clip is still playing; once the Out clip has
        // ended, every popup is switched off together.
        if (!encouragementAnim.isPlaying) {
            for (int i = 0; i < encouragementPopup.Length; i++) {
                encouragementPopup[i].SetActive (false);
            }
        }

        if (hidePausedBtns) {
            elapsedTimeHide += Time.deltaTime;

            // Strictly greater than 0.15 s, so at least one frame passes after the click;
            // Time.deltaTime is scaled by Time.timeScale, which is why the unpause paths set
            // timeScale to 1 before starting this timer.
            if (elapsedTimeHide > 0.15f) {
                resumeButtonGO.SetActive (false);
                restartButtonGO.SetActive (false);
                quitButtonGO.SetActive (false);
                hidePausedBtns = false;
                elapsedTimeHide = 0f;
                pauseButtonGO.SetActive (true);
            }
        }

        if (pausedBtnPressed) {
            elapsedPauseBtn += Time.deltaTime;

            // After this fires, the pause button is hidden until the hide timer above shows it
            // again.
            if (elapsedPauseBtn >= 0.15f) {
                pausedBtnPressed = false;
                gameData.PauseButton ();
                pauseButtonGO.SetActive (false);
            }
        }

        // Keeps the time readout current during the RACE_3 status as well as during the GO
        // countdown below.
        if (gameData.raceStatus == GameData.RACE_3) {
            SetRaceTimeDisplay ();
        }

        if (gameData.raceStatus == GameData.RACE_GO_CD) {
            // The bars stop moving once fadeOutShamenState reaches 3.
            if (gameData.fadeOutShamenState < 3) {
                moveMarkerBarsRoute ();
            }

            elapsedTimeGo += Time.deltaTime;

            // The outer 0.75 s check adds nothing beyond the inner one: the graphics are cleared
            // at 0.85 s and again on every later frame of this status.
            if (elapsedTimeGo >= 0.75f) {
                if (elapsedTimeGo >= 0.85f) {
                    ReadySetGoPosOffscreen ();
                }
            }
                
            SetRaceTimeDisplay ();
        }

        // Started by BringOffFeet; waits more than 0.5 s, then slides both feet back to their
        // start positions over 0.25 s.
        if (uiStatusOff == UI_BRING_OFF_FEET_START) {
            elapsedTimeBringOffFeet += Time.deltaTime;

            if (elapsedTimeBringOffFeet > 0.5f) {
                LeanTween.move (footLeftGO, footLeftStartPosGO.transform.position, 0.25f);
                LeanTween.move (footRightGO, footRightStartPosGO.transform.position, 0.25f);
                // Moves uiStatusOff past UI_BRING_OFF_FEET_START so the tween is issued once and
                // not on every later frame.
                uiStatusOff++;
            }
        }

        // A mouse release anywhere releases every held arrow or slide button, so a drag off a
        // button still completes its action; each Up method checks its own flag.
        if (Input.GetMouseButtonUp (0)) {
            if (mightyEffectLeftButtonDown) {
                MightyEffectLeftButtonUp ();
            }

            if (mightyEffectRightButtonDown) {
                MightyEffectRightButtonUp ();
            }

            if (arrowLeftButtonDown) {
                ArrowLeftButtonUp ();
            }

            if (arrowRightButtonDown) {
                ArrowRightButtonUp ();
            }
        }

        // Touch handling: a Began phase presses the button under the finger and an Ended phase
        // releases it, both found by a 100-unit raycast from uiCam against physics colliders.
        for (int i = 0; i < Input.touchCount; i++) {
            if (Input.GetTouch (i).phase == TouchPhase.Began) {
                _ray = uiCam.ScreenPointToRay (Input.GetTouch (i).position);

                if (Physics.Raycast (_ray, out _raycastHit, 100f)) {
                    // Touch only counts when GameData says touch input is on and the race is not
                    // finished.
                    if (gameData.usingTouchInput && !gameData.raceCompleted) {
                        if (_raycastHit.transform.name == MIGHTY_EFFECT_LEFT) {
                            MightyEffectLeftButtonDown ();
                        }
                        else if (_raycastHit.transform.name == MIGHTY_EFFECT_RIGHT) {
                            MightyEffectRightButtonDown ();
                        }
                        else if (_raycastHit.transform.name == ARROW_LEFT) {
                            ArrowLeftButtonDown ();
                        }
                        else if (_raycastHit.transform.name == ARROW_RIGHT) {
                            ArrowRightButtonDown ();
                        }
                        else if (_raycastHit.transform.name == FOOT_LEFT) {
                            // Feet are ignored during cut scenes; pressing only puts the foot
                            // down, and the step itself (LeftFoot) is called on release.
                            if (!gameData.isCutScene) {
                                gameData.PutLeftFootDown();
                            }
                        }
                        else if (_raycastHit.transform.name == FOOT_RIGHT) {
                            if (!gameData.isCutScene) {
                                gameData.PutRightFootDown();
                            }
                        }
                    }
                }
            }

            else if (Input.GetTouch (i).phase == TouchPhase.Ended) {
                // Release is checked against what is under the finger when it lifts; a finger
                // lifted off its button is only caught by the mouse-up handling above if Unity
                // also reports it as a mouse release.
                _ray = uiCam.ScreenPointToRay (Input.GetTouch (i).position);

                if (Physics.Raycast (_ray, out _raycastHit, 100f)) {
                    if (gameData.usingTouchInput && !gameData.raceCompleted) {
                        if (_raycastHit.transform.name == MIGHTY_EFFECT_LEFT) {
                            MightyEffectLeftButtonUp ();
                        }
                        else if (_raycastHit.transform.name == MIGHTY_EFFECT_RIGHT) {
                            MightyEffectRightButtonUp ();
                        }
                        else if (_raycastHit.transform.name == ARROW_LEFT) {
                            ArrowLeftButtonUp ();
                        }
                        else if (_raycastHit.transform.name == ARROW_RIGHT) {
                            ArrowRightButtonUp ();
                        }
                        else if (_raycastHit.transform.name == FOOT_LEFT) {
                            if (!gameData.isCutScene) {
                                // Order matters: LeftFoot is called before the foot is marked
                                // lifted.
                                gameData.LeftFoot ();
                                gameData.LiftLeftFootUp ();
                            }
                        }
                        else if (_raycastHit.transform.name == FOOT_RIGHT) {
                            if (!gameData.isCutScene) {
                                gameData.RightFoot ();
                                gameData.LiftRightFootUp ();
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Lane changes happen on release, not on press. The flag pairs each Up with an earlier Down,
    /// so a second release, such as mouse-up and touch-end on the same frame, does nothing.
    /// </summary>
    public void ArrowLeftButtonUp() {
        if (arrowLeftButtonDown) {
            arrowLeftBlindScaleProfile.PulseDown ();
            gameData.PlayerChangeLaneLeft ();
            arrowLeftButtonDown = false;
        }
    }

    /// <summary>
    /// Repeated presses while held are ignored, so the pulse up plays once per press.
    /// </summary>
    public void ArrowLeftButtonDown() {
        if (!arrowLeftButtonDown) {
            arrowLeftBlindScaleProfile.PulseUp ();
            arrowLeftButtonDown = true;
        }
    }

    public void ArrowRightButtonUp() {
        if (arrowRightButtonDown) {
            arrowRightBlindScaleProfile.PulseDown ();
            gameData.PlayerChangeLaneRight ();
            arrowRightButtonDown = false;
        }
    }

    public void ArrowRightButtonDown() {
        if (!arrowRightButtonDown) {
            arrowRightBlindScaleProfile.PulseUp ();
            arrowRightButtonDown = true;
        }
    }

    /// <summary>
    /// Both the left and the right slide buttons call PerformSlide; they differ only in which
    /// button pulses.
    /// </summary>
    public void MightyEffectLeftButtonUp() {
        if (mightyEffectLeftButtonDown) {
            mightyEffectLeftBlindScaleProfile.PulseDown ();
            gameData.PerformSlide ();
            mightyEffectLeftButtonDown = false;
        }
    }

    public void MightyEffectLeftButtonDown() {
        if (!mightyEffectLeftButtonDown) {
            mightyEffectLeftBlindScaleProfile.PulseUp ();
            mightyEffectLeftButtonDown = true;
        }
    }

    public void MightyEffectRightButtonUp() {
        if (mightyEffectRightButtonDown) {
            mightyEffectRightBlindScaleProfile.PulseDown ();
            gameData.PerformSlide ();
            mightyEffectRightButtonDown = false;
        }
    }

    public void MightyEffectRightButtonDown() {
        if (!mightyEffectRightButtonDown) {
            mightyEffectRightBlindScaleProfile.PulseUp ();
            mightyEffectRightButtonDown = true;
        }
    }

    /// <summary>
    /// Toggles pause. When not paused it only arms pausedBtnPressed and Update pauses 0.15 s later;
    /// when paused it resumes right away and lets Update hide the menu after a delay. The flag
    /// checks stop a second click from restarting either timer.
    /// </summary>
    public void PressedPauseButton() {
        if (!gameData.isPaused) {
            if (!pausedBtnPressed) {
                sFX.ButtonClick ();
                pausedBtnPressed = true;
                elapsedPauseBtn = 0f;
                pauseButtonBlindScaleProfile.Pulse ();
            }
        }
        else {
            if (!hidePausedBtns) {
                sFX.ButtonClick ();
                resumeButtonUguiActions.Pulse(0f);
                gameData.isPaused = false;
                // Restores normal time before the hide timer starts, since that timer counts
                // scaled deltaTime.
                Time.timeScale = 1f;
                HidePausedButtons ();
            }
        }
    }

    /// <summary>
    /// Goes through PressedPauseButton, so what it does depends on gameData.isPaused; while paused
    /// it resumes the game.
    /// </summary>
    public void PressedResumeButton() {
        // Like every menu handler below, this does nothing unless gameData.fadeOutWhite is 0.
        if (gameData.fadeOutWhite == 0) {
            if (!hidePausedBtns) {
                PressedPauseButton ();
            }
        }
    }

    /// <summary>
    /// Hides the racing HUD, clears the pause, picks this world's race scene by isZombieWorld and
    /// leaves the scene.
    /// </summary>
    public void PressedRestartButton() {
        if (gameData.fadeOutWhite == 0) {
            if (!hidePausedBtns) {
                sFX.ButtonClick ();
                restartButtonUguiActions.Pulse(0f);
                speedBar.gameObject.SetActive (false);
                timeData.gameObject.SetActive (false);
                coinData.transform.parent.gameObject.SetActive (false);
                gameData.isPaused = false;
                Time.timeScale = 1f;
                HidePausedButtons ();

                if (isZombieWorld) {
                    gameData.sceneToLoad = "World 3 Zombie Island";
                }
                else {
                    gameData.sceneToLoad = "World 2 Aztec Theme Park";
                }

                gameData.SetSnow (false);
                gameData.LeaveScene ();
            }
        }
    }

    /// <summary>
    /// Same steps as restart, but picks this world's mode select scene; here HidePausedButtons is
    /// called after LeaveScene, not before.
    /// </summary>
    public void PressedQuitGameButton() {
        if (gameData.fadeOutWhite == 0) {
            if (!hidePausedBtns) {
                sFX.ButtonClick ();
                quitButtonUguiActions.Pulse(0f);
                speedBar.gameObject.SetActive (false);
                timeData.gameObject.SetActive (false);
                coinData.transform.parent.gameObject.SetActive (false);
                gameData.isPaused = false;
                Time.timeScale = 1f;

                if (isZombieWorld) {
                    gameData.sceneToLoad = "Zombie Mode Select";
                }
                else {
                    gameData.sceneToLoad = "Amazon Mode Select";
                }

                gameData.SetSnow (false);
                gameData.LeaveScene ();
                HidePausedButtons ();
            }
        }
    }

    /// <summary>
    /// Level 16 goes to a separate ending scene for its world; every other level goes back to that
    /// world's level select.
    /// </summary>
    public void PressedContinueButton() {
        if (gameData.fadeOutWhite == 0) {
            sFX.ButtonClick ();
            // GetComponent is called on every press, not cached; the same holds for the other main
            // game button handlers.
            mainGameButtonsGO [0].GetComponent<BlindScaleProfile> ().Pulse ();
            speedBar.gameObject.SetActive (false);
            timeData.gameObject.SetActive (false);
            coinData.transform.parent.gameObject.SetActive (false);

            if (isZombieWorld) {
                if (gameData.currentCourseLevel == 16) {
                    gameData.sceneToLoad = "Zombie_Finale_v2";
                }
                else {
                    gameData.sceneToLoad = "Level Select Zombie";
                }
            }
            else {
                if (gameData.currentCourseLevel == 16) {
                    gameData.sceneToLoad = "Amazon_Ending";
                }
                else {
                    gameData.sceneToLoad = "Level Select Amazon";
                }
            }

            gameData.SetSnow (false);
            gameData.LeaveScene ();
        }
    }

    /// <summary>
    /// Reloads the current world's race scene by the same rule as PressedRestartButton, but without
    /// touching pause or timeScale.
    /// </summary>
    public void PressedRetryButton() {
        if (gameData.fadeOutWhite == 0) {
            sFX.ButtonClick ();
            mainGameButtonsGO [1].GetComponent<BlindScaleProfile> ().Pulse ();
            speedBar.gameObject.SetActive (false);
            timeData.gameObject.SetActive (false);
            coinData.transform.parent.gameObject.SetActive (false);

            if (isZombieWorld) {
                gameData.sceneToLoad = "World 3 Zombie Island";
            }
            else {
                gameData.sceneToLoad = "World 2 Aztec Theme Park";
            }

            gameData.SetSnow (false);
            gameData.LeaveScene ();
        }
    }

    public void PressedQuitButton() {
        if (gameData.fadeOutWhite == 0) {
            sFX.ButtonClick ();
            mainGameButtonsGO [2].GetComponent<BlindScaleProfile> ().Pulse ();
            speedBar.gameObject.SetActive (false);
            timeData.gameObject.SetActive (false);
            coinData.transform.parent.gameObject.SetActive (false);

            if (isZombieWorld) {
                gameData.sceneToLoad = "Zombie Mode Select";
            }
            else {
                gameData.sceneToLoad = "Amazon Mode Select";
            }

            gameData.SetSnow (false);
            gameData.LeaveScene ();
        }
    }

    public void PressedWorldButton() {
        if (gameData.fadeOutWhite == 0) {
            sFX.ButtonClick ();
            mainGameButtonsGO [3].GetComponent<BlindScaleProfile> ().Pulse ();
            speedBar.gameObject.SetActive (false);
            timeData.gameObject.SetActive (false);
            coinData.transform.parent.gameObject.SetActive (false);
            // The world and profile targets are the same in both worlds, so these two handlers do
            // not check isZombieWorld.
            gameData.sceneToLoad = "Select World";
            gameData.SetSnow (false);
            gameData.LeaveScene ();
        }
    }

    public void PressedEventButton() {
        if (gameData.fadeOutWhite == 0) {
            sFX.ButtonClick ();
            mainGameButtonsGO [4].GetComponent<BlindScaleProfile> ().Pulse ();
            speedBar.gameObject.SetActive (false);
            timeData.gameObject.SetActive (false);
            coinData.transform.parent.gameObject.SetActive (false);

            if (isZombieWorld) {
                gameData.sceneToLoad = "Zombie Event Select";
            }
            else {
                gameData.sceneToLoad = "Amazon Event Select";
            }

            gameData.SetSnow (false);
            gameData.LeaveScene ();
        }
    }

    public void PressedProfileButton() {
        if (gameData.fadeOutWhite == 0) {
            sFX.ButtonClick ();
            mainGameButtonsGO [5].GetComponent<BlindScaleProfile> ().Pulse ();
            speedBar.gameObject.SetActive (false);
            timeData.gameObject.SetActive (false);
            coinData.transform.parent.gameObject.SetActive (false);
            gameData.sceneToLoad = "Locker Room";
            gameData.SetSnow (false);
            gameData.LeaveScene ();
        }
    }

    /// <summary>
    /// Unlike the other result buttons, this one does not leave the scene; it hides the HUD and
    /// brings on the main game buttons.
    /// </summary>
    public void PressedNextButton() {
        if (gameData.fadeOutWhite == 0) {
            sFX.ButtonExit ();
            nextButtonGO.Pulse ();
            speedBar.gameObject.SetActive (false);
            timeData.gameObject.SetActive (false);
            coinData.transform.parent.gameObject.SetActive (false);
            BringOnMainGameButtons ();
        }
    }

    /// <summary>
    /// Shows only the popup at index id, which must be within encouragementPopup. The animation
    /// then plays In, three Loops and Out in turn, and is moved to a random anchor.
    /// </summary>
    public void PlayEncouragementPopup(int id) {
        for (int i = 0; i < encouragementPopup.Length; i++) {
            encouragementPopup[i].SetActive (false);
        }

        encouragementPopup[id].SetActive (true);
        // Play with its default mode stops other clips on the same layer, so a new popup cuts off
        // one already running; the queued clips then run one after another.
        encouragementAnim.Play(ENCOURAGEMENT_IN);

        encouragementAnim.PlayQueued(ENCOURAGEMENT_LOOP);
        encouragementAnim.PlayQueued(ENCOURAGEMENT_LOOP);
        encouragementAnim.PlayQueued(ENCOURAGEMENT_LOOP);

        encouragementAnim.PlayQueued(ENCOURAGEMENT_OUT);
        // Random.Range with int bounds excludes the maximum, so any anchor index from 0 to Length
        // − 1 can be picked.
        encouragementAnim.transform.position = encouragementPos[UnityEngine.Random.Range(0, encouragementPos.Length)].transform.position;
    }

    /// <summary>
    /// Called as each route tile ends; the next moveMarkerBarsRoute call then measures progress on
    /// the next tile from 0.
    /// </summary>
    public void TileCompleted() {
        tileDistanceTravelled = 0f;
        numberOfCompletedTiles++;
    }

    /// <summary>
    /// Slides the whole row of bars right by the tiles done plus the fraction of the current tile
    /// done, each tile counting 2.56 units. Example: 2 tiles done and 25 of 100 run on the current
    /// tile give 2 × 2.56 + 0.25 × 2.56 = 5.76 units of shift.
    /// </summary>
    public void moveMarkerBarsRoute() {
        // Clamps progress so the current tile never counts as more than complete before
        // TileCompleted is called.
        if (tileDistanceTravelled >= courseData.trackDistRun[courseData.course.trackRouteTile[numberOfCompletedTiles]]) {
            tileDistanceTravelled = courseData.trackDistRun[courseData.course.trackRouteTile[numberOfCompletedTiles]];
        }

        currentTileDistance = numberOfCompletedTiles * 2.56f;
        float distanceLeftToRun = courseData.trackDistRun[courseData.course.trackRouteTile[numberOfCompletedTiles]] - tileDistanceTravelled;
        // Works out to tileDistanceTravelled divided by the tile's run length, which must be
        // nonzero; for 25 of 100 it is 1 − 75/100 = 0.25.
        tilePercentage = 1f - (distanceLeftToRun / courseData.trackDistRun[courseData.course.trackRouteTile[numberOfCompletedTiles]]);
        float tileDistance = tilePercentage * 2.56f;

        float xOff = 0f;
        // Each bar keeps its layout offset, i times the width of prefab 0 to the left of the start
        // marker, so the row moves as one piece.
        for (int i = 0; i < courseData.course.trackRouteTile.Length; i++) {
            markerBarGO[i].transform.position = new Vector3 (markerBarStartPos.transform.position.x + xOff + currentTileDistance + tileDistance, markerBarStartPos.transform.position.y, markerBarStartPos.transform.position.z);
            xOff -= markerBarPrefabs[0].transform.localScale.x;
        }
    }

    /// <summary>
    /// Builds the progress bar: one marker per route tile, chosen by tile id, laid out right to
    /// left from markerBarStartPos. It also adds each tile's run length to totalCourseDistance
    /// without clearing it first.
    /// </summary>
    public void SetUpMarkerBarsRoute() {
        Vector3 nextPos = markerBarStartPos.transform.position;

        markerBarGO = new GameObject[courseData.course.trackRouteTile.Length];

        for (int i = 0; i < courseData.course.trackRouteTile.Length; i++) {
            totalCourseDistance += courseData.trackDistRun[courseData.course.trackRouteTile[i]];

            markerBarGO[i] = (GameObject) Instantiate (markerBarPrefabs[courseData.course.trackRouteTile[i]], nextPos, Quaternion.Euler (0, 0, 0));
            markerBarGO[i].name = "Marker Bar";
            // Steps left by the width of prefab 0, the same spacing moveMarkerBarsRoute uses, so
            // built and moved positions match.
            nextPos.x -= markerBarPrefabs[0].transform.localScale.x;
        }
    }

    /// <summary>
    /// On success it loads the outro story for the current level, indexed from 0 by level minus 1.
    /// On failure it picks a fail message by time-out or by level; any other failing level leaves
    /// the bubble's earlier content untouched.
    /// </summary>
    public void SetUpSpeechBubble(bool raceSuccess, bool argIsOutOfTime = false) {
        if (raceSuccess) {
            string[] storyText;

            // The success path picks the world by gameData.isInZombieWorld, while the failure path
            // uses this component's isZombieWorld.
            if (gameData.isInZombieWorld) {
                storyText = story.levelStoryOutroZombie[gameData.currentCourseLevel - 1];
            }
            else {
                storyText = story.levelStoryOutroAmazon[gameData.currentCourseLevel - 1];
            }

            _speechBubbleBehaviour.Initialize (storyText);
            _speechBubbleBehaviour.shouldAnimateIn = false;
        }
        else {
            if (isZombieWorld) {
                // Running out of time takes priority over the level-specific messages.
                if (argIsOutOfTime) {
                    _speechBubbleBehaviour.Initialize (story.zombieEndofLevelFailMsg[0]);
                }
                else if (gameData.currentCourseLevel == 4 || gameData.currentCourseLevel == 9) {
                    _speechBubbleBehaviour.Initialize (story.zombieEndofLevelFailMsg[1]);
                }
                else if (gameData.currentCourseLevel == 12 || gameData.currentCourseLevel == 13 || gameData.currentCourseLevel == 14) {
                    _speechBubbleBehaviour.Initialize (story.zombieEndofLevelFailMsg[2]);
                }
                else if (gameData.currentCourseLevel == 16) {
                    _speechBubbleBehaviour.Initialize (story.zombieEndofLevelFailMsg[3]);
                }
            }
            else {
                if (argIsOutOfTime) {
                    _speechBubbleBehaviour.Initialize (story.amazonEndofLevelFailMsg[0]);
                }
                else if (gameData.currentCourseLevel == 9) {
                    _speechBubbleBehaviour.Initialize (story.amazonEndofLevelFailMsg[3]);
                }
                else if (gameData.currentCourseLevel == 13) {
                    _speechBubbleBehaviour.Initialize (story.amazonEndofLevelFailMsg[1]);
                }
                else if (gameData.currentCourseLevel == 10
                    || gameData.currentCourseLevel == 11
                    || gameData.currentCourseLevel == 12 || gameData.currentCourseLevel == 16) {
                    _speechBubbleBehaviour.Initialize (story.amazonEndofLevelFailMsg[2]);
                }
            }

            _speechBubbleBehaviour.shouldAnimateIn = false;
        }
    }

    public void ShowPausedButtons() {
        resumeButtonGO.SetActive (true);
        restartButtonGO.SetActive (true);
        quitButtonGO.SetActive (true);
    }

    /// <summary>
    /// Only arms the timer; Update hides the menu buttons and restores the pause button 0.15 s
    /// later.
    /// </summary>
    public void HidePausedButtons() {
        hidePausedBtns = true;
        elapsedTimeHide = 0f;
    }

    public void BringOnSweetspot() {
        LeanTween.move (sweetspotButtonGO, sweetspotButtonEndPosGO.transform.position, 0.25f);
    }

    public void BringOffSweetspot() {
        LeanTween.move (sweetspotButtonGO, sweetspotButtonStartPosGO.transform.position, 0.25f);
    }
        
    /// <summary>
    /// The gauge bars slide in from the shared bounce anchors, and their BringOff methods
    /// deactivate them and snap them straight back to the start anchor without a tween.
    /// </summary>
    public void BringOnWebEscapeBar() {
        webEscapeBarGO.SetActive (true);
        LeanTween.move (webEscapeBarGO, sweetspotBounceEndPosGO.transform.position, 0.5f);
    }

    public void BringOffWebEscapeBar() {
        webEscapeBarGO.SetActive (false);
        webEscapeBarGO.transform.position = sweetspotBounceStartPosGO.transform.position;
    }

    /// <summary>
    /// Reuses one gauge with two bar variants: isLift true shows bars[0] and hides bars[1], false
    /// does the reverse.
    /// </summary>
    public void BringOnLiftSlideDoorBar(bool isLift) {
        if (isLift) {
            liftDoorGauge.bars[0].SetActive(true);
            liftDoorGauge.bars[1].SetActive(false);
        } else {
            liftDoorGauge.bars[1].SetActive(true);
            liftDoorGauge.bars[0].SetActive(false);
        }

        liftSlideDoorBarGO.SetActive (true);
        LeanTween.move (liftSlideDoorBarGO, sweetspotBounceEndPosGO.transform.position, 0.5f);
    }

    public void BringOffLiftSlideDoorBar() {
        liftSlideDoorBarGO.SetActive (false);
        liftSlideDoorBarGO.transform.position = sweetspotBounceStartPosGO.transform.position;
    }

    public void BringOnSneakNoiseBar() {
        sneakNoiseBarGO.SetActive (true);
        LeanTween.move (sneakNoiseBarGO, sweetspotBounceEndPosGO.transform.position, 0.5f);
    }

    public void BringOffSneakNoiseBar() {
        sneakNoiseBarGO.SetActive (false);
        sneakNoiseBarGO.transform.position = sweetspotBounceStartPosGO.transform.position;
    }

    public void BringOnBalanceNoiseBar() {
        balanceNoiseBarGO.SetActive (true);
        LeanTween.move (balanceNoiseBarGO, sweetspotBounceEndPosGO.transform.position, 0.5f);
    }

    public void BringOffBalanceNoiseBar() {
        balanceNoiseBarGO.SetActive (false);
        balanceNoiseBarGO.transform.position = sweetspotBounceStartPosGO.transform.position;
    }

    public void BringOnSweetspotBounce() {
        sweetspotBounceGO.SetActive (true);
        LeanTween.move (sweetspotBounceGO, sweetspotBounceEndPosGO.transform.position, 0.5f);
    }

    public void BringOffSweetspotBounce() {
        sweetspotBounceGO.SetActive (false);
        sweetspotBounceGO.transform.position = sweetspotBounceStartPosGO.transform.position;
    }

    public void ReadySetGoPosOffscreen() {
        for (int i = 0; i < readSetGoGO.Length; i++) {
            readSetGoGO[i].transform.position = readSetGoStartPosGO.transform.position;
        }
    }

    public void BringOn3() {
        LeanTween.move (readSetGoGO[0], readSetGoEndPosGO.transform.position, 0.25f);
    }

    /// <summary>
    /// Each countdown step snaps the previous graphic off screen before the next one slides in, so
    /// only one is visible at a time.
    /// </summary>
    public void BringOn2() {
        readSetGoGO[0].transform.position = readSetGoStartPosGO.transform.position;
        LeanTween.move (readSetGoGO[1], readSetGoEndPosGO.transform.position, 0.25f);
    }

    public void BringOn1() {
        readSetGoGO[1].transform.position = readSetGoStartPosGO.transform.position;
        LeanTween.move (readSetGoGO[2], readSetGoEndPosGO.transform.position, 0.25f);
    }

    public void BringOnGo() {
        readSetGoGO[2].transform.position = readSetGoStartPosGO.transform.position;
        LeanTween.move (readSetGoGO[3], readSetGoEndPosGO.transform.position, 0.25f);

        // Restarts the timer Update uses to clear the countdown 0.85 s after GO.
        elapsedTimeGo = 0f;
    }

    /// <summary>
    /// Clears 2 and 1, but leaves graphics 0 and 3 where they are.
    /// </summary>
    public void BringOnFalseStart() {
        readSetGoGO[1].transform.position = readSetGoStartPosGO.transform.position;
        readSetGoGO[2].transform.position = readSetGoStartPosGO.transform.position;
        LeanTween.move (readSetGoGO[4], readSetGoEndPosGO.transform.position, 0.25f);

        elapsedTimeGo = 0f;
    }

    public void FeetOffScreen() {
        footLeftGO.transform.position = footLeftStartPosGO.transform.position;
        footRightGO.transform.position = footRightStartPosGO.transform.position;
    }

    /// <summary>
    /// Visual only; these only pulse the foot buttons and do not call into GameData.
    /// </summary>
    public void LeftFootDown() {
        footLeftBlindScaleProfile.PulseUp ();
    }

    public void LeftFootUp() {
        footLeftBlindScaleProfile.PulseDown ();
    }

    public void RightFootDown() {
        footRightBlindScaleProfile.PulseUp ();
    }

    public void RightFootUp() {
        footRightBlindScaleProfile.PulseDown ();
    }

    /// <summary>
    /// Enters the cinematic view: the clapperboard and letterbox slide in, the slide buttons slide
    /// out, and the feet leave 0.5 s later through the BringOffFeet timer.
    /// </summary>
    public void BringOnClapperboard() {
        clapperboardGO.SetActive (true);
        letterboxTopGO.SetActive (true);
        letterboxBotGO.SetActive (true);

        LeanTween.move(clapperboardGO, clapperboardEndPosGO.transform.position, 0.25f);
        LeanTween.move(letterboxTopGO, letterboxTopEndPosGO.transform.position, 0.25f);
        LeanTween.move(letterboxBotGO, letterboxBotEndPosGO.transform.position, 0.25f);

        BringOffMightyEffect();
        BringOffFeet();
    }

    public void BringOffClapperboard() {
        LeanTween.move(clapperboardGO, clapperboardStartPosGO.transform.position, 0.25f);
        LeanTween.move(letterboxTopGO, letterboxTopStartPosGO.transform.position, 0.25f);
        LeanTween.move(letterboxBotGO, letterboxBotStartPosGO.transform.position, 0.25f);

        // Deactivation waits 0.25 s, the length of the tweens above, so the pieces finish sliding
        // off before they vanish.
        LeanTween.delayedCall (0.25f, () => {
            clapperboardGO.SetActive (false);
            letterboxTopGO.SetActive (false);
            letterboxBotGO.SetActive (false);
        });
        
        // The feet come back right away; if this runs within 0.5 s of BringOnClapperboard, the
        // pending feet exit in Update can still fire afterwards.
        BringOnMightyEffect();
        BringOnFeet();
    }

    public void BringOnLR() {
        LeanTween.move (mightyEffectLeftGO, mightyEffectLeftEndPosGO.transform.position, 0.25f);
        LeanTween.move (mightyEffectRightGO, mightyEffectRightEndPosGO.transform.position, 0.25f);
    }

    /// <summary>
    /// Makes the same moves as BringOffMightyEffect, and BringOnLR matches BringOnMightyEffect.
    /// </summary>
    public void BringOffLR() {
        LeanTween.move (mightyEffectLeftGO, mightyEffectLeftStartPosGO.transform.position, 0.25f);
        LeanTween.move (mightyEffectRightGO, mightyEffectRightStartPosGO.transform.position, 0.25f);
    }

    public void BringOnFeet() {
        LeanTween.move(footLeftGO, footLeftEndPosGO.transform.position, 0.25f);
        LeanTween.move(footRightGO, footRightEndPosGO.transform.position, 0.25f);
    }

    public void BringOffMightyEffect() {
        LeanTween.move (mightyEffectLeftGO, mightyEffectLeftStartPosGO.transform.position, 0.25f);
        LeanTween.move (mightyEffectRightGO, mightyEffectRightStartPosGO.transform.position, 0.25f);
    }

    public void BringOnMightyEffect() {
        LeanTween.move (mightyEffectLeftGO, mightyEffectLeftEndPosGO.transform.position, 0.25f);
        LeanTween.move (mightyEffectRightGO, mightyEffectRightEndPosGO.transform.position, 0.25f);
    }

    /// <summary>
    /// The arrows slide to the slide buttons' end anchors, so the two sets share the same on-screen
    /// spots.
    /// </summary>
    public void BringOnArrows() {
        LeanTween.move (arrowLeftGO, mightyEffectLeftEndPosGO.transform.position, 0.25f);
        LeanTween.move (arrowRightGO, mightyEffectRightEndPosGO.transform.position, 0.25f);
    }

    public void BringOffArrows() {
        LeanTween.move (arrowLeftGO, arrowLeftStartPosGO.transform.position, 0.25f);
        LeanTween.move (arrowRightGO, arrowRightStartPosGO.transform.position, 0.25f);
    }

    /// <summary>
    /// Deferred: Update moves the feet once more than 0.5 s has passed.
    /// </summary>
    public void BringOffFeet() {
        uiStatusOff = UI_BRING_OFF_FEET_START;
        elapsedTimeBringOffFeet = 0f;
    }

    public void ShowSpeedBar() {
        speedBar.gameObject.SetActive (true);
        speedBar.ShowSpeedBar ();
    }

    public void HideSpeedBar() {
        speedBar.HideSpeedBar ();
        // Deactivation is put off by 1 s after speedBar.HideSpeedBar is called.
        LeanTween.delayedCall (1f, () => {
            speedBar.gameObject.SetActive (false);
        });
    }

    /// <summary>
    /// Staggers arrivals: button i takes tweenTimeMoveInPlace + 0.15 × i seconds, so with 0.5 the
    /// fourth button (i = 3) lands at 0.95 s. The racing HUD and the speech bubble are hidden at
    /// the same time.
    /// </summary>
    public void BringOnMainGameButtons() {
        for (int i = 0; i < mainGameButtonsGO.Length; i++) {
            LeanTween.move (mainGameButtonsGO [i], mainGameButtonsEndPosGO [i].transform.position, tweenTimeMoveInPlace + (i * 0.15f));
        }

        if (nextButtonPosGO != null) {
            nextButtonPosGO.SetActive (false);
        }

        speechBubbleGO.SetActive (false);
        speedBar.gameObject.SetActive (false);
        timeData.gameObject.SetActive (false);
        coinData.transform.parent.gameObject.SetActive (false);
        pauseButtonGO.SetActive (false);
    }

    /// <summary>
    /// Uses the same stagger to move the buttons on to their final positions.
    /// </summary>
    public void BringOffMainGameButtons() {
        for (int i = 0; i < mainGameButtonsGO.Length; i++) {
            LeanTween.move (mainGameButtonsGO [i], mainGameButtonsFinalPosGO [i].transform.position, tweenTimeMoveInPlace + (i * 0.15f));
        }
    }

    /// <summary>
    /// Shows time left as minutes:seconds, indexing levelCompleteTime by level minus 1. Example:
    /// 125.7 s left truncates to 125, shown as 2:05.
    /// </summary>
    private void SetRaceTimeDisplay() {
        float levelTimerLeftAsFloat = courseData.course.levelCompleteTime[gameData.currentCourseLevel - 1] - gameData.raceTime;

        // Once the time runs out the text is no longer updated, so it keeps showing the last value
        // written.
        if (levelTimerLeftAsFloat < 0) {
            return;
        }

        int timerLeft = (int)levelTimerLeftAsFloat;

        int minutes = timerLeft / 60;
        int seconds = timerLeft % 60;

        timeData.text = string.Format ("{0:0}:{1:00}", minutes, seconds);
    }
}
