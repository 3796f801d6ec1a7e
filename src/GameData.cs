/*
 * Holds the shared state for one race scene: input flags, race and lane state, sneaking, balancing
 * and step-climbing progress, audio, and lifetime step achievements. Foot input arrives through
 * PutLeftFootDown/PutRightFootDown, which update noise levels and achievements, and through
 * LeftFoot/RightFoot, which play footsteps and either start the run or pass the time between steps
 * to RunnerMoveControl for acceleration. When climbing steps, LeftFoot/RightFoot also advance the
 * climb through TakeNextStep, which hands off to LaunchPlayerIntoRun after the last step. Start
 * must run before any foot-down call, because HandleStepsAchievements reads the achievement slots
 * that Start fills.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class GameData : MonoBehaviour {
	/// <summary>
	/// Root object destroyed as a whole by LeaveScene before the next scene loads.
	/// </summary>
	public GameObject eveythingInSceneGO;
	public UIAmazon uiAmazon;
	public bool isSnowing;
	
	/// <summary>
	/// SetSnow swaps textures and colours on these material objects, so each renderer sharing one
	/// of them changes with it.
	/// </summary>
	public Material mainCarsCountryMat;
	public Material mainCarsZombieMat;
	public Material mainSuburbZombieMat;
	public Material mainCountrySideZombieMat;
	
	public Material carShadowZombieMat;
	public Material carShadowCountrysideZombieMat;
	public Material freewayStreetlightFloorGlowMat;
	
	
	/// <summary>
	/// Paired snow and dry textures; SetSnow assigns one of each pair to the matching material
	/// above.
	/// </summary>
	public Texture snowCarsZombieTexture;
	public Texture dryCarsZombieTexture;
	public Texture snowCarsCountryTexture;
	public Texture dryCarsCountryTexture;
	public Texture snowSuburbZombieTexture;
	public Texture drySuburbZombieTexture;
	public Texture snowCountrysideZombieTexture;
	public Texture dryCountrysideZombieTexture;
	
	[Header("Input")]
	public bool usingTouchInput;
	public bool usingKeyInput;
	public bool usingGARNORENMatInput;
	
	public bool isInZombieWorld;
	public bool isOpeningTempleDoor;
	public int eventId;
	/// <summary>
	/// Values for raceStatus; LeftFoot and RightFoot test raceStatus &gt; RACE_3, so the numeric
	/// order of these constants decides when footsteps count.
	/// </summary>
	public const int RACE_ON_YOUR_MARKS = 0;
	public const int RACE_GET_SET = 1;
	public const int RACE_GO = 2;
	public const int RACE_FALSE_START = 10;
	public const int RACE_3 = 11;
	public const int RACE_2 = 12;
	public const int RACE_1 = 13;
	public const int RACE_GO_CD = 14;
	public const int RACE_OVER = 15;
	
	public const int EVT_100M 				= 1;
	public const int EVT_200M 				= 2;
	public const int EVT_400M 				= 3;
	public const int EVT_110M_HURDLES 		= 4;
	public const int EVT_LONG_JUMP 		= 5;
	public const int EVT_LONG_JUMP_MP 		= 6;
	public const int EVT_4x100M_RELAY 		= 7;
	public const int EVT_4x100M_RELAY_MP 	= 8;
	
	public bool isTricycleRacing;
	public bool isTricycleCharge;
	/// <summary>
	/// Seconds of scaled time since a tricycle charge began; Update clears the charge once this
	/// reaches 3.
	/// </summary>
	public float tricycleChargeTime;
	
	//sneaking vars
	public float elapsedTimeSneakBetweenSteps;
	public int sneakBadNoise;
	public int sneakNoiseState;
	/// <summary>
	/// Rises by 1 per foot-down while sneaking and is capped at 5, so five steps from 0 reach the
	/// cap.
	/// </summary>
	public float sneakNoiseLevel;
	
	//balancing vars
	public float elapsedTimeBalanceBetweenSteps;
	public int balanceBadNoise;
	public int balanceNoiseState;
	/// <summary>
	/// Rises by 0.8 per foot-down while balancing and is capped at 5.
	/// </summary>
	public float balanceNoiseLevel;
	
	public int fadeOutShamenState;

	public const int GAME_SELECT_EVENT 	= 1;
	public const int GAME_SELECT_PLAYERS 	= 2;
	public const int GAME_SHOW_COMPETITORS = 3;
	public const int GAME_RACE_MODE 		= 4;
	public const int GAME_FINAL_PLACINGS 	= 5;
	public const int GAME_MEDAL_PRESENTATION = 6;
	public const int GAME_OPTIONS = 7;
	public const int GAME_REPLAY = 8;
	
	public bool leftFootDown;
	public bool rightFootDown;
	public bool leftFootUp;
	public bool rightFootUp;
	
	public int currentRaceTrackOn;
	public int nextRaceTrackOn;
	public int currentCourseLevel;
	
	public int currentPlayerProfile;
	public int bestPlayerProfile;
	public string currentPlayerName;
	
	public bool isPaused;
	/// <summary>
	/// Used as a flag: only the value 1 allows lane changes on tracks 111, 47 and 77.
	/// </summary>
	public int isSprinting;
	public bool raceCompleted;
	public int raceStatus;
	public int sloMoStatus;
	public float countdownTime;
	public float raceTime;
	public float raceTimeBest;
	
	public string sceneToLoad;
	public int fadeOutWhite;
	public bool isCutScene;
	
	public LoadingScript loadPrefab;
	/// <summary>
	/// Lane index kept within 0..2 by the lane-change methods: right only from 0 or 1, left only
	/// from 1 or 2.
	/// </summary>
	public int currentLane;
	public int changeLaneQueue;
	public bool changeLaneLeanLeft;
	public bool changeLaneLeanRight;
	public float elapsedTimeChangeLane;
	public AthleteAnimation athleteAnim;
	public GameObject athleteAnimGO;
	public AirborneScript airborneState;
	public int sneakingState;
	public int currentSneakStep;
	public int balancingState;
	public int currentBalanceStep;
	public Sweetspot sweetpostGO;
	
	public int climbingStepsState;
	/// <summary>
	/// Set to 1 by TakeNextStep when a step is pressed while a step animation is still playing.
	/// </summary>
	public int takeStepQueue;
	public SteepSteps steepSteps;
	
	
	public RunnerMoveControl playerRMC;
	public bool isHeadingToStoppingPoint;
	
	
	//sfx
	public AudioSource audioRightFootSFX;
	public AudioSource audioLeftFootSFX;
	public AudioClip[] snd_footstep;
	public AudioClip[] snd_footstepSteps;
	public AudioClip[] sndSneakSqueek;
	public AudioClip[] sndLogCreak;
	public AudioSource audioCreakSFX;
	public AudioClip snd_slideUnder;
	
	
	/// <summary>
	/// 1 after a left step, 3 after a right step; a lastStepId of 0 makes the next step a standing
	/// start.
	/// </summary>
	public int stepId;
	public int lastStepId;
	public int movingStatus;
	/// <summary>
	/// Time since the last counted step; CalculateSpeedPlayer copies it to playerRMC before
	/// LeftFoot/RightFoot reset it to 0.
	/// </summary>
	public float elapsedTimeBetweenSteps;
	public float boxcartSlopeAngle;
	public float boxcartTurnAngle;
	public float boxcartTiltAngle;
	
	public bool fastSneak;
	
	public AchievementManager achievementManager;
	/// <summary>
	/// Slot 0 is the lifetime step counter; slots 1..10 are the step tiers in ascending order.
	/// </summary>
	private AchievementData[] stepAchievements;
	private AchievementData currentStepAchievement;
	/// <summary>
	/// Index of the tier currently counting steps, between 1 and the last slot.
	/// </summary>
	private int currentStepAchievementIndex;
	
	/// <summary>
	/// Player's saved SFX volume, read once in Awake and used as the full-volume level for every
	/// sound set here.
	/// </summary>
	private float maxSfxVolume;
	
	/// <summary>
	/// Applies the saved SFX volume to both footstep sources; a missing source is skipped.
	/// </summary>
	private void Awake()
	{
		maxSfxVolume = PlayerProfiles.GetSfxVolume();
		if (audioRightFootSFX != null) 
		{
			audioRightFootSFX.volume = maxSfxVolume;
		}
		
		if (audioLeftFootSFX != null) 
		{
			audioLeftFootSFX.volume = maxSfxVolume;
		}
	}

	/// <summary>
	/// Reloads the current player's achievements and copies the lifetime counter and the ten tiers
	/// into stepAchievements, then picks the tier to count towards.
	/// </summary>
	void Start() {
		int currentPlayerProfileId = PlayerProfiles.GetCurrentPlayer();
		achievementManager.ReloadAchievementData(currentPlayerProfileId);
		
		AchievementData[] achievements = achievementManager.achievements;
		stepAchievements = new AchievementData[11]; // current number of step achievements
		stepAchievements[0] = achievements[(int)ACHIEVEMENTS.STEPS_LIFETIME]; // lifetime number of steps
		stepAchievements[1] = achievements[(int)ACHIEVEMENTS.STEPS_100];
		stepAchievements[2] = achievements[(int)ACHIEVEMENTS.STEPS_500];
		stepAchievements[3] = achievements[(int)ACHIEVEMENTS.STEPS_1000];
		stepAchievements[4] = achievements[(int)ACHIEVEMENTS.STEPS_5000];
		stepAchievements[5] = achievements[(int)ACHIEVEMENTS.STEPS_10000];
		stepAchievements[6] = achievements[(int)ACHIEVEMENTS.STEPS_50000];
		stepAchievements[7] = achievements[(int)ACHIEVEMENTS.STEPS_100000];
		stepAchievements[8] = achievements[(int)ACHIEVEMENTS.STEPS_250000];
		stepAchievements[9] = achievements[(int)ACHIEVEMENTS.STEPS_500000];
		stepAchievements[10] = achievements[(int)ACHIEVEMENTS.STEPS_1000000];
		
		// Tier selection is based on the saved lifetime total, not on any per-tier value.
		int lifetimeSteps = stepAchievements[0].achievementValue;
		InitializeCurrentStepsAchievement(lifetimeSteps);
	}
	
	/// <summary>
	/// Moves the current tier past each tier whose unlock value the lifetime total already meets;
	/// for example, with tiers needing 100 and 500, a total of 600 passes slots 1 and 2 and leaves
	/// slot 3 current. The loop stops at Length-2, so the current index never passes slot 10.
	/// </summary>
	private void InitializeCurrentStepsAchievement(int argLifetimeNumSteps) {
		// Index 1 is skipped because slot 0 is the lifetime counter and the first tier is treated
		// as always reached; the search starts at slot 1.
		currentStepAchievementIndex = 1; // default to step after starter step
		currentStepAchievement = stepAchievements[currentStepAchievementIndex];

		// loop over all other step acheivements & set running number step achievement to the first locked step achievement
		for (int i = currentStepAchievementIndex; i < stepAchievements.Length-1; i++) {
			// if lifetime number of steps is greater than this iteration's unlockConditionValue
			// then set current step achievement to the next step achievment in the array
			if (argLifetimeNumSteps >= stepAchievements[i].unlockConditionValue) {
				currentStepAchievementIndex = i + 1; // one higher than the current, still locked, step achievement
				currentStepAchievement = stepAchievements[currentStepAchievementIndex];
			}
		}
	}
	
	/// <summary>
	/// Advances to the next tier once the current one is reached and seeds its value with the
	/// lifetime total.
	/// </summary>
	private void SetNextHigherStepAchievementToCurrent() {
		currentStepAchievementIndex++;
		
		// On the last tier the index stays at slot 10, so later calls only re-seed that tier's
		// value.
		if (currentStepAchievementIndex >= stepAchievements.Length) {
			currentStepAchievementIndex = stepAchievements.Length-1;
		}
		
		currentStepAchievement = stepAchievements[currentStepAchievementIndex];
		// set the number of currently earned steps achievement value to the currently saved number of steps achievement value
		// because when a different player is selected the number of driving steps is reset, but NOT the number of lifetime steps
		currentStepAchievement.SetAchievementValue(stepAchievements[0].achievementValue);
	}

	/// <summary>
	/// Called on every foot-down: counts one step on the lifetime slot and on the current tier.
	/// </summary>
	public void HandleStepsAchievements () {
		stepAchievements[0].IncrementAchievementValue();
		currentStepAchievement.IncrementAchievementValue();
		// Reaching the unlock value moves counting to the next tier.
		if (currentStepAchievement.achievementValue >= currentStepAchievement.unlockConditionValue) {
			SetNextHigherStepAchievementToCurrent();
		}
	}
	
	/// <summary>
	/// Records the snow flag and, for course levels 17 to 21 only, switches the materials to snow
	/// textures and tints. Clearing it restores the dry textures and tints on any level.
	/// </summary>
	public void SetSnow(bool flag) {
		print("=>SET SNOW: " + flag);
		isSnowing = flag;
		
		if (flag) {
			// On other levels a true flag only sets isSnowing and leaves the materials as they
			// are.
			if (	currentCourseLevel==17
					||currentCourseLevel==18
					||currentCourseLevel==19
					||currentCourseLevel==20
					||currentCourseLevel==21) {
				mainSuburbZombieMat.mainTexture = snowSuburbZombieTexture;
				mainCountrySideZombieMat.mainTexture = snowCountrysideZombieTexture;
				
				mainCarsZombieMat.mainTexture = snowCarsZombieTexture;
				mainCarsCountryMat.mainTexture = snowCarsCountryTexture;
				
				// Colours are RGBA in 0..1 with full alpha.
				carShadowCountrysideZombieMat.color = new Color(0.647f, 0.722f, 0.957f, 1);
				carShadowZombieMat.color = new Color(0.506f, 0.49f, 0.737f, 1);
				freewayStreetlightFloorGlowMat.color = new Color(0.89f, 0.855f, 0.992f, 1);
				
			}
		} else {
			// The dry state is applied whatever the course level, which undoes a snowy look left
			// from an earlier level.
			mainSuburbZombieMat.mainTexture = drySuburbZombieTexture;
			mainCarsZombieMat.mainTexture = dryCarsZombieTexture;
			mainCountrySideZombieMat.mainTexture = dryCountrysideZombieTexture;
			mainCarsCountryMat.mainTexture = dryCarsCountryTexture;
			
			carShadowCountrysideZombieMat.color = new Color(0.172f, 0.103f, 0.265f, 1);
			carShadowZombieMat.color = new Color(0.234f, 0.202f, 0.316f, 1);
			freewayStreetlightFloorGlowMat.color = new Color(0.71f, 0.541f, 0.875f, 1);
		}
	}
	
	/// <summary>
	/// Destroys the scene root, forces a collection, shows the loading screen for sceneToLoad and
	/// stops button monitoring.
	/// </summary>
	public void LeaveScene () {
		print("==>LeaveScene");
		Destroy(eveythingInSceneGO);
		System.GC.Collect(); // do not remove this line, we need to explicitly call garbage collection to stop crash on scene transition
		loadPrefab.DisplayLoading(sceneToLoad, 4);
		// stop the button input Monitoring because we are switching to keyboard mode in water/log / snowmen  levels
		BTButtonDetector.StopMonitoring();
	}
	
	/// <summary>
	/// Toggles pause; a timeScale of 0 freezes scaled time, so the tricycle-charge timer in Update
	/// also stops while paused.
	/// </summary>
	public void PauseButton() {
		if (isPaused == false) {
			isPaused = true; //pause
			Time.timeScale = 0;
			uiAmazon.ShowPausedButtons();
		} else if (isPaused==true) {
			isPaused = false; //unpause
			Time.timeScale = 1;
			uiAmazon.HidePausedButtons();
		}
	}
	
	/// <summary>
	/// Slide input: inside a slide-under zone it plays the slide animation and sound; otherwise, in
	/// the zombie world only, it starts a tricycle charge or a shoulder charge. Elsewhere it does
	/// nothing.
	/// </summary>
	public void PerformSlide() {
		if (airborneState.isInSlideUnderZone) {
			athleteAnim.ObstacleUnder();
			athleteAnim.isShoulderBarge = false;
			
			audioCreakSFX.clip = snd_slideUnder;
			audioCreakSFX.loop = false;
			// Slide sound plays at 60 percent of the player's SFX volume.
			audioCreakSFX.volume = 0.6f*maxSfxVolume;
			audioCreakSFX.Play();
		} else if (isInZombieWorld) {
			if(isTricycleRacing) {
				// A press during a running charge is ignored, so it cannot extend the 3 second
				// window.
				if(isTricycleCharge == false) {
					isTricycleCharge = true;
					tricycleChargeTime = 0.0f;
				}
			} else {
				athleteAnim.ShoulderCharge();
			}
		}
	}
	
	
	/// <summary>
	/// Ends a tricycle charge after 3 seconds of scaled time.
	/// </summary>
	void Update() {
		if (isTricycleCharge) {
			tricycleChargeTime += Time.deltaTime;
			if(tricycleChargeTime >= 3.0f) {
				tricycleChargeTime = 0.0f;
				isTricycleCharge = false;
			}
		}
	}
	
	
	/// <summary>
	/// Moves one lane right on the listed tracks; tracks 111, 47 and 77 qualify only while
	/// isSprinting is 1.
	/// </summary>
	public void PlayerChangeLaneRight() {
		if	(	currentRaceTrackOn == 44 
			 || currentRaceTrackOn == 45
			 || currentRaceTrackOn == 46
			 || currentRaceTrackOn == 30 
			 || currentRaceTrackOn == 31 
			 || currentRaceTrackOn == 32
			 || currentRaceTrackOn == 88
			 || currentRaceTrackOn == 89
			 || currentRaceTrackOn == 126
			 || currentRaceTrackOn == 127
			 || currentRaceTrackOn == 128
			 || currentRaceTrackOn == 129
			 || currentRaceTrackOn == 130
			 || currentRaceTrackOn == 112
			 || currentRaceTrackOn == 113
			 || currentRaceTrackOn == 114
			 || currentRaceTrackOn == 78
			 || currentRaceTrackOn == 79
			 || currentRaceTrackOn == 80
			 || (currentRaceTrackOn == 111 && isSprinting == 1) 
			 || (currentRaceTrackOn == 47 && isSprinting == 1)
			 || (currentRaceTrackOn == 77 && isSprinting == 1)
			 ) {
			// Lane 2 is the rightmost, so presses there do nothing.
			if (currentLane == 0 || currentLane == 1) {
				currentLane++;
				changeLaneLeanRight = true;
				athleteAnim.isLeaningRight = true;
				changeLaneLeanLeft = false;
				elapsedTimeChangeLane = 0; // reset 
				changeLaneQueue=1;
				
				uiAmazon.arrowRightGO.GetComponent<BlindScaleProfile>().Pulse();
				
				// lean right if in mine cart level
				if(currentRaceTrackOn == 30 
					 || currentRaceTrackOn == 31
					 || currentRaceTrackOn == 32
					 || currentRaceTrackOn == 88
					 || currentRaceTrackOn == 89
					 || currentRaceTrackOn == 126
					 || currentRaceTrackOn == 127
					 || currentRaceTrackOn == 128
					 || currentRaceTrackOn == 129
					 || currentRaceTrackOn == 130
					 ) {
					// On the tilting subset of tracks the athlete rotates over 0.25 s using the
					// turn angle and negative tilt; the left change mirrors both signs.
					LeanTween.rotateLocal(athleteAnimGO, 
						  new Vector3(boxcartSlopeAngle,boxcartTurnAngle,-boxcartTiltAngle), 0.25f);
				
				}
			}
		}	
	}
	
	/// <summary>
	/// Mirror of PlayerChangeLaneRight with the same track list, moving towards lane 0.
	/// </summary>
	public void PlayerChangeLaneLeft() {
		print("=>PlayerChangeLaneLeft");
		if	(	currentRaceTrackOn == 44 
			 || currentRaceTrackOn == 45
			 || currentRaceTrackOn == 46
			 || currentRaceTrackOn == 30 
			 || currentRaceTrackOn == 31 
			 || currentRaceTrackOn == 32
			 || currentRaceTrackOn == 88
			 || currentRaceTrackOn == 89
			 || currentRaceTrackOn == 126
			 || currentRaceTrackOn == 127
			 || currentRaceTrackOn == 128
			 || currentRaceTrackOn == 129
			 || currentRaceTrackOn == 130
			 || currentRaceTrackOn == 112
			 || currentRaceTrackOn == 113
			 || currentRaceTrackOn == 114
			 || currentRaceTrackOn == 78
			 || currentRaceTrackOn == 79
			 || currentRaceTrackOn == 80
			 || (currentRaceTrackOn == 111 && isSprinting == 1) 
			 || (currentRaceTrackOn == 47 && isSprinting == 1)
			 || (currentRaceTrackOn == 77 && isSprinting == 1)
			) {
				// Lane 0 is the leftmost, so presses there do nothing.
				if (currentLane == 1 || currentLane == 2) {
					print("=>CHANGE LANE LEFT");
					currentLane-- ;
					changeLaneLeanLeft = true;
					athleteAnim.isLeaningLeft = true;
					changeLaneLeanRight = false;
					elapsedTimeChangeLane = 0; // reset 
					changeLaneQueue=1;
					
					uiAmazon.arrowLeftGO.GetComponent<BlindScaleProfile>().Pulse();
					
					// lean left if in mine cart level
					if(currentRaceTrackOn == 30 
					   || currentRaceTrackOn == 31
					   || currentRaceTrackOn == 32
					   || currentRaceTrackOn == 88
					   || currentRaceTrackOn == 89
					   || currentRaceTrackOn == 126
					   || currentRaceTrackOn == 127
					   || currentRaceTrackOn == 128
					   || currentRaceTrackOn == 129
					   || currentRaceTrackOn == 130
					   ) {
						// Turn and tilt signs are the reverse of the right-lane rotation.
						LeanTween.rotateLocal(athleteAnimGO, 
							          new Vector3(boxcartSlopeAngle,-boxcartTurnAngle,boxcartTiltAngle), 0.25f);
					}
				}
		}
	}
	
	/// <summary>
	/// Keeps the runner moving without real steps by resetting its idle timer and feeding a fixed
	/// 0.1 s step interval into the acceleration calculation.
	/// </summary>
	public void InAction() {
		playerRMC.timeSinceLastStep= 0f; // need to keep resetting because otherwise it will stop if last step was a long while ago
		// we use 0.1 because we don't know if he next step was left or right so it doesn't matter
		// what the correct time is (fast/slow) but we do need the timer to keep resetting and the ball keep riding
		elapsedTimeBetweenSteps=0.1f;
		CalculateSpeedPlayer();
	}
	
	/// <summary>
	/// Foot-down for the left foot: raises sneak or balance noise in those states, counts a step
	/// for achievements, updates the UI and sets the down flags.
	/// </summary>
	public void PutLeftFootDown() {
		if(sneakingState == 2) {
			
			// Sneak step 1 is set only when the left tiptoe animation is not already playing.
			if(!athleteAnim.athleteAnim.IsPlaying("Tip Toe Walk Left")) {
				currentSneakStep = 1; // first step right - we must have lifted left foot, then right, then left
			}	
				
			//check for bad noise
			sneakNoiseLevel++;
			if(sneakNoiseLevel >= 5f) {
				sneakNoiseLevel = 5f;
			}
			
			// Random.Range with ints excludes the upper bound, so any squeak clip in the array can
			// be picked.
			audioCreakSFX.clip = sndSneakSqueek[UnityEngine.Random.Range(0, sndSneakSqueek.Length)];
			audioCreakSFX.volume = maxSfxVolume;
			audioCreakSFX.Play();
		} 
		
		if(balancingState == 3) {
			
			// Balance step 1 starts only when no balancing walk is playing, noise is under 3 and
			// no step is in progress; from 0 noise, four steps bring it to 3.2 and block this.
			if(!athleteAnim.athleteAnim.IsPlaying("Balancing Walk Right First") &&
			   !athleteAnim.athleteAnim.IsPlaying("Balancing Walk Left First")
			   &&(balanceNoiseLevel < 3f)
			   &&(currentBalanceStep == 0)) {
				currentBalanceStep = 1; // first step right - we must have lifted left foot, then right, then left
			}	
			
			//check for bad noise
			balanceNoiseLevel+= 0.8f;
			if(balanceNoiseLevel >= 5f) {
				balanceNoiseLevel = 5f;
			}
		}
		
		// Each foot-down counts as a step, whatever the sneaking or balancing state.
		HandleStepsAchievements();
		uiAmazon.LeftFootDown();
		leftFootDown = true;
		leftFootUp = false;
	}
	
	/// <summary>
	/// Right-foot twin of PutLeftFootDown, differing only in which tiptoe animation is checked and
	/// which UI call is made.
	/// </summary>
	public void PutRightFootDown() {
		if(sneakingState == 2) {
			if(!athleteAnim.athleteAnim.IsPlaying("Tip Toe Walk Right")) {
				currentSneakStep = 1; // first step right
			}
			
			//check for bad noise
			sneakNoiseLevel++;
			if(sneakNoiseLevel >= 5f) {
				sneakNoiseLevel = 5f;
			}
			
			audioCreakSFX.clip = sndSneakSqueek[UnityEngine.Random.Range(0, sndSneakSqueek.Length)];
			audioCreakSFX.volume = maxSfxVolume;
			audioCreakSFX.Play();
		} 
		
		if(balancingState == 3) {
			
			if(!athleteAnim.athleteAnim.IsPlaying("Balancing Walk Left First") &&
			   !athleteAnim.athleteAnim.IsPlaying("Balancing Walk Right First")
			   &&(balanceNoiseLevel < 3f)
			   &&(currentBalanceStep == 0)) {
				currentBalanceStep = 1;
			}	
			
			//check for bad noise
			balanceNoiseLevel+= 0.8f;
			if(balanceNoiseLevel >= 5f) {
				balanceNoiseLevel = 5f;
			}
		}
		
		HandleStepsAchievements();
		uiAmazon.RightFootDown();
		rightFootDown = true;
		rightFootUp = false;
	}
	
	/// <summary>
	/// Starts the run from a standstill: both foot handlers register steps, then the given gears,
	/// animation and speed are set and any playing animation is stopped.
	/// </summary>
	public void LaunchPlayerIntoRun(int currentGear, int targetGear, int currentAnim, float speed) {
		// LeftFoot and RightFoot only act when raceStatus is above RACE_3.
		LeftFoot();
		RightFoot();
		athleteAnim.isStanding = false;
		
		playerRMC.currentGear = currentGear;
		playerRMC.targetGear = targetGear;
		athleteAnim.currentAnim = currentAnim;
		playerRMC.speed = speed;
		athleteAnim.athleteAnim.Stop();
	}
	
	/// <summary>
	/// Advances one step of a climb: the athlete tweens to the next step position over 0.25 s if it
	/// is the first step or is within 3 units of it. Presses during a step animation are queued,
	/// and a press after the last step near its position ends the climb state.
	/// </summary>
	public void TakeNextStep() {
		// The queue is cleared on every call and set again below only if a step animation is still
		// running.
		takeStepQueue = 0;
		if(steepSteps.currentStep < steepSteps.steps.Length
		   && !athleteAnim.athleteAnim.IsPlaying("Run Up Steps Left")
		   && !athleteAnim.athleteAnim.IsPlaying("Run Up Steps Right")) {
			
			//first step has no big transition, need to cut off the wind up
			if(steepSteps.currentStep == 0 || Vector3.Distance(athleteAnimGO.transform.position, 
			   steepSteps.steps[steepSteps.currentStep].transform.position) < 3.0f) {
				// The step index advances at once, before the 0.25 s tween ends.
				LeanTween.move(athleteAnimGO, steepSteps.steps[steepSteps.currentStep].transform.position, 0.25f);
				steepSteps.currentStep += 1;
				
				// if we have stepped through all the steps
				if(steepSteps.currentStep >= steepSteps.steps.Length) {
					print("STOP CLIMBING STEPS");
					// After the last step the run starts in gear 3 aiming for gear 5 at 55 percent
					// of top speed.
					athleteAnim.isClimbingSteps = false;
					// launch player into the run
					LaunchPlayerIntoRun(3, 5, 4, playerRMC.maxSpeed * 0.55f);
					athleteAnim.TakeStepAnim(true);
				} else {
					athleteAnim.TakeStepAnim(false);
				}
			} else {
				// do not lift foot up when we haven't stepped properly
			}
		} else {
			// Steps remain but one is mid-animation, so the press is queued rather than lost.
			if(steepSteps.currentStep < steepSteps.steps.Length 
			   && (athleteAnim.athleteAnim.IsPlaying("Run Up Steps Left") 
			       || athleteAnim.athleteAnim.IsPlaying("Run Up Steps Right"))) {
				// queue the next step if we are in the middle of the current step
				if(takeStepQueue == 0) {
					takeStepQueue = 1;	
				}
			} else {
				// we have taken a timely step at the end of the steps, reset the goingToClimb steps status
				if(Vector3.Distance(athleteAnimGO.transform.position, 
				   steepSteps.steps[steepSteps.steps.Length-1].transform.position) < 1.0f) {
					// Within 1 unit of the final step the climb is treated as finished.
					takeStepQueue = 0;
					climbingStepsState = 0;
				}
			}
		}
	}
	
	/// <summary>
	/// Left step during a race: plays a footstep, then starts the run if no step has been taken
	/// (standing start) or lastStepId is 2 (scared start). Otherwise it updates the acceleration
	/// from the time since the last step and, when climbing, advances the climb.
	/// </summary>
	public void LeftFoot() {
		// raceStatus must be above RACE_3, so of the listed constants only RACE_2, RACE_1,
		// RACE_GO_CD and RACE_OVER allow steps.
		if (raceStatus>RACE_3 && !isHeadingToStoppingPoint) {
			if(currentRaceTrackOn == 3 || currentRaceTrackOn == 4) {
				audioLeftFootSFX.clip = snd_footstepSteps[UnityEngine.Random.Range(0, snd_footstepSteps.Length)];
				audioLeftFootSFX.Play();
			}else if (!isOpeningTempleDoor) {
				audioLeftFootSFX.clip = snd_footstep[UnityEngine.Random.Range(0, snd_footstep.Length)];
				audioLeftFootSFX.Play();
			}
			
			stepId = 1;
			// This start branch sets movingStatus and run status; neither start branch resets
			// elapsedTimeBetweenSteps.
			if (lastStepId==2) {
				movingStatus = 1;
				
				playerRMC.runStatus = RunnerMoveControl.RUN_START;
				athleteAnim.GoRunningScaredStart();
			} else if (lastStepId==0) {
				movingStatus = 1;
				
				playerRMC.runStatus = RunnerMoveControl.RUN_START;
				athleteAnim.GoStandingStart();
			} else {
				// The interval must be passed before it is zeroed; swapping these lines would
				// always report a 0 s gap.
				CalculateSpeedPlayer();
				elapsedTimeBetweenSteps=0;
				
				if(climbingStepsState == 1 && airborneState.isClimbingSteps) {
					TakeNextStep();
				}
			}
			lastStepId = stepId;
			
		}
		
	}
	
	/// <summary>
	/// Copies the step interval to the runner before asking it to recompute acceleration, which
	/// depends on that value.
	/// </summary>
	private void CalculateSpeedPlayer() {
		playerRMC.elapsedTimeBetweenSteps = elapsedTimeBetweenSteps;
		playerRMC.CalculateAccelerationRate();
	}
	
	/// <summary>
	/// Right step during a race; same as LeftFoot but with stepId 3 and no scared-start branch.
	/// </summary>
	public void RightFoot() {
		if (raceStatus>RACE_3 && !isHeadingToStoppingPoint) {
			if(currentRaceTrackOn == 3 || currentRaceTrackOn == 4) {
				audioRightFootSFX.clip = snd_footstepSteps[UnityEngine.Random.Range(0, snd_footstepSteps.Length)];
				audioRightFootSFX.Play();
			}else if (!isOpeningTempleDoor) {
				audioRightFootSFX.clip = snd_footstep[UnityEngine.Random.Range(0, snd_footstep.Length)];
				audioRightFootSFX.Play();
			}
			
			
			stepId = 3;
			// Only a first-ever step starts the run here; after a left step this counts as a
			// normal stride.
			if (lastStepId==0) {
				movingStatus = 1;
				
				playerRMC.runStatus = RunnerMoveControl.RUN_START;
				athleteAnim.GoStandingStart();
			} else {
				CalculateSpeedPlayer();
				elapsedTimeBetweenSteps=0;
				
				if(climbingStepsState == 1 && airborneState.isClimbingSteps) {
					TakeNextStep();
				}
			}
			lastStepId = stepId;
		}
	}
	
	/// <summary>
	/// Marks the right foot lifted; the up and down flags are always set as opposites.
	/// </summary>
	public void LiftRightFootUp() {
		uiAmazon.RightFootUp();
		rightFootUp = true;
		rightFootDown = false;
	}
	
	/// <summary>
	/// Marks the left foot lifted, mirroring LiftRightFootUp.
	/// </summary>
	public void LiftLeftFootUp() {
		uiAmazon.LeftFootUp();
		leftFootUp = true;
		leftFootDown = false;
	}
	
}
