/*
 * Plays a timed ending scene. On start it sets up localized text, the loading screen and the music
 * volume, dresses the player's runner and the other characters, and loops the shaman's gesture.
 * After timeInScene seconds or an Escape press, it hands over to the loading screen once.
 */
using UnityEngine;

public class AmazonEnding : MonoBehaviour {
	public Animation	shamenAnim;

	[Header ("Runner Customization")]
	public CustomizationMaterials		_runnerCustomization;
	
	[Header ("Player Runner")]
	public RunnerGetDressed		runnerOutfit;
	
	[Header ("Other Characters")]
	public RunnerGetDressed[]	runnerOutfits;
	
	[Header ("Localization")]
	public LanguageText	language;
	[Header ("Loading")]
	public LoadingScript	loadPrefab;

	public string	sceneToLoad;
	
	private float	elapsedTime;
	private bool	hasTriggeredEnd;

	public float	timeInScene = 15f;
	
	public AudioSource	endMusic;

	void		Start ()
	{
		language.SetUpLanguage();
		
		loadPrefab.SetUpLoading();

		endMusic.volume = PlayerProfiles.GetMusicVolume();
		
		elapsedTime		= 0f;
		hasTriggeredEnd = false;
		
		DressUpCharacters();

		// The gesture plays on animation layer 3 and loops for as long as the scene runs.
		shamenAnim["Shaman Gesture"].layer = 3;
		shamenAnim["Shaman Gesture"].wrapMode = WrapMode.Loop;

		shamenAnim.Play("Shaman Gesture");
	}

	void	DressUpCharacters ()
	{
		// Copies each saved appearance choice of the current player onto runnerOutfit, then
		// removes the dressing components and the customization object. Destroy is deferred to the
		// end of the frame, and on a component it removes only that component, not the character
		// object.
		int curPlayer = PlayerProfiles.GetCurrentPlayer();
		
		int skinId = PlayerProfiles.GetSkinId(curPlayer);
		int genderId = PlayerProfiles.GetGender(curPlayer);
		
		int topSelected = PlayerProfiles.GetTopId(curPlayer);
		int shortsSelected = PlayerProfiles.GetShortsId(curPlayer);
		int shoesSelected = PlayerProfiles.GetShoesId(curPlayer);
		int hairSelected = PlayerProfiles.GetHairStyleId(curPlayer);
		int hairColSelected = PlayerProfiles.GetHairColId(curPlayer);
		int eyeSelected = PlayerProfiles.GetEyesId(curPlayer);
		int hatSelected = PlayerProfiles.GetHatId(curPlayer);
		int socksSelected = PlayerProfiles.GetSocksId(curPlayer);
		int wristbandSelected = PlayerProfiles.GetWristbandId(curPlayer);
		
		runnerOutfit.SetEyeCol(eyeSelected);
		runnerOutfit.currentGender = genderId;
		runnerOutfit.SetSkin(skinId);
		runnerOutfit.ActiveGender(genderId);
		runnerOutfit.PutOnShorts(shortsSelected);
		runnerOutfit.PutOnTop(topSelected);
		runnerOutfit.PutOnShoes(shoesSelected);
		runnerOutfit.SetHairCol(hairColSelected);
		runnerOutfit.PutOnHairStyle(hairSelected);
		runnerOutfit.PutOnSocks(socksSelected);
		runnerOutfit.PutOnWristbands(wristbandSelected);
		
		runnerOutfit.PutOnHat(hatSelected, -1);

		Destroy(runnerOutfit);
		
		for (int z = 0; z < runnerOutfits.Length; z++)
		{
			runnerOutfits[z].DressUpPremadeCharacter(z, false);
			Destroy(runnerOutfits[z]);
		}
		Destroy(_runnerCustomization.gameObject);
	}
	
	void	Update () {
		elapsedTime += Time.deltaTime;
		
		// hasTriggeredEnd lets the timeout or the Escape key call LeaveScene at most once,
		// whichever comes first; with the default of 15, the timeout fires on the first frame
		// after 15 seconds.
		if (!hasTriggeredEnd && elapsedTime > timeInScene)
		{
			hasTriggeredEnd = true;
			
			LeaveScene();
		}
		
		if (Input.GetKeyDown(KeyCode.Escape) && !hasTriggeredEnd)
		{
			hasTriggeredEnd = true;
			
			LeaveScene();
		}
	}
	
	
	void	LeaveScene ()
	{
		loadPrefab.DisplayLoading("Amazon Mode Select", 4);
	}
	
	void	OnApplicationPause (bool pauseStatus)
	{
		// Saves PlayerPrefs when the app is paused, so pending preference changes are written
		// before the app goes to the background.
		if(pauseStatus)
		{
			PlayerPrefs.Save();
		}
	}
}
