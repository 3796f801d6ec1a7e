/*
 * Plays the zombie-island intro cutscene. Start dresses the runner from the current player
 * profile, removes the dressing components, sets the camera shots to loop, and enters state 1.
 * Update moves cutSceneState through seven camera shots by total scene time, and each cut flashes
 * black and fades out over half a second. State 5 pauses the clock until the speech bubble has
 * shown every message. State 8 saves the course, shows loading for the next world, and destroys
 * the scene.
 */
using UnityEngine;

public class IntroZombieCutScene : MonoBehaviour {
	public GameObject eveythingInSceneGO;
	public CustomizationMaterials _runnerCustomization;
	
	public GUIStyle labelFont;
	public Animation zombieSceneCamAnim;
	
	public Animation athleteAnim;
	
	public GameObject athleteGO;
	
	public SpeechBubbleBehaviour speechBubble;
	private string[] introWalkieTalkieSpeech;
	
	public RunnerGetDressed runnerOutfit;
	
	
	public Material fadeOutBlack;
	
	public int cutSceneState;
	private float elapsedTime;
	
	private float elapsedTimeScene;
	
	private bool canMeasureTime = true;
	
	public LoadingScript loadPrefab;
	
	public LanguageText language;
	
	private int currentPlayerProfile;
	
	private int debugOn;
	
	private float alphaFade;
	private int fadeState;
	
	// Use this for initialization
	void Start () {
		
		debugOn = PlayerPrefs.GetInt("debugOn");
		
		// The fade overlay starts fully transparent.
		alphaFade = 0.0f;
		fadeOutBlack.color = new Color (0,0,0 ,alphaFade);
		
		// Language data must be set up before the story lines are read. The first entry is the
		// list of lines given to the speech bubble.
		language.SetUpLanguage();
		loadPrefab.SetUpLoading();
		introWalkieTalkieSpeech = language.levelStoryIntroZombie[0];
		
		currentPlayerProfile = PlayerProfiles.GetCurrentPlayer();
		print("=>currentPlayerProfile = " + currentPlayerProfile);
		
		int currentSkinId = PlayerProfiles.GetSkinId(currentPlayerProfile);
		int currentGenderId = PlayerProfiles.GetGender(currentPlayerProfile);
		
		int currentTopId = PlayerProfiles.GetTopId(currentPlayerProfile);
		int currentBottomsId = PlayerProfiles.GetShortsId(currentPlayerProfile);
		int currentShoesId = PlayerProfiles.GetShoesId(currentPlayerProfile);
		
		int currentHairStyleId = PlayerProfiles.GetHairStyleId(currentPlayerProfile);
		int currentHairColId = PlayerProfiles.GetHairColId(currentPlayerProfile);
		int currentEyesId = PlayerProfiles.GetEyesId(currentPlayerProfile);
		int currentSocksId = PlayerProfiles.GetSocksId(currentPlayerProfile);
		int currentWristbandId = PlayerProfiles.GetWristbandId(currentPlayerProfile);
		int currentHatId = PlayerProfiles.GetHatId(currentPlayerProfile);
		
		print("=>CURRENT currentGenderId = " + currentGenderId);
		print("=>CURRENT currentSkinId = " + currentSkinId);
		print("=>CURRENT currentTopId = " + currentTopId);
		print("=>CURRENT currentBottomsId = " + currentBottomsId);
		print("=>CURRENT currentShoesId = " + currentShoesId);
		print("=>CURRENT currentHairStyleId = " + currentHairStyleId);
		print("=>CURRENT currentHairColId = " + currentHairColId);
		print("=>CURRENT currentEyesId = " + currentEyesId);
		print("=>CURRENT currentSocksId = " + currentSocksId);
		print("=>CURRENT currentWristbandId = " + currentWristbandId);
		print("=>CURRENT currentHatId = " + currentHatId);
		
		runnerOutfit.SetEyeCol(currentEyesId);
		runnerOutfit.currentGender = currentGenderId;
		runnerOutfit.SetSkin(currentSkinId);
		runnerOutfit.ActiveGender(currentGenderId);
		runnerOutfit.PutOnShorts(currentBottomsId);
		runnerOutfit.PutOnTop(currentTopId);
		runnerOutfit.PutOnShoes(currentShoesId);
		runnerOutfit.SetHairCol(currentHairColId);
		runnerOutfit.PutOnHairStyle(currentHairStyleId);
		runnerOutfit.PutOnSocks(currentSocksId);
		runnerOutfit.PutOnWristbands(currentWristbandId);
		runnerOutfit.PutOnHat(currentHatId, -1);
		runnerOutfit.DestroyUnusedBodyParts();
		runnerOutfit.DestroyBoxkart();
		runnerOutfit.DestroyTricycle();
		runnerOutfit.DestroySpiderWeb();
		runnerOutfit.DestroyTempleDoor();
		
		// Dressing happens only here, before the dressing component and the customization manager
		// are destroyed.
		Destroy(runnerOutfit.GetComponent<RunnerGetDressed>());
		_runnerCustomization.DestroyCustomizationManager();
		
		
		
		athleteAnim["Run 3"].layer = 3;
		// PingPong plays the run forward then backward, so it repeats without a hard jump.
		athleteAnim["Run 3"].wrapMode = WrapMode.PingPong;
		athleteAnim.Play("Run 3");
		
		// Every shot loops, so each holds until the next Play replaces it.
		zombieSceneCamAnim["Zombie_Intro_Shot_01"].layer = 3;
		zombieSceneCamAnim["Zombie_Intro_Shot_01"].wrapMode = WrapMode.Loop;
		
		zombieSceneCamAnim["Zombie_Intro_Shot_02"].layer = 3;
		zombieSceneCamAnim["Zombie_Intro_Shot_02"].wrapMode = WrapMode.Loop;
		
		zombieSceneCamAnim["Zombie_Intro_Shot_03"].layer = 3;
		zombieSceneCamAnim["Zombie_Intro_Shot_03"].wrapMode = WrapMode.Loop;
		
		zombieSceneCamAnim["Zombie_Intro_Shot_04"].layer = 3;
		zombieSceneCamAnim["Zombie_Intro_Shot_04"].wrapMode = WrapMode.Loop;
		
		zombieSceneCamAnim["Zombie_Intro_Shot_05"].layer = 3;
		zombieSceneCamAnim["Zombie_Intro_Shot_05"].wrapMode = WrapMode.Loop;
		
		zombieSceneCamAnim["Zombie_Intro_Shot_06"].layer = 3;
		zombieSceneCamAnim["Zombie_Intro_Shot_06"].wrapMode = WrapMode.Loop;
		
		zombieSceneCamAnim["Zombie_Intro_Shot_07"].layer = 3;
		zombieSceneCamAnim["Zombie_Intro_Shot_07"].wrapMode = WrapMode.Loop;
		
		zombieSceneCamAnim.Play("Zombie_Intro_Shot_01");
		
		
		cutSceneState = 1; // 1 = stage 1 - camera pans around - to 3.27 duration
		
	}
	
	private void Update()
	{
		// The clock stops only during state 5, so later thresholds count scene time without the
		// dialogue. For example, if the talk takes 10 s, shot 7 still starts at 22 s on this
		// clock.
		if(canMeasureTime)
		{
			elapsedTimeScene += Time.deltaTime;
		}
		
		if(fadeState == 1)
		{
			// Alpha falls by 2 per second, so each black flash fades in 0.5 s. It can dip slightly
			// below 0 on the last frame.
			alphaFade -= Time.deltaTime * 2;
			
			fadeOutBlack.color = new Color (0, 0, 0, alphaFade);
			
			if(alphaFade <= 0)
			{
				fadeState = 0;
			}
		}
		
		if(cutSceneState == 1)
		{
			// Each cut sets alpha to 1 and starts the fade. The thresholds are absolute times from
			// scene start: 3.27, 6.43, 13, 19.56, then 22 and 26 after the dialogue.
			if(elapsedTimeScene >= 3.27f)
			{
				alphaFade = 1.0f;
				fadeOutBlack.color = new Color (0, 0, 0, alphaFade);
				fadeState = 1;
				
				print("=>switch to Stage 2: elapsedTimeScene = " + elapsedTimeScene);
				zombieSceneCamAnim.Play("Zombie_Intro_Shot_02");
				cutSceneState = 2;
			}
		}
		else if(cutSceneState == 2)
		{
			if(elapsedTimeScene >= 6.43f)
			{
				alphaFade = 1.0f;
				fadeOutBlack.color = new Color (0, 0, 0, alphaFade);
				fadeState = 1;
				
				print("=>switch to Stage 3: elapsedTimeScene = " + elapsedTimeScene);
				zombieSceneCamAnim.Play("Zombie_Intro_Shot_03");
				cutSceneState = 3;
			}
		}
		else if(cutSceneState == 3)
		{
			if(elapsedTimeScene >= 13)
			{
				alphaFade = 1.0f;
				fadeOutBlack.color = new Color (0, 0, 0, alphaFade);
				fadeState = 1;
				
				print("=>switch to Stage 4: elapsedTimeScene = " + elapsedTimeScene);
				zombieSceneCamAnim.Play("Zombie_Intro_Shot_04");
				cutSceneState = 4;
			}
		}
		else if(cutSceneState == 4)
		{
			if(elapsedTimeScene >= 19.56f)
			{
				alphaFade = 1.0f;
				fadeOutBlack.color = new Color (0, 0, 0, alphaFade);
				fadeState = 1;
				
				print("=>switch to Stage 5: elapsedTimeScene = " + elapsedTimeScene);
				cutSceneState = 5;
				zombieSceneCamAnim.Play("Zombie_Intro_Shot_05");
				
				speechBubble.Initialize(introWalkieTalkieSpeech);
				// The bubble is initialised first, then told not to animate in.
				speechBubble.shouldAnimateIn = false;
			}
		}
		else if(cutSceneState == 5)
		{
			
			// This is set every frame of state 5. Time resumes at about 19.56 s once shot 6
			// starts, so shot 6 runs about 2.4 s.
			canMeasureTime = false;
			
			if(speechBubble.allMessagesDisplayed)
			{
				alphaFade = 1.0f;
				fadeOutBlack.color = new Color (0, 0, 0, alphaFade);
				fadeState = 1;
				
				print("=>switch to Stage 6: elapsedTimeScene = " + elapsedTimeScene);
				zombieSceneCamAnim.Play("Zombie_Intro_Shot_06");
				cutSceneState = 6;
				
				canMeasureTime = true;
				speechBubble.gameObject.SetActive(false);
			}
		}
		else if(cutSceneState == 6)
		{
			if(elapsedTimeScene >= 22)
			{
				alphaFade = 1.0f;
				fadeOutBlack.color = new Color (0, 0, 0, alphaFade);
				fadeState = 1;
				
				print("=>switch to Stage 7: elapsedTimeScene = " + elapsedTimeScene);
				zombieSceneCamAnim.Play("Zombie_Intro_Shot_07");
				cutSceneState = 7;
			}
		}
		else if(cutSceneState == 7)
		{
			if(elapsedTimeScene >= 26)
			{
				print("=>switch to Stage 8: elapsedTimeScene = " + elapsedTimeScene);
				cutSceneState = 8;
				
				elapsedTime = 0;
			}
		}
		else if(cutSceneState == 8)
		{
			// State 8 runs for one frame. It stores course 1 for the player and starts loading the
			// next world, then state 9, which has no branch, stops it from repeating.
			PlayerProfiles.SetPlayerCurrentRaceCourse(currentPlayerProfile, 1);
			
			loadPrefab.DisplayLoading("World 3 Zombie Island", 4);
			
			cutSceneState = 9;
			Destroy(eveythingInSceneGO);
			Destroy(gameObject);
			// Forces a garbage collection right after the scene objects are destroyed.
			System.GC.Collect();
		}
	}
}
