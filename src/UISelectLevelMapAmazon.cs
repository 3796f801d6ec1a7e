/*
 * Drives a touch or mouse level-select map for a seven-part story: Start reads each part's
 * completed level from PlayerProfiles, paints the 16 level buttons as locked, completed or open,
 * and centres the map on the latest completed level. Each frame Update blinks the open buttons,
 * drags the map with inertia inside column and row bounds, pinch-zooms the map camera, and turns a
 * short tap on an open button into a pulse. Actions are deferred: a tap or button click sets
 * selectedEvent and checkButtonPulseCompleted, and Update acts only once that button's
 * BlindScaleProfile reports hasPulsed. A level event shows the talking character and its story
 * text, and Next or Back then hands control to amazonLS.
 */
using UnityEngine;

public class UISelectLevelMapAmazon : MonoBehaviour {

	/// <summary>
	/// Receives the chosen level in currentCourseLevel and is called through SelectWorld or
	/// SelectLevel once the Back or Next pulse finishes.
	/// </summary>
	public AmazonLevelSelectMapAmazon amazonLS;

	public SFXManager sFX;

	/// <summary>
	/// Used only to log which object a tap ray hits; taps on level buttons are tested through
	/// uiCamMap.
	/// </summary>
	public Camera uiCam; 
	/// <summary>
	/// Orthographic map camera: pinch zoom changes its orthographicSize and level-button taps are
	/// raycast through it.
	/// </summary>
	public Camera uiCamMap;
	/// <summary>
	/// Size change per pixel of pinch; a 100-pixel pinch changes orthographicSize by 0.5.
	/// </summary>
	public float perspectiveZoomSpeed = 0.005f;        
	/// <summary>
	/// Chooses the zombie progress records, animation clip names and story text array instead of
	/// the standard ones.
	/// </summary>
	public bool isZombieWorld;

	public float tweenTime;
	public float tweenTimeMoveInPlace;

	/// <summary>
	/// Screen width relative to 1024 pixels, so a drag moves the map by the same share of the
	/// screen at any resolution.
	/// </summary>
	private float scalingX;

	public Canvas uiCanvas;

	public SpeechBubbleBehaviour speechBubble;

	/// <summary>
	/// 0 while the character idles with no level chosen, 1 while it presents a chosen level;
	/// OnNextButtonClicked acts only at 1.
	/// </summary>
	public int shamanDisplayStatus;

	public GameObject shamanGO;
	public GameObject nextBtnGO;

	public LanguageText story;

	//LVL BTNS
	private float MAP_SWIPE_SPEED_MODIFIER = 0.01f;
	/// <summary>
	/// Indices 0 to 15 are level buttons 1 to 16, index 16 is Back and index 17 is Next, so the
	/// array needs at least 18 entries.
	/// </summary>
	public GameObject[] selectEventBtnGO;
	public Material levelCompletedGO;
	public Material levelOkGO;
	public Material levelOkFlashGO;
	public Material levelLockedGO;
	public GameObject levelSelectParentGO;
	/// <summary>
	/// The map's x is held between the x of column 0, the upper bound, and column 8, the lower
	/// bound.
	/// </summary>
	public GameObject[] selectEventColumnGO;
	/// <summary>
	/// The map's y is held between the y of row 0, the lower bound, and row 4, the upper bound.
	/// </summary>
	public GameObject[] selectEventRowGO;

	//POP UI STATUS
	public int uiStatusOn = 0;
	public int uiStatusOnTarget = 0;
	/// <summary>
	/// While this equals UI_BRING_OFF_SELECT_EVENT_IN_PROGRESS the Back button is ignored; nothing
	/// shown here assigns it.
	/// </summary>
	public int uiStatusOff = 0;
	public int uiStatusOffTarget = 0;

	/// <summary>
	/// One-based event waiting for its pulse to finish: 1 to 16 are levels, 17 is Back, 18 is Next.
	/// </summary>
	private int selectedEvent = 0;

	public const int UI_BRING_OFF_SELECT_EVENT_IN_PROGRESS = 46;

	/// <summary>
	/// Swipe state: 0 idle, 1 finger down and dragging, 2 released and coasting.
	/// </summary>
	private int omdSwipeStatus;
	/// <summary>
	/// Pointer x from the previous frame, so each frame adds only the movement since then.
	/// </summary>
	private float startSwipeX;
	private float swipeDistX;
	/// <summary>
	/// Sum of per-frame drag plus coasting, added to startPosX to place the map.
	/// </summary>
	private float swipeOffsetX;
	/// <summary>
	/// Total movement since the press, reset on each press and read on release to tell a tap from a
	/// drag.
	/// </summary>
	private float swipeCurrentX;
	private float startPosX;
	private float startSwipeY;
	private float swipeDistY;
	private float swipeOffsetY;
	private float swipeCurrentY;
	private float startPosY;

	public GUIStyle labelStyle;
	public GUIStyle labelStyleShadow;

	/// <summary>
	/// 1 while Update waits for selectEventBtnGO[selectedEvent-1] to report hasPulsed.
	/// </summary>
	private int checkButtonPulseCompleted = 0;

	/// <summary>
	/// One-based level whose entries in LevelButtonPosX and LevelButtonPosY centre the map.
	/// </summary>
	private int currentLevel;

	/// <summary>
	/// X comes from LevelButtonPosX and y from LevelButtonPosY, both indexed by currentLevel - 1.
	/// </summary>
	public GameObject[] LevelButtonPosX;
	public GameObject[] LevelButtonPosY;

	private bool isGuiBtnPress;

	/// <summary>
	/// Size range for uiCamMap; AdjustMapGameObjectLimits divides by maxZoom - minZoom, so the two
	/// must differ.
	/// </summary>
	public float minZoom;
	public float maxZoom;

	/// <summary>
	/// For each edge, the Act marker is placed between its Min and Max markers by the zoom
	/// fraction.
	/// </summary>
	public GameObject leftMostActGO;
	public GameObject leftMostMinGO;
	public GameObject leftMostMaxGO;
	public GameObject rightMostActGO;
	public GameObject rightMostMinGO;
	public GameObject rightMostMaxGO;
	public GameObject topMostActGO;
	public GameObject topMostMinGO;
	public GameObject topMostMaxGO;
	public GameObject botMostActGO;
	public GameObject botMostMinGO;
	public GameObject botMostMaxGO;

	/// <summary>
	/// Button number, one-based, of the latest completed level in each part; 0 means none, and a
	/// part counts only if every earlier part is nonzero.
	/// </summary>
	public int levelCompletedPart1;
	public int levelCompletedPart2;
	public int levelCompletedPart3;
	public int levelCompletedPart4;
	public int levelCompletedPart5;
	public int levelCompletedPart6;
	public int levelCompletedPart7;

	/// <summary>
	/// One-based numbers of the buttons that are open and blinking, or -1 for none; only these
	/// accept a tap.
	/// </summary>
	public int flashingBtn1;
	public int flashingBtn2;

	/// <summary>
	/// Time spent in the current blink phase: 0.6 s on the normal open material, 0.15 s on the
	/// flash material.
	/// </summary>
	public float elapsedFlashTime;
	public int flashStatus;

	// Use this for initialization
	void Start () {	

		// A 2048-pixel-wide screen gives 2, doubling swipe travel per pixel relative to 1024.
		scalingX = Screen.width / 1024.0f;

		startPosX = levelSelectParentGO.transform.position.x;
		startPosY = levelSelectParentGO.transform.position.y;

		// Starts halfway between the zoom limits, so the adjZoom fraction computed next is 0.5.
		uiCamMap.orthographicSize = minZoom + ((maxZoom - minZoom) * 0.5f);

		AdjustMapGameObjectLimits();

		// Everything starts locked; the progress chain below repaints only completed and next-open
		// buttons.
		for(int x=0; x<16; x++){
			selectEventBtnGO[x].GetComponent<Renderer>().material = levelLockedGO;
		}
		if(isZombieWorld){
			levelCompletedPart1 = PlayerProfiles.GetCompletedStoryZombieLevel(1);
			levelCompletedPart2 = PlayerProfiles.GetCompletedStoryZombieLevel(2);
			levelCompletedPart3 = PlayerProfiles.GetCompletedStoryZombieLevel(3);
			levelCompletedPart4 = PlayerProfiles.GetCompletedStoryZombieLevel(4);
			levelCompletedPart5 = PlayerProfiles.GetCompletedStoryZombieLevel(5);
			levelCompletedPart6 = PlayerProfiles.GetCompletedStoryZombieLevel(6);
			levelCompletedPart7 = PlayerProfiles.GetCompletedStoryZombieLevel(7);
		}else{
			levelCompletedPart1 = PlayerProfiles.GetCompletedStoryLevel(1);
			levelCompletedPart2 = PlayerProfiles.GetCompletedStoryLevel(2);
			levelCompletedPart3 = PlayerProfiles.GetCompletedStoryLevel(3);
			levelCompletedPart4 = PlayerProfiles.GetCompletedStoryLevel(4);
			levelCompletedPart5 = PlayerProfiles.GetCompletedStoryLevel(5);
			levelCompletedPart6 = PlayerProfiles.GetCompletedStoryLevel(6);
			levelCompletedPart7 = PlayerProfiles.GetCompletedStoryLevel(7);
		}

		// Starts with the idle character and no speech bubble or Next button.
		SetUpShaman(0, 0);

		print ("levelCompletedPart1 = " + levelCompletedPart1);
		print ("levelCompletedPart2 = " + levelCompletedPart2);
		print ("levelCompletedPart3 = " + levelCompletedPart3);
		print ("levelCompletedPart4 = " + levelCompletedPart4);
		print ("levelCompletedPart5 = " + levelCompletedPart5);
		print ("levelCompletedPart6 = " + levelCompletedPart6);
		print ("levelCompletedPart7 = " + levelCompletedPart7);

		// -1 leaves the blink loop in Update touching no button unless a branch below opens one.
		flashingBtn1 = -1;
		flashingBtn2 = -1;

		// The deepest nonzero part in this chain sets currentLevel and the open buttons. For
		// example part1 = 1, part2 = 3 and part3 = 0 mark buttons 1 and 3 completed, open and
		// blink buttons 5 and 6, and set currentLevel to 3.
		if(levelCompletedPart1 != 0){
			
			// Part values are one-based button numbers, so value 1 paints element 0.
			selectEventBtnGO[levelCompletedPart1-1].GetComponent<Renderer>().material = levelCompletedGO;
			if(levelCompletedPart2 != 0){
				selectEventBtnGO[levelCompletedPart2-1].GetComponent<Renderer>().material = levelCompletedGO;
				if(levelCompletedPart3 != 0){
					selectEventBtnGO[levelCompletedPart3-1].GetComponent<Renderer>().material = levelCompletedGO;
					if(levelCompletedPart4 != 0){
						selectEventBtnGO[levelCompletedPart4-1].GetComponent<Renderer>().material = levelCompletedGO;
						if(levelCompletedPart5 != 0){
							selectEventBtnGO[levelCompletedPart5-1].GetComponent<Renderer>().material = levelCompletedGO;
							if(levelCompletedPart6 != 0){
								selectEventBtnGO[levelCompletedPart6-1].GetComponent<Renderer>().material = levelCompletedGO;
								if(levelCompletedPart7 != 0){
									selectEventBtnGO[levelCompletedPart7-1].GetComponent<Renderer>().material = levelCompletedGO;
			
									// With all seven parts done, button 16 still opens when part 6
									// ended on 14 or 15.
									if(levelCompletedPart6 == 14 || levelCompletedPart6 == 15){
										selectEventBtnGO[15].GetComponent<Renderer>().material = levelOkGO;
										flashingBtn1 = 16;
									}

									// currentLevel is the value from part 7, whatever branch above
									// ran.
									currentLevel = levelCompletedPart7;
								}else{

									// After 14 or 15 the only next level is 16; any other part 6
									// value opens nothing.
									if(levelCompletedPart6 == 14){
										selectEventBtnGO[15].GetComponent<Renderer>().material = levelOkGO;
										flashingBtn1 = 16;
									}else if(levelCompletedPart6 == 15){
										selectEventBtnGO[15].GetComponent<Renderer>().material = levelOkGO;
										flashingBtn1 = 16;
									}

									currentLevel = levelCompletedPart6;
								}
							}else{

								// Level 11 opens 14, level 12 opens 14 and 15, level 13 opens 15.
								if(levelCompletedPart5 == 11){
									selectEventBtnGO[13].GetComponent<Renderer>().material = levelOkGO;
									flashingBtn1 = 14;
								}else if(levelCompletedPart5 == 12){
									selectEventBtnGO[13].GetComponent<Renderer>().material = levelOkGO;
									selectEventBtnGO[14].GetComponent<Renderer>().material = levelOkGO;
									flashingBtn1 = 14;
									flashingBtn2 = 15;
								}else if(levelCompletedPart5 == 13){
									selectEventBtnGO[14].GetComponent<Renderer>().material = levelOkGO;
									flashingBtn1 = 15;
								}

								currentLevel = levelCompletedPart5;
							}
						}else{

							// Level 7 opens 11, 8 opens 11 and 12, 9 opens 12 and 13, 10 opens 13.
							if(levelCompletedPart4 == 7){
								selectEventBtnGO[10].GetComponent<Renderer>().material = levelOkGO;
								flashingBtn1 = 11;
							}else if(levelCompletedPart4 == 8){
								selectEventBtnGO[10].GetComponent<Renderer>().material = levelOkGO;
								selectEventBtnGO[11].GetComponent<Renderer>().material = levelOkGO;
								flashingBtn1 = 11;
								flashingBtn2 = 12;
							}else if(levelCompletedPart4 == 9){
								selectEventBtnGO[11].GetComponent<Renderer>().material = levelOkGO;
								selectEventBtnGO[12].GetComponent<Renderer>().material = levelOkGO;
								flashingBtn1 = 12;
								flashingBtn2 = 13;
							}else if(levelCompletedPart4 == 10){
								selectEventBtnGO[12].GetComponent<Renderer>().material = levelOkGO;
								flashingBtn1 = 13;
							}
							
							currentLevel = levelCompletedPart4;
						}
					}else{

						// Level 4 opens 7 and 8, 5 opens 8 and 9, 6 opens 9 and 10; each flashing
						// number is the element index plus one.
						if(levelCompletedPart3 == 4){
							selectEventBtnGO[6].GetComponent<Renderer>().material = levelOkGO;
							selectEventBtnGO[7].GetComponent<Renderer>().material = levelOkGO;
							flashingBtn1 = 7;
							flashingBtn2 = 8;
						}else if(levelCompletedPart3 == 5){
							selectEventBtnGO[7].GetComponent<Renderer>().material = levelOkGO;
							selectEventBtnGO[8].GetComponent<Renderer>().material = levelOkGO;
							flashingBtn1 = 8;
							flashingBtn2 = 9;
						}else if(levelCompletedPart3 == 6){
							selectEventBtnGO[8].GetComponent<Renderer>().material = levelOkGO;
							selectEventBtnGO[9].GetComponent<Renderer>().material = levelOkGO;
							flashingBtn1 = 9;
							flashingBtn2 = 10;
						}

						currentLevel = levelCompletedPart3;
					}
				}else{

					// Level 2 opens 4 and 5; level 3 opens 5 and 6.
					if(levelCompletedPart2 == 2){
						selectEventBtnGO[3].GetComponent<Renderer>().material = levelOkGO;
						selectEventBtnGO[4].GetComponent<Renderer>().material = levelOkGO;
						flashingBtn1 = 4;
						flashingBtn2 = 5;
					}else if(levelCompletedPart2 == 3){
						selectEventBtnGO[4].GetComponent<Renderer>().material = levelOkGO;
						selectEventBtnGO[5].GetComponent<Renderer>().material = levelOkGO;
						flashingBtn1 = 5;
						flashingBtn2 = 6;
					}
					
					currentLevel = levelCompletedPart2;
				}
			}else{
				// Only part 1 is done: buttons 2 and 3 open whatever its value is.
				currentLevel = levelCompletedPart1;
				selectEventBtnGO[1].GetComponent<Renderer>().material = levelOkGO;
				selectEventBtnGO[2].GetComponent<Renderer>().material = levelOkGO;
				flashingBtn1 = 2;
				flashingBtn2 = 3;
			}
		}else{
			// No progress: the map centres on level 1's position and no button is opened.
			currentLevel = 1;
		}

		// Snaps without tweening; currentLevel must be at least 1 for the index to be valid.
		levelSelectParentGO.transform.position = new Vector3(LevelButtonPosX[currentLevel-1].transform.position.x, LevelButtonPosY[currentLevel-1].transform.position.y, levelSelectParentGO.transform.position.z);
	}

	/// <summary>
	/// Tweens the map parent over 0.4 s to the same target Start snaps to, keeping its z.
	/// </summary>
	private void Move(){
		LeanTween.move(levelSelectParentGO, new Vector3(LevelButtonPosX[currentLevel-1].transform.position.x, LevelButtonPosY[currentLevel-1].transform.position.y, levelSelectParentGO.transform.position.z), 0.4f);
	}

	/// <summary>
	/// Status 0 resets to the idle character; status 1 presents one-based level, stores it as the
	/// current course in amazonLS and in PlayerProfiles, and shows its story text.
	/// </summary>
	void SetUpShaman(int status, int level){
		shamanDisplayStatus = status;
		// Hides the Next button here, so Next can only be used after a level has been chosen.
		if(status == 0){

			nextBtnGO.SetActive(false);
			speechBubble.gameObject.SetActive(false);

			if(isZombieWorld == false){
				shamanGO.GetComponent<Animation>()["Shaman Idle"].wrapMode = WrapMode.Loop;
				shamanGO.GetComponent<Animation>().Play("Shaman Idle");
			}else{
				shamanGO.GetComponent<Animation>()["Standing Idle Boy"].wrapMode = WrapMode.Loop;
				shamanGO.GetComponent<Animation>().Play("Standing Idle Boy");
			}

		}else if(status == 1){

			// Reactivates the character, which Update deactivates when leaving for the world or a
			// level.
			shamanGO.SetActive(true);

			nextBtnGO.SetActive(true);
			speechBubble.gameObject.SetActive(true);

			// Stored before saving so PlayerProfiles and the duplicate-tap check in Update both
			// see this level.
			amazonLS.currentCourseLevel = level;

			print ("=>amazonLS.currentPlayerProfile = " + amazonLS.currentPlayerProfile);
			print ("=>amazonLS.currentCourseLevel = " + amazonLS.currentCourseLevel);
			// Saves the chosen course for the current profile at once, before Next is pressed.
			PlayerProfiles.SetPlayerCurrentRaceCourse(amazonLS.currentPlayerProfile, amazonLS.currentCourseLevel);

			if(isZombieWorld == false){
				shamanGO.GetComponent<Animation>()["Shaman Gesture"].wrapMode = WrapMode.Loop;
				shamanGO.GetComponent<Animation>().Play("Shaman Gesture");
				// level - 1 because levels are one-based while the story array is zero-based.
				speechBubble.Initialize(story.levelStoryIntroAmazon[level-1]);
			}else{
				shamanGO.GetComponent<Animation>()["Talk 2 Loop, long"].wrapMode = WrapMode.Loop;
				shamanGO.GetComponent<Animation>().Play("Talk 2 Loop, long");
				speechBubble.Initialize(story.levelStoryIntroZombie[level-1]);
			}
			
		}
	}

	/// <summary>
	/// Places each edge's Act marker on the line from its Min marker to its Max marker according to
	/// the current zoom.
	/// </summary>
	private void AdjustMapGameObjectLimits(){
		
		// Maps orthographicSize to a fraction, 0 at minZoom and 1 at maxZoom; Start's midpoint
		// size gives 0.5.
		float adjZoom = (uiCamMap.orthographicSize - minZoom) / (maxZoom - minZoom);
		
		//LEFTMOST AND RIGHTMOST UPDATE
		float leftMostNewX =  leftMostMinGO.transform.position.x - ((leftMostMinGO.transform.position.x - leftMostMaxGO.transform.position.x) * adjZoom);
		
		// Only x changes for left and right. With Min at x -10, Max at x -6 and fraction 0.5, -10
		// - (-4 * 0.5) gives -8.
		leftMostActGO.transform.position = new Vector3(leftMostNewX, leftMostActGO.transform.position.y, leftMostActGO.transform.position.z);
		
		float rightMostNewX =  rightMostMinGO.transform.position.x - ((rightMostMinGO.transform.position.x - rightMostMaxGO.transform.position.x) * adjZoom);
		
		rightMostActGO.transform.position = new Vector3(rightMostNewX, rightMostActGO.transform.position.y, rightMostActGO.transform.position.z);
		
		float topMostNewY =  topMostMinGO.transform.position.y - ((topMostMinGO.transform.position.y - topMostMaxGO.transform.position.y) * adjZoom);
		
		topMostActGO.transform.position = new Vector3(topMostActGO.transform.position.x, topMostNewY, topMostActGO.transform.position.z);
		
		float botMostNewY =  botMostMinGO.transform.position.y - ((botMostMinGO.transform.position.y - botMostMaxGO.transform.position.y) * adjZoom);
		
		botMostActGO.transform.position = new Vector3(botMostActGO.transform.position.x, botMostNewY, botMostActGO.transform.position.z);
	}
	
	/// <summary>
	/// Queues the Back event; Update calls amazonLS.SelectWorld after element 16 finishes its
	/// pulse.
	/// </summary>
	public void OnBackButtonClicked(){
		
		// While a bring-off is in progress the click is dropped, so no second pulse can be queued.
		if(uiStatusOff != UI_BRING_OFF_SELECT_EVENT_IN_PROGRESS){
			checkButtonPulseCompleted = 1;
			selectedEvent = 17;
			selectEventBtnGO[16].GetComponent<BlindScaleProfile>().Pulse();
		}
	}

	/// <summary>
	/// Queues the Next event for element 17; ignored until a level has been presented.
	/// </summary>
	public void OnNextButtonClicked(){	

		print ("NEXT BUTTON: shamanDisplayStatus = " + shamanDisplayStatus);
		
		// Requires status 1 because SetUpShaman has then stored the chosen level in amazonLS.
		if(shamanDisplayStatus == 1){
			checkButtonPulseCompleted = 1;
			selectedEvent = 18;
			selectEventBtnGO[17].GetComponent<BlindScaleProfile>().Pulse();
		}
	}
	
	/// <summary>
	/// Per frame: blink open buttons, start, drag or coast the map, clamp it, finish any queued
	/// pulse, pinch-zoom, then handle a tap on a level button.
	/// </summary>
	void Update () {	

		//BTN FLASHING
		if(flashStatus == 0){
			// Two-phase blink: each phase starts after its time passes and resets the timer,
			// giving one 0.75 s cycle.
			elapsedFlashTime += Time.deltaTime;
			if(elapsedFlashTime > 0.6f){
				flashStatus = 1;
				elapsedFlashTime = 0;
				
				// Buttons are one-based, so button 16 is element 15; -1 skips the button.
				if(flashingBtn1 >= 0)
					selectEventBtnGO[flashingBtn1-1].GetComponent<Renderer>().material = levelOkFlashGO;
				if(flashingBtn2 >= 0)
					selectEventBtnGO[flashingBtn2-1].GetComponent<Renderer>().material = levelOkFlashGO;
			}
		}else{
			elapsedFlashTime += Time.deltaTime;
			// Returns to the normal open material after the short flash phase.
			if(elapsedFlashTime > 0.15f){
				flashStatus = 0;
				elapsedFlashTime = 0;
				if(flashingBtn1 >= 0)
					selectEventBtnGO[flashingBtn1-1].GetComponent<Renderer>().material = levelOkGO;
				if(flashingBtn2 >= 0)
					selectEventBtnGO[flashingBtn2-1].GetComponent<Renderer>().material = levelOkGO;
			}
		}
		
		// Presses over EventSystem UI start no map drag, so canvas buttons do not also move the
		// map.
		if (!UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject() && Input.GetMouseButtonDown(0)){
			
			print ("=>OMD");
			
			// Records pointer and map start positions and zeroes all offsets, so every drag is
			// measured from this press.
			omdSwipeStatus = 1;
			startSwipeX = Input.mousePosition.x;
			swipeCurrentX = 0;
			swipeDistX = 0;
			startPosX = levelSelectParentGO.transform.position.x;
			swipeOffsetX = 0;
			
			// Y is measured from the top of the screen, so the sign in the drag formula below
			// differs from x.
			startSwipeY = Screen.height - Input.mousePosition.y;
			swipeCurrentY = 0;
			swipeDistY = 0;
			startPosY = levelSelectParentGO.transform.position.y;
			swipeOffsetY = 0;
			
		}
		
		// On release the map keeps coasting (status 2) unless isGuiBtnPress is set.
		if(Input.GetMouseButtonUp(0)){
			print ("=>OMU");
			
			// Status 0 ends movement at once; only the clamping branch below then runs.
			if(isGuiBtnPress){
				omdSwipeStatus = 0;
			}else{
				omdSwipeStatus = 2;
			}
		}

		// Each frame adds only the movement since the last frame, then moves the reference point
		// to the current pointer position.
		if(omdSwipeStatus == 1){
			// The negation makes the map follow the finger: dragging 50 px right at scalingX 1
			// gives (-50) * 1 * -0.01 = +0.5 world units.
			swipeDistX = (startSwipeX - Input.mousePosition.x) * scalingX * -MAP_SWIPE_SPEED_MODIFIER;
			swipeOffsetX += swipeDistX;
			swipeCurrentX += swipeDistX;
			startSwipeX = Input.mousePosition.x;
			
			// Dragging up raises mouse y, lowers the top-based value and gives a positive step, so
			// the map moves up with the finger.
			swipeDistY = (startSwipeY - (Screen.height - Input.mousePosition.y)) * scalingX * MAP_SWIPE_SPEED_MODIFIER;
			swipeOffsetY += swipeDistY;
			swipeCurrentY += swipeDistY;
			startSwipeY = Screen.height - Input.mousePosition.y;
			
		}else if(omdSwipeStatus == 2){
			// Coasting repeats the last frame's step scaled by 0.9 each frame; a last step of 0.1
			// adds about 0.9 more units in total before it fades.
			swipeDistX *= 0.9f;
			swipeOffsetX += swipeDistX;
			swipeCurrentX += swipeDistX;
			
			swipeDistY *= 0.9f;
			swipeOffsetY += swipeDistY;
			swipeCurrentY += swipeDistY;
		}
		
		// While dragging or coasting the position is rebuilt from the start position plus offset,
		// then clamped.
		if(omdSwipeStatus > 0){
			
			// Offsets keep growing past the bounds, so the map stays pinned at the edge until the
			// drag turns back far enough.
			float newPosX = startPosX + swipeOffsetX;
			
			// Column 0 has the larger x and column 8 the smaller, so the map can move only between
			// them.
			if(newPosX >= selectEventColumnGO[0].transform.position.x){
				newPosX = selectEventColumnGO[0].transform.position.x;
			}else if(newPosX <= selectEventColumnGO[8].transform.position.x){
				newPosX = selectEventColumnGO[8].transform.position.x;
			}
			
			
			// Row 4 bounds y from above and row 0 from below.
			float newPosY = startPosY + swipeOffsetY;
			
			// The map parent's position is clamped to these bounds every frame of a drag.
			if(newPosY >= selectEventRowGO[4].transform.position.y){
				newPosY = selectEventRowGO[4].transform.position.y;
			}else if(newPosY <= selectEventRowGO[0].transform.position.y){
				newPosY = selectEventRowGO[0].transform.position.y;
			}
			
			levelSelectParentGO.transform.position = new Vector3(newPosX, newPosY, levelSelectParentGO.transform.position.z);
		}else{
			
			// With no drag, the current position is still clamped every frame, so the map cannot
			// rest outside the bounds.
			float mapPosX = levelSelectParentGO.transform.position.x;
			
			if(mapPosX >= selectEventColumnGO[0].transform.position.x){
				mapPosX = selectEventColumnGO[0].transform.position.x;
			}else if(mapPosX <= selectEventColumnGO[8].transform.position.x){
				mapPosX = selectEventColumnGO[8].transform.position.x;
			}
			
			float mapPosY = levelSelectParentGO.transform.position.y;
			
			if(mapPosY >= selectEventRowGO[4].transform.position.y){
				mapPosY = selectEventRowGO[4].transform.position.y;
			}else if(mapPosY <= selectEventRowGO[0].transform.position.y){
				mapPosY = selectEventRowGO[0].transform.position.y;
			}
			
			levelSelectParentGO.transform.position = new Vector3(mapPosX, mapPosY, levelSelectParentGO.transform.position.z);
		}
		
		// Acts once per pulse: a queued event runs only after its button's BlindScaleProfile sets
		// hasPulsed.
		if(checkButtonPulseCompleted == 1 && selectEventBtnGO[selectedEvent-1].GetComponent<BlindScaleProfile>().hasPulsed == true){
			// Clearing both flags stops the same event from running again next frame.
			selectEventBtnGO[selectedEvent-1].GetComponent<BlindScaleProfile>().hasPulsed = false;
			checkButtonPulseCompleted = 0;
			
			print ("=>checkButtonPulseCompleted:: selectedEvent = " + selectedEvent);
			
			// Back and Next leave this screen: the canvas and character are hidden before control
			// passes to amazonLS.
			if(selectedEvent == 17){
				//go back to world map here (a.k.a. level selection)
				uiCanvas.enabled = false;

				shamanGO.SetActive(false);

				amazonLS.SelectWorld();
			}else if(selectedEvent == 18){
				//we go to the actual level here
				uiCanvas.enabled = false;

				shamanGO.SetActive(false);

				amazonLS.SelectLevel();
			}else{
				// Any other event is a level button number from 1 to 16, which becomes the
				// presented level.
				SetUpShaman(1, selectedEvent);

			}
		}
		
		// Pinch zoom works only with exactly two touches.
		if (Input.touchCount == 2){
			
			Touch touchZero = Input.GetTouch(0);
			Touch touchOne = Input.GetTouch(1);
			
			// Find the position in the previous frame of each touch.
			Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
			Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;
			
			// Find the magnitude of the vector (the distance) between the touches in each frame.
			float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
			// Fingers moving apart make this larger than the previous distance, giving a negative
			// difference that shrinks orthographicSize.
			float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;
			
			// Find the difference in the distances between each frame.
			float deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag;
			
			// A pinch from 300 px apart to 200 px gives +100, adding 0.5 to orthographicSize at
			// the default speed.
			uiCamMap.orthographicSize += deltaMagnitudeDiff *  perspectiveZoomSpeed;
			
			// Clamped after the change, so the size never leaves the minZoom to maxZoom range that
			// AdjustMapGameObjectLimits assumes.
			uiCamMap.orthographicSize = Mathf.Clamp(uiCamMap.orthographicSize, minZoom, maxZoom);
		}
		
		// A release counts as a tap only if the drag stayed under 0.25 world units.
		if(Input.GetMouseButtonUp(0) && Mathf.Abs(swipeCurrentX) < 0.25f && Mathf.Abs(swipeCurrentY) < 0.25f){
	
			//check for ui
			RaycastHit hit;
			// This ray only logs what it hits and changes no state.
			Ray ray = uiCam.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast (ray, out hit, 100)) {
				Debug.Log ("You selected the " + hit.transform.name); // ensure you picked right object
			}
			
			// Level buttons are hit through the map camera, with a ray length of 100 units.
			Ray ray2 = uiCamMap.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast (ray2, out hit, 100)) {
				print ("=>PRESSED: " + hit.transform.name);
				
				// Each block below has the same rule: a hit on a named button returns whether or
				// not it acted, so only one name is handled per tap.
				if(hit.transform.name == "Select Level Button 1"){
					if(flashingBtn1 == 1 || flashingBtn2 == 1){
						// Acts while the character is idle or presents a different level, so
						// tapping the level already shown pulses nothing.
						if(shamanDisplayStatus == 0 ||
						   (shamanDisplayStatus == 1 && amazonLS.currentCourseLevel != 1)){
							
							checkButtonPulseCompleted = 1;
							selectedEvent = 1;
							selectEventBtnGO[0].GetComponent<BlindScaleProfile>().Pulse();
						}
					}
					
					// Ends Update; nothing after the tap handling needs to run this frame.
					return;
				}
				
				
				// Button 2 opens after level 1 is completed.
				if(hit.transform.name == "Select Level Button 2"){					
					if(flashingBtn1 == 2 || flashingBtn2 == 2){
						if(shamanDisplayStatus == 0 ||
						   (shamanDisplayStatus == 1 && amazonLS.currentCourseLevel != 2)){
							
							checkButtonPulseCompleted = 1;
							selectedEvent = 2;
							selectEventBtnGO[1].GetComponent<BlindScaleProfile>().Pulse();
						}
					}
					
					return;
				}
				
				
				// Button 3 is the other choice opened by level 1.
				if(hit.transform.name == "Select Level Button 3"){					
					if(flashingBtn1 == 3 || flashingBtn2 == 3){
						if(shamanDisplayStatus == 0 ||
						   (shamanDisplayStatus == 1 && amazonLS.currentCourseLevel != 3)){
							
							checkButtonPulseCompleted = 1;
							selectedEvent = 3;
							selectEventBtnGO[2].GetComponent<BlindScaleProfile>().Pulse();
						}
					}
					
					return;
				}
				
				
				// Button 4 opens only after level 2.
				if(hit.transform.name == "Select Level Button 4"){					
					if(flashingBtn1 == 4 || flashingBtn2 == 4){
						if(shamanDisplayStatus == 0 ||
						   (shamanDisplayStatus == 1 && amazonLS.currentCourseLevel != 4)){
							
							checkButtonPulseCompleted = 1;
							selectedEvent = 4;
							selectEventBtnGO[3].GetComponent<BlindScaleProfile>().Pulse();
						}
					}
					
					return;
				}
				
				
				// Button 5 opens after level 2 or 3.
				if(hit.transform.name == "Select Level Button 5"){					
					if(flashingBtn1 == 5 || flashingBtn2 == 5){
						if(shamanDisplayStatus == 0 ||
						   (shamanDisplayStatus == 1 && amazonLS.currentCourseLevel != 5)){
							
							checkButtonPulseCompleted = 1;
							selectedEvent = 5;
							selectEventBtnGO[4].GetComponent<BlindScaleProfile>().Pulse();
						}
					}
					
					return;
				}
				
				
				// Button 6 opens only after level 3.
				if(hit.transform.name == "Select Level Button 6"){					
					if(flashingBtn1 == 6 || flashingBtn2 == 6){
						if(shamanDisplayStatus == 0 ||
						   (shamanDisplayStatus == 1 && amazonLS.currentCourseLevel != 6)){
							
							checkButtonPulseCompleted = 1;
							selectedEvent = 6;
							selectEventBtnGO[5].GetComponent<BlindScaleProfile>().Pulse();
						}
					}
					
					return;
				}
				
				
				// Button 7 opens only after level 4.
				if(hit.transform.name == "Select Level Button 7"){					
					if(flashingBtn1 == 7 || flashingBtn2 == 7){
						if(shamanDisplayStatus == 0 ||
						   (shamanDisplayStatus == 1 && amazonLS.currentCourseLevel != 7)){
							
							checkButtonPulseCompleted = 1;
							selectedEvent = 7;
							selectEventBtnGO[6].GetComponent<BlindScaleProfile>().Pulse();
						}
					}
					
					return;
				}
				
				
				// Button 8 opens after level 4 or 5.
				if(hit.transform.name == "Select Level Button 8"){					
					if(flashingBtn1 == 8 || flashingBtn2 == 8){
						if(shamanDisplayStatus == 0 ||
						   (shamanDisplayStatus == 1 && amazonLS.currentCourseLevel != 8)){
							
							checkButtonPulseCompleted = 1;
							selectedEvent = 8;
							selectEventBtnGO[7].GetComponent<BlindScaleProfile>().Pulse();
						}
					}
					
					return;
				}
				
				
				// Button 9 opens after level 5 or 6.
				if(hit.transform.name == "Select Level Button 9"){					
					if(flashingBtn1 == 9 || flashingBtn2 == 9){
						if(shamanDisplayStatus == 0 ||
						   (shamanDisplayStatus == 1 && amazonLS.currentCourseLevel != 9)){
							
							checkButtonPulseCompleted = 1;
							selectedEvent = 9;
							selectEventBtnGO[8].GetComponent<BlindScaleProfile>().Pulse();
						}
					}
					
					return;
				}
				
				
				// Button 10 opens only after level 6.
				if(hit.transform.name == "Select Level Button 10"){					
					if(flashingBtn1 == 10 || flashingBtn2 == 10){
						if(shamanDisplayStatus == 0 ||
						   (shamanDisplayStatus == 1 && amazonLS.currentCourseLevel != 10)){
							
							checkButtonPulseCompleted = 1;
							selectedEvent = 10;
							selectEventBtnGO[9].GetComponent<BlindScaleProfile>().Pulse();
						}
					}
					
					return;
				}
				
				
				// Button 11 opens after level 7 or 8.
				if(hit.transform.name == "Select Level Button 11"){					
					if(flashingBtn1 == 11 || flashingBtn2 == 11){
						if(shamanDisplayStatus == 0 ||
						   (shamanDisplayStatus == 1 && amazonLS.currentCourseLevel != 11)){
							
							checkButtonPulseCompleted = 1;
							selectedEvent = 11;
							selectEventBtnGO[10].GetComponent<BlindScaleProfile>().Pulse();
						}
					}
					
					return;
				}
				
				
				// Button 12 opens after level 8 or 9.
				if(hit.transform.name == "Select Level Button 12"){					
					if(flashingBtn1 == 12 || flashingBtn2 == 12){
						if(shamanDisplayStatus == 0 ||
						   (shamanDisplayStatus == 1 && amazonLS.currentCourseLevel != 12)){
							
							checkButtonPulseCompleted = 1;
							selectedEvent = 12;
							selectEventBtnGO[11].GetComponent<BlindScaleProfile>().Pulse();
						}
					}
					
					return;
				}
				
				
				// Button 13 opens after level 9 or 10.
				if(hit.transform.name == "Select Level Button 13"){					
					if(flashingBtn1 == 13 || flashingBtn2 == 13){
						if(shamanDisplayStatus == 0 ||
						   (shamanDisplayStatus == 1 && amazonLS.currentCourseLevel != 13)){
							
							checkButtonPulseCompleted = 1;
							selectedEvent = 13;
							selectEventBtnGO[12].GetComponent<BlindScaleProfile>().Pulse();
						}
					}
					
					return;
				}
				
				
				// Button 14 opens after level 11 or 12.
				if(hit.transform.name == "Select Level Button 14"){					
					if(flashingBtn1 == 14 || flashingBtn2 == 14){
						if(shamanDisplayStatus == 0 ||
						   (shamanDisplayStatus == 1 && amazonLS.currentCourseLevel != 14)){
							
							checkButtonPulseCompleted = 1;
							selectedEvent = 14;
							selectEventBtnGO[13].GetComponent<BlindScaleProfile>().Pulse();
						}
					}
					
					return;
				}
				
				
				// Button 15 opens after level 12 or 13.
				if(hit.transform.name == "Select Level Button 15"){					
					if(flashingBtn1 == 15 || flashingBtn2 == 15){
						if(shamanDisplayStatus == 0 ||
						   (shamanDisplayStatus == 1 && amazonLS.currentCourseLevel != 15)){
							
							checkButtonPulseCompleted = 1;
							selectedEvent = 15;
							selectEventBtnGO[14].GetComponent<BlindScaleProfile>().Pulse();
						}
					}
					
					return;
				}
				
				
				// Button 16 opens after level 14 or 15; as the last block it needs no return.
				if(hit.transform.name == "Select Level Button 16"){					
					if(flashingBtn1 == 16 || flashingBtn2 == 16){
						if(shamanDisplayStatus == 0 ||
						   (shamanDisplayStatus == 1 && amazonLS.currentCourseLevel != 16)){
							
							checkButtonPulseCompleted = 1;
							selectedEvent = 16;
							selectEventBtnGO[15].GetComponent<BlindScaleProfile>().Pulse();
						}
					}
				}
			}
		}
	}
	
}
