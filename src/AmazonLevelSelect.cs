/*
 * Drives the Amazon and Zombie menu scenes. On Start it sets up language and loading and reads the
 * current profile index. In the two event-select scenes it then dresses the runner model from that
 * profile's stored ids and sizes a name panel above it. The public Select methods are button
 * handlers: each plays the exit sound, records a scene name in sceneToLoad and hands it to
 * loadPrefab.DisplayLoading. The handlers that enter a cutscene or gameplay first stop the menu
 * music.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class AmazonLevelSelect : MonoBehaviour
{
	//Loading the player's profile
	public CustomizationMaterials _runnerCustomization;
	//Loading Sounds
	public SFXManager sFX;
	//Level Select Buttons
	public string sceneToLoad;
	private int currentRaceTrackOn;
	/// <summary>
	/// Index of the active profile, set in Start before LoadPlayerProfile runs and passed to every
	/// PlayerProfiles getter there.
	/// </summary>
	public int currentPlayerProfile;
	public int currentCourseLevel;

    //LoadFromMenus
 	public LoadingScript loadPrefab;
    //Setting the language the user wants to play in
    public LanguageText language;


	[Header("Player Profiles")]
	//Player Profile char Info
	[SerializeField]
	private SelectProfileGroup _runnerProfile;

	/// <summary>
	/// Longer names are clamped to this width; shorter ones keep their preferred width, always at
	/// NAME_TEXT_HEIGHT.
	/// </summary>
	private const int NAME_TEXT_MAX_WIDTH = 400;
	private const int NAME_TEXT_HEIGHT = 80;
	/// <summary>
	/// Added to the final text width to size the background panel, so a 150-wide name gets a
	/// 350-wide panel.
	/// </summary>
	private const int NAME_PANEL_X_PADDING = 200;
	private const int NAME_PANEL_HEIGHT = 100;

	// Use this for initialization
	void Start () {
        //Setting the language the user wants to play in
        language.SetUpLanguage();
        loadPrefab.SetUpLoading();

		// Must be read before LoadPlayerProfile, since every profile lookup there uses this index.
		currentPlayerProfile = PlayerProfiles.GetCurrentPlayer ();
		print ("=>currentPlayerProfile = " + currentPlayerProfile);
		// Writes 1 to the SFX setting each time this scene starts, overwriting whatever value was
		// stored.
		PlayerPrefs.SetInt ("settingsSFX", 1);
		// Only these two scene names load the runner model; in any other scene using this script,
		// _runnerProfile is never touched.
		if (SceneManager.GetActiveScene ().name == "Amazon Event Select" || SceneManager.GetActiveScene ().name == "Zombie Event Select") {
			LoadPlayerProfile ();
		}
	}

	private void LoadPlayerProfile() {
		// Every id below is read for the same profile index and applied to this one
		// RunnerGetDressed; gender is assigned as a field before the skin and clothing calls.
		RunnerGetDressed runnerGetDressed = _runnerProfile.runnerOutfit;
		int playerGender = PlayerProfiles.GetGender (currentPlayerProfile);
		print ("Profile " + currentPlayerProfile + "=>" + "SetupPlayerProfile: selectedProfile[" + currentPlayerProfile + "] genderID[" + playerGender + "]");
		runnerGetDressed.currentGender = playerGender;

		int playerSkin = PlayerProfiles.GetSkinId (currentPlayerProfile);
		print ("Profile " + currentPlayerProfile + "=>" + "SetupPlayerProfile: selectedProfile[" + currentPlayerProfile + "] skinID[" + playerSkin + "]");
		runnerGetDressed.SetSkin (playerSkin);

		int playerTop = PlayerProfiles.GetTopId (currentPlayerProfile);
		print ("Profile " + currentPlayerProfile + "=>" + "SetupPlayerProfile: selectedProfile[" + currentPlayerProfile + "] topID[" + playerTop + "]");
		runnerGetDressed.PutOnTop (playerTop);

		int playerBottom = PlayerProfiles.GetShortsId (currentPlayerProfile);
		print ("Profile " + currentPlayerProfile + "=>" + "SetupPlayerProfile: selectedProfile[" + currentPlayerProfile + "] bottomsID[" + playerBottom + "]");
		runnerGetDressed.PutOnShorts (playerBottom);

		int playerFeet = PlayerProfiles.GetShoesId (currentPlayerProfile);
		print ("Profile " + currentPlayerProfile + "=>" + "SetupPlayerProfile: selectedProfile[" + currentPlayerProfile + "] shoesID[" + playerFeet + "]");
		runnerGetDressed.PutOnShoes (playerFeet);

		int playerHairCol = PlayerProfiles.GetHairColId (currentPlayerProfile);
		print ("Profile " + currentPlayerProfile + "=>" + "SetupPlayerProfile: selectedProfile[" + currentPlayerProfile + "] hairColID[" + playerHairCol + "]");
		runnerGetDressed.SetHairCol (playerHairCol);

		int playerHairStyle = PlayerProfiles.GetHairStyleId (currentPlayerProfile);
		print ("Profile " + currentPlayerProfile + "=>" + "SetupPlayerProfile: selectedProfile[" + currentPlayerProfile + "] hairStyleID[" + playerHairStyle + "]");
		runnerGetDressed.PutOnHairStyle (playerHairStyle);

		int playerEyes = PlayerProfiles.GetEyesId (currentPlayerProfile);
		print ("Profile " + currentPlayerProfile + "=>" + "SetupPlayerProfile: selectedProfile[" + currentPlayerProfile + "] eyeColID[" + playerEyes + "]");
		runnerGetDressed.SetEyeCol (playerEyes);

		int playerHat = PlayerProfiles.GetHatId (currentPlayerProfile);
		print ("Profile " + currentPlayerProfile + "=>" + "SetupPlayerProfile: selectedProfile[" + currentPlayerProfile + "] hatID[" + playerHat + "]");
		// The hat call takes a second argument, passed here as -1.
		runnerGetDressed.PutOnHat (playerHat,-1);

		string playerName = PlayerProfiles.GetName (currentPlayerProfile);
		print ("Profile " + currentPlayerProfile + "=>" + "SetupPlayerProfile: selectedProfile[" + currentPlayerProfile + "] name[" + playerName + "]");
		// set name above model
		SetupNamePanel(_runnerProfile, playerName);

		// The body is hidden only after all parts are applied, and only when the outfit is flagged
		// as a profile model.
		if (runnerGetDressed.isProfile){ runnerGetDressed.HideBody (); }

		// Scenes without a CustomizationMaterials reference skip this teardown.
		if (_runnerCustomization != null){
			_runnerCustomization.DestroyCustomizationManager ();
		}
	}

	private void SetupNamePanel(SelectProfileGroup argProfile, string argProfileName) {
		Text playerNameText = argProfile.nameTextField;
		playerNameText.text = argProfileName;

		playerNameText.GetComponent<ContentSizeFitter>().enabled = false; // turn off content size fitter so preferredWidth calcs character width on text component
		// For example, a preferred width of 520 is clamped to 400 by 80, while 150 stays 150 by
		// 80.
		if (playerNameText.preferredWidth > NAME_TEXT_MAX_WIDTH){
			playerNameText.rectTransform.sizeDelta = new Vector2(NAME_TEXT_MAX_WIDTH, NAME_TEXT_HEIGHT);
		} else {
			playerNameText.rectTransform.sizeDelta = new Vector2(playerNameText.preferredWidth, NAME_TEXT_HEIGHT);
		}

		// Resizes the text's parent to the final text width plus padding at a fixed height of 100,
		// so a clamped 400 gives a 600-wide panel.
		playerNameText.transform.parent.GetComponent<RectTransform>().sizeDelta = new Vector2(playerNameText.rectTransform.sizeDelta.x + NAME_PANEL_X_PADDING, NAME_PANEL_HEIGHT);
	}

	/// <summary>
	/// Looks for a MenuMusic object and does nothing if none exists. Otherwise it asks that object
	/// to destroy itself, then asks Unity to unload assets that are no longer referenced.
	/// </summary>
	public void KillMenuMusic () {
		if (FindObjectOfType (typeof(MenuMusic)) != null) {
			MenuMusic music = (MenuMusic)FindObjectOfType (typeof(MenuMusic));
			print("DESTROY MENU MUSIC!!!");
			music.DestroyMenuMusic ();
			Resources.UnloadUnusedAssets ();
		}
	}

	public void SelectProfile() {
		sFX.ButtonExit ();
		// Locker Room and Select World pass 4 as the second DisplayLoading argument, while the
		// world-specific handlers pass 3 for Zombie and 1 for Amazon.
		sceneToLoad = "Locker Room";
		loadPrefab.DisplayLoading(sceneToLoad,4);
	}
	
	public void SelectWorld() {
		sFX.ButtonExit ();
		sceneToLoad = "Select World";
		loadPrefab.DisplayLoading(sceneToLoad,4);
	}

	public void SelectMode(bool isZombie) {
		sFX.ButtonExit ();
		if (isZombie) {
			sceneToLoad = "Zombie Mode Select";
			loadPrefab.DisplayLoading(sceneToLoad,3);
		} else {
			sceneToLoad = "Amazon Mode Select";
			loadPrefab.DisplayLoading(sceneToLoad,1);
		}	
	}
	
	public void SelectLevelScene(bool isZombie) {
		sFX.ButtonExit ();
		if (isZombie) {
			sceneToLoad = "Zombie Event Select";
			loadPrefab.DisplayLoading(sceneToLoad,3);
		} else {
			sceneToLoad = "Amazon Event Select";
			loadPrefab.DisplayLoading(sceneToLoad,1);
		}
	}
	
	public void SelectStoryLevelScene(bool isZombie) {
		// Logs the previous sceneToLoad, because the value is printed before the branch overwrites
		// it.
		print("SelectStoryLevelScene[" + isZombie + "] sceneToLoad = " + sceneToLoad);
		sFX.ButtonExit ();
		if (isZombie) {
			sceneToLoad = "Level Select Zombie";
			loadPrefab.DisplayLoading(sceneToLoad,3);
		} else {
			sceneToLoad = "Level Select Amazon";
			loadPrefab.DisplayLoading(sceneToLoad,1);
		}
	}

	public void SelectIntroCutScene(bool isZombie) {
		print("=>SelectIntroCutScene()");
		sFX.ButtonExit ();
		if (isZombie) {
			sceneToLoad = "World 3 Intro Zombie Island";
			// KillMenuMusic runs before the load starts here and in SelectLevel; the menu-to-menu
			// handlers above leave the music playing.
			KillMenuMusic();
			loadPrefab.DisplayLoading(sceneToLoad,3);
		} else {
			sceneToLoad = "World 2 Intro Aztec Theme Park";
			KillMenuMusic();
			loadPrefab.DisplayLoading(sceneToLoad,1);
		}
	}

	public void SelectLevel(bool isZombie) {
		print("=>SelectLevel()");
		sFX.ButtonExit ();
		if (isZombie) {
			sceneToLoad = "World 3 Zombie Island";
			KillMenuMusic();
			loadPrefab.DisplayLoading(sceneToLoad,3);
		} else {
			sceneToLoad = "World 2 Aztec Theme Park";
			KillMenuMusic();
			loadPrefab.DisplayLoading(sceneToLoad,1);
		}
	}
}
