/*
 * Plays a timed intro cut scene. Start dresses the runner from the current player profile and then
 * removes the dressing components. It also sets eight camera clips to play once on layer 3 and
 * starts the first. Update steps cutSceneState from 1 to 8 at fixed times on elapsedTimeScene;
 * each step plays the next clip and may play a sound, swap scenery or place tiles. Meanwhile it
 * fades the ambient and waterfall loops. One second after clip 8 starts, it stores race course 1
 * for the player, calls DisplayLoading for the next world, and destroys the scene root and this
 * object.
 */
using UnityEngine;

public class SplashDownCutScene : MonoBehaviour {
	public GameObject eveythingInSceneGO;
	public CustomizationMaterials _runnerCustomization;
	public GUIStyle labelFont;
	public Animation athleteAnim;
	public GameObject athleteGO;
	public GameObject parachuteGO;
	public RunnerGetDressed runnerOutfit;
	public Camera gameCame;
	public GameObject jungleIntro1to4GO;
	public GameObject jungleIntro5GO;
	public GameObject[] tilesGO;
	public Vector3[] tilesPos;
	public Vector3[] tilesRot;
	
	/// <summary>
	/// Values 1 to 8 name the clip now playing; 9 marks that the hand-off to the next scene has
	/// been made.
	/// </summary>
	public int cutSceneState;
	/// <summary>
	/// Reset to zero on entering state 8; it times only the one-second hold before the scene is
	/// left.
	/// </summary>
	public float elapsedTime;
	/// <summary>
	/// Seconds since the first Update. It is never reset, so every threshold in Update is an
	/// absolute time; for example, clip 4 starts at 5.64 s.
	/// </summary>
	public float elapsedTimeScene;
	
	public LoadingScript loadPrefab;
	public LanguageText language;
	
	private int currentPlayerProfile;
	
	public AudioSource ambientSource;
	public AudioSource waterfallSource;
	public AudioSource splashSource;
	public AudioSource wahSource;
	
	public AudioClip sndAmbient;
	public AudioClip sndWaterfall;
	public AudioClip sndSplash;
	public AudioClip sndWah;
	
	private int debugOn;
	public GameObject fpsGO;
	
	/// <summary>
	/// Read once in Start. Every volume in this script is a share of it or is capped at it.
	/// </summary>
	private float maxSfxVolume;
	
	void Start() {
		maxSfxVolume = PlayerProfiles.GetSfxVolume();
		
		// A stored value of 1 shows the frame-rate object; any other value, including 0 for a
		// missing key, hides it.
		debugOn = PlayerPrefs.GetInt("debugOn");
		if(debugOn == 1) {
			fpsGO.SetActive(true);
		}
		else {
			fpsGO.SetActive(false);
		}
	
		ambientSource.clip = sndAmbient;
		ambientSource.loop = true;
		waterfallSource.clip = sndWaterfall;
		waterfallSource.loop = true;
		
		// Both loops start at a fifth of the effects volume, and Update raises them from there.
		ambientSource.volume = (0.2f * maxSfxVolume);
		waterfallSource.volume = (0.2f * maxSfxVolume);
		
		splashSource.clip = sndSplash;
		splashSource.volume = maxSfxVolume;
		
		ambientSource.Play();
		waterfallSource.Play();
		
		wahSource.clip = sndWah;
		wahSource.volume = maxSfxVolume;
		
		language.SetUpLanguage();
		loadPrefab.SetUpLoading();
		
		currentPlayerProfile = PlayerProfiles.GetCurrentPlayer();
		
		//CUSTOMISATION
		int skinId = PlayerProfiles.GetSkinId(currentPlayerProfile);  
        int genderId = PlayerProfiles.GetGender(currentPlayerProfile);
        int topId = PlayerProfiles.GetTopId(currentPlayerProfile);
        int shortsId = PlayerProfiles.GetShortsId(currentPlayerProfile);
        int shoesId = PlayerProfiles.GetShoesId(currentPlayerProfile);
        int hairStyleId = PlayerProfiles.GetHairStyleId(currentPlayerProfile);
        int hairColId = PlayerProfiles.GetHairColId(currentPlayerProfile);
        int eyesId = PlayerProfiles.GetEyesId(currentPlayerProfile);
        int socksId = PlayerProfiles.GetSocksId(currentPlayerProfile);
        int wristbandId = PlayerProfiles.GetWristbandId(currentPlayerProfile);
        int hatId = PlayerProfiles.GetHatId(currentPlayerProfile);
		
		// Eye colour, gender and skin are applied before the clothing, and hair colour before hair
		// style; currentGender is set before SetSkin and ActiveGender run.
		runnerOutfit.SetEyeCol(eyesId);
        runnerOutfit.currentGender = genderId;
        runnerOutfit.SetSkin(skinId);      
        runnerOutfit.ActiveGender(genderId);           

        runnerOutfit.PutOnShorts(shortsId);
        runnerOutfit.PutOnTop(topId);
        runnerOutfit.PutOnShoes(shoesId);
        runnerOutfit.SetHairCol(hairColId);
        runnerOutfit.PutOnHairStyle(hairStyleId);
        runnerOutfit.PutOnSocks(socksId);
        runnerOutfit.PutOnWristbands(wristbandId);
        runnerOutfit.PutOnHat(hatId, -1);

		//destroy any unused bodyparts
		runnerOutfit.DestroyUnusedBodyParts();
		runnerOutfit.DestroyBoxkart();
		runnerOutfit.DestroyTricycle();
		runnerOutfit.DestroySpiderWeb();
		runnerOutfit.DestroyTempleDoor();
		
		//destroy customisation code
        Destroy(runnerOutfit.GetComponent<RunnerGetDressed>());
        _runnerCustomization.DestroyCustomizationManager();
		//end customisation
		
		//start animations
		athleteAnim["Game Intro Cut Scene Cam - 1"].layer = 3;
		athleteAnim["Game Intro Cut Scene Cam - 1"].wrapMode = WrapMode.Once;
		athleteAnim["Game Intro Cut Scene Cam - 2"].layer = 3;
		athleteAnim["Game Intro Cut Scene Cam - 2"].wrapMode = WrapMode.Once;
		athleteAnim["Game Intro Cut Scene Cam - 3"].layer = 3;
		athleteAnim["Game Intro Cut Scene Cam - 3"].wrapMode = WrapMode.Once;
		athleteAnim["Game Intro Cut Scene Cam - 4"].layer = 3;
		athleteAnim["Game Intro Cut Scene Cam - 4"].wrapMode = WrapMode.Once;
		athleteAnim["Game Intro Cut Scene Cam - 5"].layer = 3;
		athleteAnim["Game Intro Cut Scene Cam - 5"].wrapMode = WrapMode.Once;
		athleteAnim["Game Intro Cut Scene Cam - 6"].layer = 3;
		athleteAnim["Game Intro Cut Scene Cam - 6"].wrapMode = WrapMode.Once;
		athleteAnim["Game Intro Cut Scene Cam - 7"].layer = 3;
		athleteAnim["Game Intro Cut Scene Cam - 7"].wrapMode = WrapMode.Once;
		athleteAnim["Game Intro Cut Scene Cam - 8"].layer = 3;
		athleteAnim["Game Intro Cut Scene Cam - 8"].wrapMode = WrapMode.Once;
		
		athleteAnim.Play("Game Intro Cut Scene Cam - 1");
		cutSceneState = 1;	
		
		// The narrower view and the second jungle set parked 1000 units away belong to the first
		// part of the scene; state 5 reverses both.
		gameCame.fieldOfView = 54.5f;
		jungleIntro5GO.transform.position = new Vector3(1000.0f, 1000.0f, 1000.0f);
	}
	
	void Update() {
		// Before state 9, ambient rises by one volume unit per second until it reaches
		// maxSfxVolume. Waterfall rises only from state 3 on, and only while it is at or below
		// half of max. With max 1, it goes from 0.2 to just over 0.5 in about 0.3 s.
		if(cutSceneState < 9) {
			if(ambientSource.volume < maxSfxVolume) {
				ambientSource.volume += Time.deltaTime;
			}
		
			if(cutSceneState > 2 && waterfallSource.volume <= (0.5f * maxSfxVolume)) {
				waterfallSource.volume += Time.deltaTime;
			}
		}
		else {
			if(ambientSource.volume >= 0.0f) {
				ambientSource.volume -= Time.deltaTime;
			}
		
			if(waterfallSource.volume >= 0.0f) {
				waterfallSource.volume -= Time.deltaTime;
			}
		}

		elapsedTimeScene += Time.deltaTime;
		
		// Each state waits for its absolute time and then starts the next clip. The else-if chain
		// allows at most one transition per frame.
		if(cutSceneState == 1) {
			if(elapsedTimeScene >= 1.65f) {
				athleteAnim.Play("Game Intro Cut Scene Cam - 2");
				cutSceneState = 2;
			}
		}
		else if(cutSceneState == 2) {
			if(elapsedTimeScene >= 3.31f) {
				athleteAnim.Play("Game Intro Cut Scene Cam - 3");
				cutSceneState = 3;
			}
		}
		else if(cutSceneState == 3) {
			// At 5.64 s the fourth clip starts together with the wah sound.
			if(elapsedTimeScene >= 5.64f) {
				athleteAnim.Play("Game Intro Cut Scene Cam - 4");
				cutSceneState = 4;
				wahSource.Play();
			}	
		}
		else if(cutSceneState == 4) {
			// At 6.4 s the splash plays and the view widens to 80. The first jungle set moves out
			// to 1000 units and the second moves to the origin.
			if(elapsedTimeScene >= 6.4f) {
				cutSceneState = 5;
				athleteAnim.Play("Game Intro Cut Scene Cam - 5");
				splashSource.Play();
				
				gameCame.fieldOfView = 80.0f;
				jungleIntro1to4GO.transform.position = new Vector3(1000.0f, 1000.0f, 1000.0f);
				jungleIntro5GO.transform.position = new Vector3(0.0f, 0.0f, 0.0f);
			}
		}
		else if(cutSceneState == 5) {
			// At 7.96 s the parachute is hidden and each tile takes tilesPos[i] and tilesRot[i].
			// Both arrays need at least tilesGO.Length entries.
			if(elapsedTimeScene >= 7.96f) {
				athleteAnim.Play("Game Intro Cut Scene Cam - 6");
				cutSceneState = 6;
				parachuteGO.SetActive(false);
				
				//move tiles
				for(int i = 0; i < tilesGO.Length; i++) {
					tilesGO[i].transform.position = tilesPos[i];
					tilesGO[i].transform.eulerAngles = tilesRot[i];
				}
			}
		}
		else if(cutSceneState == 6) {
			if(elapsedTimeScene >= 12.52f) {
				athleteAnim.Play("Game Intro Cut Scene Cam - 7");
				cutSceneState = 7;
			}
		}
		else if(cutSceneState == 7) {
			if(elapsedTimeScene >= 14.15f) {
				athleteAnim.Play("Game Intro Cut Scene Cam - 8");
				cutSceneState = 8;
				elapsedTime = 0.0f;
			}
		}
		else if(cutSceneState == 8) {
			elapsedTime += Time.deltaTime;
		
			if(elapsedTime >= 1.0f) {
				// Course 1 is stored and the loops are stopped before loading. Setting state 9
				// keeps this branch from running again before the destruction takes effect.
				PlayerProfiles.SetPlayerCurrentRaceCourse(currentPlayerProfile, 1);
				
				ambientSource.Stop();
				waterfallSource.Stop();

				loadPrefab.DisplayLoading("World 2 Aztec Theme Park", 4);
				cutSceneState = 9;
				Destroy(eveythingInSceneGO);
				Destroy(gameObject);
				
				System.GC.Collect();
			}
		}
		
		// Checked every frame, this trims the small overshoot of the waterfall fade-in back to
		// maxSfxVolume.
		if(waterfallSource.volume > maxSfxVolume) {
			waterfallSource.volume = maxSfxVolume;
		}
	}
}
