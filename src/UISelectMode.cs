/*
 * Drives a Unity menu screen that either lists race courses with best times, ranks and locks, or
 * offers play modes, and hands each choice to amazonLS once the chosen button's pulse animation
 * has finished. Start fills the course rows from PlayerProfiles and sets up the story button. Each
 * frame, Update checks for a finished pulse, tells a drag from a tap, raycasts taps onto course
 * items, and hides the canvas shortly after a choice. Button handlers and the tap code work
 * together the same way: they set selectedEvent and checkButtonPulseCompleted, start a
 * BlindScaleProfile pulse and call TurnOffUICanvas, and Update then makes the scene call.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One component serves two layouts, picked by containsLevelListings in the inspector: the course
/// list when true and the mode select when false. Start's row filling and the Escape handling
/// switch on that flag.
/// </summary>
public class UISelectMode : MonoBehaviour {
    public Canvas uiCanvas;
    /// <summary>
    /// Chooses zombie or Amazon data throughout: course names, best times, par tables and story
    /// progress. It is also passed to every amazonLS scene call.
    /// </summary>
    public bool isZombieWorld;

    public LanguageText languageText;
    /// <summary>
    /// Holds currentCourseLevel and currentPlayerProfile and performs every final scene change
    /// started from this screen.
    /// </summary>
    public AmazonLevelSelect amazonLS;
    public SFXManager sFX;

    public Camera uiCam;
    public float tweenTime;
    public float tweenTimeMoveInPlace;
    int useMat;

    /// <summary>
    /// Indexed by event number: 0 is time trials, 1 is story, 3 and 4 are the back buttons, and 11
    /// to 31 are course items 1 to 21. Each used slot needs a BlindScaleProfile, and slots 0, 1, 3
    /// and 4 also need a Button.
    /// </summary>
    public GameObject[] selectEventBtnGO;

    public int uiStatusOn;
    public int uiStatusOnTarget;
    /// <summary>
    /// The event waiting for its pulse to finish. It uses the same numbering as selectEventBtnGO,
    /// plus 2 to resume a race and 50 to start the story. Event 50 is polled on slot 1 because 50
    /// has no slot of its own.
    /// </summary>
    int selectedEvent;
    /// <summary>
    /// Set to 1 while a pulse is pending. Update puts it back to 0 in the frame it makes the scene
    /// call, so each choice causes exactly one call.
    /// </summary>
    int checkButtonPulseCompleted;

    //vertical menu:
    const int NUM_LEVELS = 16;
    const int NUM_BONUS_XMAS_LEVELS = 5;

    /// <summary>
    /// 0 means idle, 1 means a press is being tracked, and 2 means a tap was just handled. Update
    /// turns 2 back into 0 on the next frame.
    /// </summary>
    int omdSwipeStatus = 0;
    /// <summary>
    /// Pointer y from the previous frame while tracking. It is reset every frame, so swipeDist is a
    /// per-frame change.
    /// </summary>
    float startSwipeY;
    float swipeDist;
    /// <summary>
    /// Total scroll summed over every drag; nothing in this class resets it.
    /// </summary>
    float swipeOffsetY;
    /// <summary>
    /// Scaled distance dragged since the current press began. A value under 10 in magnitude at
    /// release counts as a tap.
    /// </summary>
    float swipeCurrentY;
    /// <summary>
    /// Screen width divided by a 1024-pixel reference, set in Start. For example, a screen 2048
    /// wide gives 2, so drag distances count double.
    /// </summary>
    float scalingX = 0.0f;

    //level selection
    public bool containsLevelListings = false;
    public float levelTimeValue;
    public string levelName;
    /// <summary>
    /// Per-row UI arrays are indexed by course number minus 1 and are filled by Start.
    /// </summary>
    public Text[] levelCourseTitleTextMesh;
    public Text[] levelTimeTextMesh;
    public Text[] levelNameTextMesh;
    /// <summary>
    /// Rank widget per row: Start calls Clear when a course has no time, and SetLevelRanking sets a
    /// grade otherwise.
    /// </summary>
    public Rank[] levelRank;
    /// <summary>
    /// Lock overlay per course row. A row can be tapped only while its lock is inactive, and Start
    /// sets every lock.
    /// </summary>
    public GameObject[] levelLock;
    /// <summary>
    /// Overlay on the story button while story mode is not allowed; TestForMat switches it on and
    /// off.
    /// </summary>
    public GameObject storyModeLock;

    [Header("Profile Selection")]
    [SerializeField] private Button _profileButton;
    int numProfiles;

    [Header("Story Mode Popup")]
    [SerializeField] private Animator _centerPanelAnim;
    [SerializeField] private Button _continueButton;
    [SerializeField] private Button _restartButton;
    [SerializeField] private Text _popupBodyText;
    [SerializeField] private Text _continueText;
    [SerializeField] private Text _restartText;
    

    //L O A D   S C R E E N   F A D E   O U T
    bool loadingScreenIsFading;
    /// <summary>
    /// Seconds since TurnOffUICanvas was called. Once this passes CANVAS_OFF_TIME_DELAY (0.2 s),
    /// the canvas is disabled.
    /// </summary>
    float elapsedCanvasOffTime;
    const float CANVAS_OFF_TIME_DELAY = 0.2f;

    /// <summary>
    /// Button on selectEventBtnGO[1]; TestForMat replaces its click listener.
    /// </summary>
    Button storyModeButton;
    bool hasStartedMonitoring;

    /// <summary>
    /// Par seconds per Amazon course, indexed by course number minus 1 (16 entries). These are
    /// passed to SetLevelRanking.
    /// </summary>
    readonly int[] bestRankingAmazonTimes = { 65, 98, 104, 113, 108, 95, 136, 102, 110,
                                              147, 240, 177, 139, 95, 154, 210 };
    /// <summary>
    /// Par seconds per zombie course, with 21 entries covering courses 1 to 21.
    /// </summary>
    readonly int[] bestRankingZombieTimes = { 165, 101, 140, 150, 126, 120, 147, 63, 193, 100, 137,
                                              111, 142, 118, 199, 120, 120, 130, 140, 120, 120 };


    /// <summary>
    /// Runs once, in this order: language setup, pointer scale, menu music, the course rows (list
    /// layout only), and last the story-mode check. The language must come first because course
    /// titles are read from languageText right afterwards.
    /// </summary>
    void Start () {

        languageText.SetUpLanguage();

        // PlayerPrefs.GetInt returns 0 when the key has never been saved.
        numProfiles = PlayerPrefs.GetInt("numProfiles");

        scalingX = Screen.width / 1024f;

        // The music prefab is loaded from Resources only while no MenuMusic component exists in
        // the scene.
        if (FindObjectOfType(typeof(MenuMusic)) == null) {
            GameObject playerAudio = (GameObject)Instantiate(Resources.Load("Prefabs/Audio Source MUSIC"));
        }

        if (containsLevelListings) {
            // Kept between loop passes, but every course overwrites it before it is used.
            string bestNameOfPlayer = string.Empty;

            // Amazon Courses
            for (int i = 1; i <= NUM_LEVELS; i++) {
                // Courses 1 to 16 exist in both worlds. Index i - 1 addresses the per-row arrays,
                // which must hold at least 16 entries, or 21 in the zombie world.
                float bestTimeRecorded = 0.0f;
                int parSeconds;

                if (isZombieWorld) {
                    levelCourseTitleTextMesh[i - 1].text = languageText.courseNameZombie[i - 1];
                    bestTimeRecorded = PlayerProfiles.GetBestZombieCourseTime(i);
                    bestNameOfPlayer = PlayerProfiles.GetBestZombieCourseName(i);
                    // The par value holds whole seconds. It is compared directly against the
                    // recorded time in SetLevelRanking.
                    parSeconds = bestRankingZombieTimes[i - 1];
                } else {
                    levelCourseTitleTextMesh[i - 1].text = languageText.courseNameAmazon[i - 1];
                    bestTimeRecorded = PlayerProfiles.GetBestAmazonCourseTime(i);
                    bestNameOfPlayer = PlayerProfiles.GetBestAmazonCourseName(i);
                    parSeconds = bestRankingAmazonTimes[i - 1];
                }

                // A time of zero or below means no recorded race: the row shows placeholders and
                // an empty rank.
                if( bestTimeRecorded <= 0 ) {
                    print("no time set for this course");

                    levelTimeTextMesh[i - 1].text = "-:--:--";
                    levelNameTextMesh[i - 1].text = "--";

                    levelRank[i - 1].Clear();

                    // The first NUM_LEVELS/3 courses (16/3 = 5 by integer division) are always
                    // open, and a negative stored time also opens a course. Courses 6 to 16 with a
                    // stored time of exactly 0 stay locked. Any positive time unlocks the row in
                    // the else branch.
                    if (bestTimeRecorded < 0 || i <= NUM_LEVELS/3) {
                        levelLock[i - 1].SetActive(false);
                    } else {
                        levelLock[i - 1].SetActive(true);
                    }
                } else {
                    // Splits the time into m:ss:hh. For example, 75.437 gives s = 75, so 1 minute
                    // and 15 seconds; then 7543.7 % 100 = 43.7, truncated to 43. The row shows
                    // 1:15:43.
                    int s = (int)bestTimeRecorded;
                    int tmMinute = s / 60; //minutes
                    int tmSecond = s % 60; //seconds
                    float tmHundredths = bestTimeRecorded * 100; //hundredths
                    tmHundredths = (int)(tmHundredths % 100);

                    levelTimeTextMesh[i - 1].text = string.Format("{0:0}:{1:00}:{2:00}", tmMinute, tmSecond, tmHundredths);
                    levelNameTextMesh[i - 1].text = bestNameOfPlayer;
                    // Passes the row index, the recorded time and the par for this course.
                    SetLevelRanking(i - 1, bestTimeRecorded, parSeconds);

                    levelLock[i - 1].SetActive(false);
                }

            }
            // Zombie Courses
            if (isZombieWorld) {
                // Zombie courses 17 to 21 continue the same rows after the first loop.
                for (int i = 17; i <= 21; i++) {
                    float bestTimeRecorded = 0.0f;
                    int parSeconds;
                    levelCourseTitleTextMesh[i - 1].text = languageText.courseNameZombie[i - 1];
                    bestTimeRecorded = PlayerProfiles.GetBestZombieCourseTime(i);
                    bestNameOfPlayer = PlayerProfiles.GetBestZombieCourseName(i);
                    parSeconds = bestRankingZombieTimes[i - 1];

                    // Uses the same placeholder and formatting rules as the first loop, but with
                    // no lock rule.
                    if (bestTimeRecorded <= 0) {
                        print("no time set for this course");

                        levelTimeTextMesh[i - 1].text = "-:--:--";
                        levelNameTextMesh[i - 1].text = "--";

                        levelRank[i - 1].Clear();
                    } else {
                        int s = (int)bestTimeRecorded;
                        int tmMinute = s / 60; //minutes
                        int tmSecond = s % 60; //seconds
                        float tmHundredths = bestTimeRecorded * 100; //hundredths
                        tmHundredths = (int)(tmHundredths % 100);

                        levelTimeTextMesh[i - 1].text = string.Format("{0:0}:{1:00}:{2:00}", tmMinute, tmSecond, tmHundredths);

                        levelNameTextMesh[i - 1].text = bestNameOfPlayer;
                        SetLevelRanking(i - 1, bestTimeRecorded, parSeconds);
                    }

                    // Runs after both branches, so these five rows are never locked, whatever time
                    // is stored.
                    levelLock[i - 1].SetActive(false);
                    
                }
            }
        }

        // Slot 1 holds the story button. Without a Button there, the story-mode check is skipped.
        storyModeButton = selectEventBtnGO[1].GetComponent<Button>();
        if( storyModeButton != null ) {
            // Checked once now, then every 3 seconds after a 5-second wait. A change to useMat or
            // debugOn in PlayerPrefs therefore takes effect without reloading the scene.
            TestForMat();
            InvokeRepeating("TestForMat", 5.0f, 3.0f);
        }
    }

    /// <summary>
    /// Grades a time by how far it is over par, with each bound exclusive. With par 65: 67.9 gives
    /// A (under 68), 74 gives B (under 75), 84 gives C (under 85), and 85 or more gives D. A time
    /// under par is also A.
    /// </summary>
    private void SetLevelRanking(int argLevel, float argPlayerRaceTime, int argBestLevelTime) {
        int rank = Rank.RANK_D;

        if(argPlayerRaceTime < argBestLevelTime + 3) {
            rank = Rank.RANK_A;
        } else if( argPlayerRaceTime < argBestLevelTime + 10 ) {
            rank = Rank.RANK_B;
        } else if (argPlayerRaceTime < argBestLevelTime + 20) {
            rank = Rank.RANK_C;
        }

        levelRank[argLevel].SetRank(rank);
        
    }

    /// <summary>
    /// Also stores the value in the useMat field. Only the value 1 counts, so a missing key (read
    /// as 0) means no mat.
    /// </summary>
    bool IsUsingMatInput() {
        useMat = PlayerPrefs.GetInt("useMat");

        bool result = false;
        if (useMat == 1) {
            result = true;
        }

        return result;
    }

    /// <summary>
    /// Rebuilds the story button's click handling on every call. It turns off the inspector-set
    /// persistent listener at index 0 and removes all runtime listeners, so repeated calls never
    /// stack handlers. If mat input is used or debugOn is 1, story mode is enabled and the lock
    /// hidden; otherwise a click only shows the not-allowed popup.
    /// </summary>
    void TestForMat() {
        storyModeButton.onClick.SetPersistentListenerState(0, UnityEngine.Events.UnityEventCallState.Off);
        storyModeButton.onClick.RemoveAllListeners();

        int debugerModeOn = PlayerPrefs.GetInt("debugOn");

        if (IsUsingMatInput() || debugerModeOn == 1) {
            storyModeButton.onClick.AddListener(OnStoryClicked);
            storyModeLock.SetActive(false);
        } else {
            storyModeButton.onClick.AddListener(DontAllowStoryMode);
            storyModeLock.SetActive(true);
        }
    }

    /// <summary>
    /// Each frame, in order: make the scene call for a finished pulse, track the pointer drag, turn
    /// a tap into a course choice, count down the canvas hide, and handle Escape.
    /// </summary>
    void Update () {
        // A choice waits here until its button's BlindScaleProfile reports hasPulsed. Clearing
        // that flag and checkButtonPulseCompleted in the same step makes the scene call run only
        // once.
        if(checkButtonPulseCompleted == 1) {
            // Story start: course level 1 plays the intro cutscene first, and any other level goes
            // straight to the story level scene.
            if(selectedEvent == 50) {
                if (selectEventBtnGO[1].GetComponent<BlindScaleProfile>().hasPulsed == true) {
                    selectEventBtnGO[1].GetComponent<BlindScaleProfile>().hasPulsed = false;
                    checkButtonPulseCompleted = 0;
                    print("=>amazonLS.currentCourseLevel = " + amazonLS.currentCourseLevel);
                    if (amazonLS.currentCourseLevel == 1) {
                        amazonLS.SelectIntroCutScene(isZombieWorld);
                    } else {
                        amazonLS.SelectStoryLevelScene(isZombieWorld);
                    }
                }
            } else {
                if (selectEventBtnGO[selectedEvent].GetComponent<BlindScaleProfile>().hasPulsed == true) {
                    selectEventBtnGO[selectedEvent].GetComponent<BlindScaleProfile>().hasPulsed = false;
                    checkButtonPulseCompleted = 0;
                    print("=>selectedEvent = " + selectedEvent);
                    // Event 0 opens the time trials list and 1 the story scene. Event 2 makes the
                    // player's last completed course the current one, then loads it. Event 3 opens
                    // world select, 4 opens mode select, and 11 to 31 load the course that the tap
                    // code already stored.
                    if (selectedEvent == 0) {
                        amazonLS.SelectLevelScene(isZombieWorld);
                    } else if (selectedEvent == 1) {
                        amazonLS.SelectStoryLevelScene(isZombieWorld);
                    } else if (selectedEvent == 2) {
                        amazonLS.currentCourseLevel = PlayerProfiles.GetPlayerLastCompletedRaceCourse(amazonLS.currentPlayerProfile);
                        PlayerProfiles.SetPlayerCurrentRaceCourse(amazonLS.currentPlayerProfile, amazonLS.currentCourseLevel);
                        print("=>CONTINUE: amazonLS.currentCourseLevel = " + amazonLS.currentCourseLevel);
                        amazonLS.SelectLevel(isZombieWorld);
                    } else if (selectedEvent == 3) {
                        amazonLS.SelectWorld();
                    } else if (selectedEvent == 4) {
                        amazonLS.SelectMode(isZombieWorld);
                    } else if (selectedEvent >= 11 && selectedEvent <= 31) {
                        amazonLS.SelectLevel(isZombieWorld);
                    }
                }
            }   
        }

        // A press starts tracking and zeroes the distance for this press.
        if (Input.GetMouseButtonDown(0)) {
            omdSwipeStatus = 1;
            startSwipeY = Input.mousePosition.y;
            swipeCurrentY = 0;
        }

        if (omdSwipeStatus == 1) {
            // Change since the last frame, positive when dragging down, scaled by scalingX. It is
            // clamped to half the screen height in either direction; for example, a height of 1080
            // limits one frame to ±540.
            swipeDist = (startSwipeY - Input.mousePosition.y) * scalingX * 1f; // 1f == motion sensitivity 
                                                                               // aka how many pixel points the mouse needs to travel before anything happens; 

            if (swipeDist > (Screen.height * 0.5f)) {
                swipeDist = (Screen.height * 0.5f);
            }

            if (swipeDist < 0 - (Screen.height * 0.5f)) {
                swipeDist = 0 - (Screen.height * 0.5f);
            }

            swipeOffsetY += swipeDist;
            swipeCurrentY += swipeDist;
            // Resetting to the current position keeps the next frame's value a per-frame change.
            startSwipeY = Input.mousePosition.y;



        } else if (omdSwipeStatus == 2) {
            // Status 2 lasts one frame after a tap; tracking then stays idle until the next press.
            omdSwipeStatus = 0;
        }

        if (Input.GetMouseButtonUp(0)) {
            // A release within 10 scaled units of total movement counts as a tap, and longer drags
            // select nothing. Taps are ignored once a choice has started hiding the canvas.
            if (Mathf.Abs(swipeCurrentY) < 10.0f) {
                if (loadingScreenIsFading == false) {
                    omdSwipeStatus = 2;

                    RaycastHit hit;
                    // Taps select by a 3D physics raycast from uiCam, up to 100 units. Each course
                    // row therefore needs a collider on an object named Item 1 to Item 21.
                    Ray ray = uiCam.ScreenPointToRay(Input.mousePosition);

                    if (Physics.Raycast(ray, out hit, 100)) {
                        Debug.Log("You selected the " + hit.transform.name); // ensure you picked right object

                        // Every branch follows one pattern. Item N checks levelLock[N - 1], queues
                        // event N + 10 and pulses that slot. It then stores course N as current in
                        // amazonLS and the player profile, and starts the canvas hide. For
                        // example, Item 3 uses lock 2, slot 13 and course 3.
                        if (hit.transform.name == "Item 1") {
                            if (levelLock[0].activeSelf == false) {
                                print("=>Clicked on Button 1");
                                checkButtonPulseCompleted = 1;
                                selectedEvent = 11;
                                selectEventBtnGO[selectedEvent].GetComponent<BlindScaleProfile>().Pulse();
                                amazonLS.currentCourseLevel = 1;
                                PlayerProfiles.SetPlayerCurrentRaceCourse(amazonLS.currentPlayerProfile, amazonLS.currentCourseLevel);
                                TurnOffUICanvas();
                            }
                        } else if (hit.transform.name == "Item 2") {
                            if (levelLock[1].activeSelf == false) {
                                print("=>Clicked on Button 2");
                                checkButtonPulseCompleted = 1;
                                selectedEvent = 12;
                                selectEventBtnGO[selectedEvent].GetComponent<BlindScaleProfile>().Pulse();
                                amazonLS.currentCourseLevel = 2;
                                print("=>SET: amazonLS.currentCourseLevel = " + amazonLS.currentCourseLevel);
                                print("=>SET: amazonLS.currentPlayerProfile = " + amazonLS.currentPlayerProfile);
                                PlayerProfiles.SetPlayerCurrentRaceCourse(amazonLS.currentPlayerProfile, amazonLS.currentCourseLevel);
                                TurnOffUICanvas();
                            }
                        } else if (hit.transform.name == "Item 3") {
                            if (levelLock[2].activeSelf == false) {
                                print("=>Clicked on Button 3");
                                checkButtonPulseCompleted = 1;
                                selectedEvent = 13;
                                selectEventBtnGO[selectedEvent].GetComponent<BlindScaleProfile>().Pulse();
                                amazonLS.currentCourseLevel = 3;
                                PlayerProfiles.SetPlayerCurrentRaceCourse(amazonLS.currentPlayerProfile, amazonLS.currentCourseLevel);
                                TurnOffUICanvas();
                            }
                        } else if (hit.transform.name == "Item 4") {
                            if (levelLock[3].activeSelf == false) {
                                print("=>Clicked on Button 4");
                                checkButtonPulseCompleted = 1;
                                selectedEvent = 14;
                                selectEventBtnGO[selectedEvent].GetComponent<BlindScaleProfile>().Pulse();
                                amazonLS.currentCourseLevel = 4;
                                PlayerProfiles.SetPlayerCurrentRaceCourse(amazonLS.currentPlayerProfile, amazonLS.currentCourseLevel);
                                TurnOffUICanvas();
                            }
                        } else if (hit.transform.name == "Item 5") {
                            if (levelLock[4].activeSelf == false) {
                                print("=>Clicked on Button 5");
                                checkButtonPulseCompleted = 1;
                                selectedEvent = 15;
                                selectEventBtnGO[selectedEvent].GetComponent<BlindScaleProfile>().Pulse();
                                amazonLS.currentCourseLevel = 5;
                                PlayerProfiles.SetPlayerCurrentRaceCourse(amazonLS.currentPlayerProfile, amazonLS.currentCourseLevel);
                                TurnOffUICanvas();
                            }
                        } else if (hit.transform.name == "Item 6") {
                            if (levelLock[5].activeSelf == false) {
                                print("=>Clicked on Button 6");
                                checkButtonPulseCompleted = 1;
                                selectedEvent = 16;
                                selectEventBtnGO[selectedEvent].GetComponent<BlindScaleProfile>().Pulse();
                                amazonLS.currentCourseLevel = 6;
                                PlayerProfiles.SetPlayerCurrentRaceCourse(amazonLS.currentPlayerProfile, amazonLS.currentCourseLevel);
                                TurnOffUICanvas();
                            }
                        } else if (hit.transform.name == "Item 7") {
                            if (levelLock[6].activeSelf == false) {
                                print("=>Clicked on Button 7");
                                checkButtonPulseCompleted = 1;
                                selectedEvent = 17;
                                selectEventBtnGO[selectedEvent].GetComponent<BlindScaleProfile>().Pulse();
                                amazonLS.currentCourseLevel = 7;
                                PlayerProfiles.SetPlayerCurrentRaceCourse(amazonLS.currentPlayerProfile, amazonLS.currentCourseLevel);
                                TurnOffUICanvas();
                            }
                        } else if (hit.transform.name == "Item 8") {
                            if (levelLock[7].activeSelf == false) {
                                print("=>Clicked on Button 8");
                                checkButtonPulseCompleted = 1;
                                selectedEvent = 18;
                                selectEventBtnGO[selectedEvent].GetComponent<BlindScaleProfile>().Pulse();
                                amazonLS.currentCourseLevel = 8;
                                PlayerProfiles.SetPlayerCurrentRaceCourse(amazonLS.currentPlayerProfile, amazonLS.currentCourseLevel);
                                TurnOffUICanvas();
                            }
                        } else if (hit.transform.name == "Item 9") {
                            if (levelLock[8].activeSelf == false) {
                                print("=>Clicked on Button 9");
                                checkButtonPulseCompleted = 1;
                                selectedEvent = 19;
                                selectEventBtnGO[selectedEvent].GetComponent<BlindScaleProfile>().Pulse();
                                amazonLS.currentCourseLevel = 9;
                                PlayerProfiles.SetPlayerCurrentRaceCourse(amazonLS.currentPlayerProfile, amazonLS.currentCourseLevel);
                                TurnOffUICanvas();
                            }
                        } else if (hit.transform.name == "Item 10") {
                            if (levelLock[9].activeSelf == false) {
                                print("=>Clicked on Button 10");
                                checkButtonPulseCompleted = 1;
                                selectedEvent = 20;
                                selectEventBtnGO[selectedEvent].GetComponent<BlindScaleProfile>().Pulse();
                                amazonLS.currentCourseLevel = 10;
                                PlayerProfiles.SetPlayerCurrentRaceCourse(amazonLS.currentPlayerProfile, amazonLS.currentCourseLevel);
                                TurnOffUICanvas();
                            }
                        } else if (hit.transform.name == "Item 11") {
                            if (levelLock[10].activeSelf == false) {
                                print("=>Clicked on Button 11");
                                checkButtonPulseCompleted = 1;
                                selectedEvent = 21;
                                selectEventBtnGO[selectedEvent].GetComponent<BlindScaleProfile>().Pulse();
                                amazonLS.currentCourseLevel = 11;
                                PlayerProfiles.SetPlayerCurrentRaceCourse(amazonLS.currentPlayerProfile, amazonLS.currentCourseLevel);
                                TurnOffUICanvas();
                            }
                        } else if (hit.transform.name == "Item 12") {
                            if (levelLock[11].activeSelf == false) {
                                print("=>Clicked on Button 12");
                                checkButtonPulseCompleted = 1;
                                selectedEvent = 22;
                                selectEventBtnGO[selectedEvent].GetComponent<BlindScaleProfile>().Pulse();
                                amazonLS.currentCourseLevel = 12;
                                PlayerProfiles.SetPlayerCurrentRaceCourse(amazonLS.currentPlayerProfile, amazonLS.currentCourseLevel);
                                TurnOffUICanvas();
                            }
                        } else if (hit.transform.name == "Item 13") {
                            if (levelLock[12].activeSelf == false) {
                                print("=>Clicked on Button 13");
                                checkButtonPulseCompleted = 1;
                                selectedEvent = 23;
                                selectEventBtnGO[selectedEvent].GetComponent<BlindScaleProfile>().Pulse();
                                amazonLS.currentCourseLevel = 13;
                                PlayerProfiles.SetPlayerCurrentRaceCourse(amazonLS.currentPlayerProfile, amazonLS.currentCourseLevel);
                                TurnOffUICanvas();
                            }
                        } else if (hit.transform.name == "Item 14") {
                            if (levelLock[13].activeSelf == false) {
                                print("=>Clicked on Button 14");
                                checkButtonPulseCompleted = 1;
                                selectedEvent = 24;
                                selectEventBtnGO[selectedEvent].GetComponent<BlindScaleProfile>().Pulse();
                                amazonLS.currentCourseLevel = 14;
                                PlayerProfiles.SetPlayerCurrentRaceCourse(amazonLS.currentPlayerProfile, amazonLS.currentCourseLevel);
                                TurnOffUICanvas();
                            }
                        } else if (hit.transform.name == "Item 15") {
                            if (levelLock[14].activeSelf == false) {
                                print("=>Clicked on Button 15");
                                checkButtonPulseCompleted = 1;
                                selectedEvent = 25;
                                selectEventBtnGO[selectedEvent].GetComponent<BlindScaleProfile>().Pulse();
                                amazonLS.currentCourseLevel = 15;
                                PlayerProfiles.SetPlayerCurrentRaceCourse(amazonLS.currentPlayerProfile, amazonLS.currentCourseLevel);
                                TurnOffUICanvas();
                            }
                        } else if (hit.transform.name == "Item 16") {
                            if (levelLock[15].activeSelf == false) {
                                print("=>Clicked on Button 16");
                                checkButtonPulseCompleted = 1;
                                selectedEvent = 26;
                                selectEventBtnGO[selectedEvent].GetComponent<BlindScaleProfile>().Pulse();
                                amazonLS.currentCourseLevel = 16;
                                PlayerProfiles.SetPlayerCurrentRaceCourse(amazonLS.currentPlayerProfile, amazonLS.currentCourseLevel);
                                TurnOffUICanvas();
                            }
                        } else if (hit.transform.name == "Item 17") {
                            // Items 17 to 21 use lock entries 16 to 20 and slots 27 to 31, so both
                            // arrays must be that long wherever these items can be hit.
                            if (levelLock[16].activeSelf == false) {
                                print("=>Clicked on Button 17");
                                checkButtonPulseCompleted = 1;
                                selectedEvent = 27;
                                selectEventBtnGO[selectedEvent].GetComponent<BlindScaleProfile>().Pulse();
                                amazonLS.currentCourseLevel = 17;
                                PlayerProfiles.SetPlayerCurrentRaceCourse(amazonLS.currentPlayerProfile, amazonLS.currentCourseLevel);
                                TurnOffUICanvas();
                            }
                        } else if (hit.transform.name == "Item 18") {
                            if (levelLock[17].activeSelf == false) {
                                print("=>Clicked on Button 18");
                                checkButtonPulseCompleted = 1;
                                selectedEvent = 28;
                                selectEventBtnGO[selectedEvent].GetComponent<BlindScaleProfile>().Pulse();
                                amazonLS.currentCourseLevel = 18;
                                PlayerProfiles.SetPlayerCurrentRaceCourse(amazonLS.currentPlayerProfile, amazonLS.currentCourseLevel);
                                TurnOffUICanvas();
                            }
                        } else if (hit.transform.name == "Item 19") {
                            if (levelLock[18].activeSelf == false) {
                                print("=>Clicked on Button 19");
                                checkButtonPulseCompleted = 1;
                                selectedEvent = 29;
                                selectEventBtnGO[selectedEvent].GetComponent<BlindScaleProfile>().Pulse();
                                amazonLS.currentCourseLevel = 19;
                                PlayerProfiles.SetPlayerCurrentRaceCourse(amazonLS.currentPlayerProfile, amazonLS.currentCourseLevel);
                                TurnOffUICanvas();
                            }
                        } else if (hit.transform.name == "Item 20") {
                            if (levelLock[19].activeSelf == false) {
                                print("=>Clicked on Button 20");
                                checkButtonPulseCompleted = 1;
                                selectedEvent = 30;
                                selectEventBtnGO[selectedEvent].GetComponent<BlindScaleProfile>().Pulse();
                                amazonLS.currentCourseLevel = 20;
                                PlayerProfiles.SetPlayerCurrentRaceCourse(amazonLS.currentPlayerProfile, amazonLS.currentCourseLevel);
                                TurnOffUICanvas();
                            }
                        } else if (hit.transform.name == "Item 21") {
                            if (levelLock[20].activeSelf == false) {
                                print("=>Clicked on Button 21");
                                checkButtonPulseCompleted = 1;
                                selectedEvent = 31;
                                selectEventBtnGO[selectedEvent].GetComponent<BlindScaleProfile>().Pulse();
                                amazonLS.currentCourseLevel = 21;
                                PlayerProfiles.SetPlayerCurrentRaceCourse(amazonLS.currentPlayerProfile, amazonLS.currentCourseLevel);
                                TurnOffUICanvas();
                            }
                        }
                    }
                }
            }
        }


        //L O A D   S C R E E N   F A D E   O U T
        if (loadingScreenIsFading == true) {
            // Nothing in this class sets loadingScreenIsFading back to false. After a choice, the
            // canvas stays off and taps stay ignored for the rest of the scene.
            elapsedCanvasOffTime += Time.deltaTime;
            if( elapsedCanvasOffTime > CANVAS_OFF_TIME_DELAY ) {
                uiCanvas.enabled = false;
            }
        }

        // Unity reports the Android back button as Escape, so this also handles that button.
        if (Input.GetKeyDown(KeyCode.Escape)) {
            OnAndroidBackButtonPressed();
        }
    }

    /// <summary>
    /// Back from the course list goes to mode select (event 4); back from mode select goes to world
    /// select (event 3).
    /// </summary>
    void OnAndroidBackButtonPressed() {
        if(containsLevelListings == true ) {
            OnBackButtonClicked();
        }else {
            OnModeSelectBackButtonClicked();
        }
    }

    /// <summary>
    /// Writes PlayerPrefs to storage when the app is paused, so stored values survive if the app is
    /// closed while in the background.
    /// </summary>
    void OnApplicationPause(bool pauseStatus) {
        if (pauseStatus) {
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// Only starts the timer; Update disables the canvas 0.2 seconds later.
    /// </summary>
    void TurnOffUICanvas() {
        loadingScreenIsFading = true;
    }

    /// <summary>
    /// Queues event 0 and disables the button, so a second click cannot queue it again while the
    /// pulse runs. The mode is stored as MODE_EVENT straight away.
    /// </summary>
    public void OnTimeTrialsClicked() {
        checkButtonPulseCompleted = 1;
        selectedEvent = 0;
        selectEventBtnGO[0].GetComponent<BlindScaleProfile>().Pulse();
        selectEventBtnGO[0].GetComponent<Button>().enabled = false;
        TurnOffUICanvas();
        PlayerProfiles.SetMode(PlayerProfiles.MODE_EVENT);
    }

    /// <summary>
    /// Reads how far the seven story parts have been completed for the current world. If part 1 is
    /// 0 (not started) or part 7 equals NUM_LEVELS (16, finished), a fresh run starts. Any other
    /// state opens the continue/restart popup. Parts 2 to 6 are only logged.
    /// </summary>
    public void OnStoryClicked() {
        if( isZombieWorld ) {
            int levelCompletedPart1 = PlayerProfiles.GetCompletedStoryZombieLevel(1);
            int levelCompletedPart2 = PlayerProfiles.GetCompletedStoryZombieLevel(2);
            int levelCompletedPart3 = PlayerProfiles.GetCompletedStoryZombieLevel(3);
            int levelCompletedPart4 = PlayerProfiles.GetCompletedStoryZombieLevel(4);
            int levelCompletedPart5 = PlayerProfiles.GetCompletedStoryZombieLevel(5);
            int levelCompletedPart6 = PlayerProfiles.GetCompletedStoryZombieLevel(6);
            int levelCompletedPart7 = PlayerProfiles.GetCompletedStoryZombieLevel(7);
            print("levelCompletedPart1 = " + levelCompletedPart1);
            print("levelCompletedPart2 = " + levelCompletedPart2);
            print("levelCompletedPart3 = " + levelCompletedPart3);
            print("levelCompletedPart4 = " + levelCompletedPart4);
            print("levelCompletedPart5 = " + levelCompletedPart5);
            print("levelCompletedPart6 = " + levelCompletedPart6);
            print("levelCompletedPart7 = " + levelCompletedPart7);

            // For a fresh run, the last completed course is reset to 0 and the current course set
            // to 1, so Update plays the intro cutscene. Story mode is then set, zombie story
            // progress cleared, and the canvas hide started.
            if (levelCompletedPart1 == 0 || levelCompletedPart7 == NUM_LEVELS) {
                int currentPlayerProfile = PlayerProfiles.GetCurrentPlayer();
                PlayerProfiles.SetPlayerLastCompletedRaceCourse(currentPlayerProfile, 0);

                checkButtonPulseCompleted = 1;
                selectedEvent = 50;
                selectEventBtnGO[1].GetComponent<BlindScaleProfile>().Pulse();
                selectEventBtnGO[1].GetComponent<Button>().enabled = false;
                amazonLS.currentCourseLevel = 1;
                PlayerProfiles.SetPlayerCurrentRaceCourse(amazonLS.currentPlayerProfile, amazonLS.currentCourseLevel);
                PlayerProfiles.SetMode(PlayerProfiles.MODE_STORY);
                PlayerProfiles.ClearStoryZombieLevels();
                TurnOffUICanvas();
            } else {
                DisplayCenterPopup();
            }
        } else {
            int levelCompletedPart1 = PlayerProfiles.GetCompletedStoryLevel(1);
            int levelCompletedPart2 = PlayerProfiles.GetCompletedStoryLevel(2);
            int levelCompletedPart3 = PlayerProfiles.GetCompletedStoryLevel(3);
            int levelCompletedPart4 = PlayerProfiles.GetCompletedStoryLevel(4);
            int levelCompletedPart5 = PlayerProfiles.GetCompletedStoryLevel(5);
            int levelCompletedPart6 = PlayerProfiles.GetCompletedStoryLevel(6);
            int levelCompletedPart7 = PlayerProfiles.GetCompletedStoryLevel(7);
            print("levelCompletedPart1 = " + levelCompletedPart1);
            print("levelCompletedPart2 = " + levelCompletedPart2);
            print("levelCompletedPart3 = " + levelCompletedPart3);
            print("levelCompletedPart4 = " + levelCompletedPart4);
            print("levelCompletedPart5 = " + levelCompletedPart5);
            print("levelCompletedPart6 = " + levelCompletedPart6);
            print("levelCompletedPart7 = " + levelCompletedPart7);

            // Same fresh-run steps as the zombie branch, but clearing the Amazon story progress
            // instead.
            if (levelCompletedPart1 == 0 || levelCompletedPart7 == NUM_LEVELS) { 
                int currentPlayerProfile = PlayerProfiles.GetCurrentPlayer();
                PlayerProfiles.SetPlayerLastCompletedRaceCourse(currentPlayerProfile, 0);

                checkButtonPulseCompleted = 1;
                selectedEvent = 50;
                selectEventBtnGO[1].GetComponent<BlindScaleProfile>().Pulse();
                selectEventBtnGO[1].GetComponent<Button>().enabled = false;
                amazonLS.currentCourseLevel = 1;
                PlayerProfiles.SetPlayerCurrentRaceCourse(amazonLS.currentPlayerProfile, amazonLS.currentCourseLevel);
                PlayerProfiles.SetMode(PlayerProfiles.MODE_STORY);
                PlayerProfiles.ClearStoryLevels();
                TurnOffUICanvas();
            } else {
                DisplayCenterPopup();
            }
        }
    }

    /// <summary>
    /// Unlike the other handlers, this does not wait for the pulse; SelectProfile is called in the
    /// same frame.
    /// </summary>
    public void OnProfileClicked() {
        _profileButton.transform.GetComponent<BlindScaleProfile>().Pulse();
        amazonLS.SelectProfile();
    }

    /// <summary>
    /// Pulses button slot 4 and queues event 4, which is mode select.
    /// </summary>
    public void OnBackButtonClicked() {
        // The button is disabled so the event cannot be queued twice; Update makes the scene call
        // once the pulse ends.
        checkButtonPulseCompleted = 1;
        selectedEvent = 4; //go to the mode select
        selectEventBtnGO[4].GetComponent<BlindScaleProfile>().Pulse();
        selectEventBtnGO[4].GetComponent<Button>().enabled = false;
        TurnOffUICanvas();
    }

    /// <summary>
    /// Pulses button slot 3 and queues event 3, which is world select.
    /// </summary>
    public void OnModeSelectBackButtonClicked() {
        // Disabling the button stops a repeat click while Update waits for the pulse.
        checkButtonPulseCompleted = 1;
        selectedEvent = 3;
        selectEventBtnGO[3].GetComponent<BlindScaleProfile>().Pulse();
        selectEventBtnGO[3].GetComponent<Button>().enabled = false;
        TurnOffUICanvas();
    }

    /// <summary>
    /// Popup for an unfinished story: body text from modeSelectText[0], with both the continue and
    /// restart buttons visible. The Show trigger plays the panel animation. Nothing is queued until
    /// one of the two buttons is clicked.
    /// </summary>
    public void DisplayCenterPopup() {
        selectEventBtnGO[1].GetComponent<BlindScaleProfile>().Pulse();

        _popupBodyText.text = languageText.modeSelectText[0];
        _continueButton.gameObject.SetActive(true);
        _restartButton.gameObject.SetActive(true);

        _continueText.text = languageText.gameButtonMsgText[LanguageText.CONTINUE];
        _restartText.text = languageText.gameButtonMsgText[LanguageText.RESTART];

        _centerPanelAnim.SetTrigger("Show");
    }

    /// <summary>
    /// Message-only popup: modeSelectText[1] with both action buttons hidden. TestForMat sets this
    /// as the story button's listener when neither mat input nor debug is on.
    /// </summary>
    public void DontAllowStoryMode() {
        selectEventBtnGO[1].GetComponent<BlindScaleProfile>().Pulse();

        _popupBodyText.text = languageText.modeSelectText[1];
        _continueButton.gameObject.SetActive(false);
        _restartButton.gameObject.SetActive(false);

        _centerPanelAnim.SetTrigger("Show");
    }

    /// <summary>
    /// Queues the story start (event 50) without changing currentCourseLevel. Update therefore
    /// plays the intro only if the stored level is 1, and otherwise loads the story level scene.
    /// Update waits on the hasPulsed flag of selectEventBtnGO[1], the story button pulsed when the
    /// popup opened, not on this button's UguiActions pulse.
    /// </summary>
    public void OnContinueButtonClicked() {
        checkButtonPulseCompleted = 1;
        selectedEvent = 50;
        _continueButton.GetComponent<UguiActions>().Pulse(0.0f);
        _continueButton.enabled = false;
        PlayerProfiles.SetMode(PlayerProfiles.MODE_STORY);
        CloseCenterPopup();
        TurnOffUICanvas();
    }

    /// <summary>
    /// Same reset as a fresh run in OnStoryClicked: last completed course set to 0 and current
    /// course to 1, so the intro plays. Story mode is set and story progress cleared for the
    /// current world only.
    /// </summary>
    public void OnRestartButtonClicked() {
        int currentPlayerProfile = PlayerProfiles.GetCurrentPlayer();
        PlayerProfiles.SetPlayerLastCompletedRaceCourse(currentPlayerProfile, 0);

        checkButtonPulseCompleted = 1;
        selectedEvent = 50;
        _restartButton.GetComponent<UguiActions>().Pulse(0.0f);
        _restartButton.enabled = false;
        amazonLS.currentCourseLevel = 1;
        PlayerProfiles.SetPlayerCurrentRaceCourse(amazonLS.currentPlayerProfile, amazonLS.currentCourseLevel);
        PlayerProfiles.SetMode(PlayerProfiles.MODE_STORY);
        if (isZombieWorld) {
            PlayerProfiles.ClearStoryZombieLevels();
        } else {
            PlayerProfiles.ClearStoryLevels();
        }
        CloseCenterPopup();
        TurnOffUICanvas();
    }

    /// <summary>
    /// Plays the panel's Hide animation. Button visibility set by DisplayCenterPopup or
    /// DontAllowStoryMode is left unchanged.
    /// </summary>
    public void CloseCenterPopup() {
        _centerPanelAnim.SetTrigger("Hide");
    }
}
