/*
 * Builds the profile selection screen. Start sets up language and loading, then shows one profile
 * slot per saved profile, each dressed and named from PlayerProfiles. It also spawns the menu
 * music prefab when none exists. After loading, the scroller is centered on the last profile, and
 * Update slides it there over several frames.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectProfile : MonoBehaviour 
{
	public CustomizationMaterials _runnerCustomization;

	[Header("Player Profiles")]
	[SerializeField]
	private SelectProfileGroup[] _runnerProfileGameObjects;

	/// <summary>
	/// When numProfiles reaches this count, the new-profile entry is hidden.
	/// </summary>
	private const int MAX_NUM_PROFILES 		= 10;
	[SerializeField]
	private GameObject _newProfileGameObject;

	private const int NAME_TEXT_MAX_WIDTH 	= 400;
	private const int NAME_TEXT_HEIGHT 		= 80;
	private const int NAME_PANEL_X_PADDING 	= 200;
	private const int NAME_PANEL_HEIGHT 	= 100;
	
	[SerializeField]
	private RectTransform _profileScroller;
	/// <summary>
	/// Horizontal spacing between slots; CenterOnProfile multiplies a slot index by it.
	/// </summary>
	private const int PROFILE_GROUP_PIXEL_SIZE = 384;
	public int selectedProfile;
	private int selectedCourseLevel;

	private Vector2 _centeredProfileScrollerPos;
	/// <summary>
	/// Compared with a squared distance, so centering stops within about 0.32 units.
	/// </summary>
	private const float CENTER_DIFFERENCE_TOLERANCE = 0.1f;
	private bool _shouldBeCentered;

	[Header("Loading Scene")]
	public string sceneToLoad;
	public int fadeOut;
	public LoadingScript loadPrefab;
	public LanguageText language;
	
	
	private void Start()
	{		
		Initialize();
		
		if(FindObjectOfType(typeof(MenuMusic)) == null)
		{
			GameObject menuMusic = (GameObject)Instantiate(Resources.Load("Prefabs/Audio Source MUSIC"));
		}
	}
	
	private void Update()
	{
		if(_shouldBeCentered)
		{
			if(Vector2.SqrMagnitude((Vector2)_profileScroller.localPosition - _centeredProfileScrollerPos) < CENTER_DIFFERENCE_TOLERANCE)
			{
				_shouldBeCentered = false;
			}
			else
			{
				// Moving half the remaining gap each frame shrinks a 384-unit gap below the
				// tolerance after 11 frames.
				_profileScroller.localPosition = Vector2.Lerp(_profileScroller.localPosition, _centeredProfileScrollerPos, 0.5f);
			}
		}
	}

	private void OnApplicationPause(bool pauseStatus)
	{
		if(pauseStatus)
		{
			// Writes preferences to disk when the app is paused, so profile changes persist.
			PlayerPrefs.Save();
		}
	}

	private void Initialize()
	{
		language.SetUpLanguage();
		loadPrefab.SetUpLoading();
		LoadPlayerProfiles();
		_runnerCustomization.DestroyCustomizationManager();
	}
	
	private void LoadPlayerProfiles()
	{	
		// GetInt gives 0 when the key is missing, so no slots appear. _runnerProfileGameObjects
		// needs at least numProfiles entries.
		int numProfiles = PlayerPrefs.GetInt("numProfiles");
		
		if(numProfiles == MAX_NUM_PROFILES)
		{
			_newProfileGameObject.SetActive(false);
		}
		
		//disable all profile game objects
		for(int i = 0; i < _runnerProfileGameObjects.Length; ++i)
		{
			_runnerProfileGameObjects[i].gameObject.SetActive(false);	
		}
		
		string defaultName = language.lockerRoomText[3];
		  
		for(int i = 1; i <= numProfiles; ++i)
		{
			_runnerProfileGameObjects[i-1].gameObject.SetActive(true);
		
			// Profile numbers run from 1 while slot indices run from 0; selectedProfile is left at
			// the last profile after the loop.
			selectedProfile = i;
			
			//set profile character parts stuff
			RunnerGetDressed outfit = _runnerProfileGameObjects[i-1].runnerOutfit;
			int gender = PlayerProfiles.GetGender(selectedProfile);
			outfit.currentGender = gender;
			
			int skinId = PlayerProfiles.GetSkinId(selectedProfile);
			outfit.SetSkin(skinId);
			
			int topId = PlayerProfiles.GetTopId(selectedProfile);
			outfit.PutOnTop(topId);
			
			int shortsId = PlayerProfiles.GetShortsId(selectedProfile);
			outfit.PutOnShorts(shortsId);
			
			int shoesId = PlayerProfiles.GetShoesId(selectedProfile);
			outfit.PutOnShoes(shoesId);
			
			int hairColId = PlayerProfiles.GetHairColId(selectedProfile);
			outfit.SetHairCol(hairColId);
			
			int hairStyleId = PlayerProfiles.GetHairStyleId(selectedProfile);
			outfit.PutOnHairStyle(hairStyleId);
			
			int eyeId = PlayerProfiles.GetEyesId(selectedProfile);
			outfit.SetEyeCol(eyeId);
			
			//profile names no longer default to whatever language is set
			string name = PlayerProfiles.GetName(selectedProfile);
			// A missing or empty name is replaced by the localized default and written back with
			// SetName.
			if (name == null || name == "")
				name = defaultName;
			
			PlayerProfiles.SetName(selectedProfile, name);
			
			//set profile name panel stuff
			SetupNamePanel(_runnerProfileGameObjects[i-1], name);
			
			int hatId = PlayerProfiles.GetHatId(selectedProfile);
			outfit.PutOnHat(hatId, selectedProfile);	

			if(outfit.isProfile)
			{
				outfit.HideBody();
			}
		}
		
		if(numProfiles > 0)
		{
			CenterOnProfile(numProfiles-1);
		}
	}
	
	/// <summary>
	/// Sizes the name text to its preferred width, capped at 400, and makes the parent panel 200
	/// wider. A preferred width of 250 gives 250 and 450; one of 600 gives 400 and 600. The
	/// ContentSizeFitter is disabled so it cannot override sizeDelta.
	/// </summary>
	private void SetupNamePanel(SelectProfileGroup argProfile, string argProfileName)
	{
		//get ref to text for easier access
		Text textRef = argProfile.nameTextField;
		
		textRef.text = argProfileName;
		
		//turn off content size fitter temporarily
		textRef.GetComponent<ContentSizeFitter>().enabled = false;
		
		//calculate needed size for string, set
		if(textRef.preferredWidth > NAME_TEXT_MAX_WIDTH)
		{
			textRef.rectTransform.sizeDelta = new Vector2(NAME_TEXT_MAX_WIDTH, NAME_TEXT_HEIGHT);
		}
		else
		{
			textRef.rectTransform.sizeDelta = new Vector2(textRef.preferredWidth, NAME_TEXT_HEIGHT);
		}
		
		textRef.transform.parent.GetComponent<RectTransform>().sizeDelta = new Vector2(textRef.rectTransform.sizeDelta.x + NAME_PANEL_X_PADDING, NAME_PANEL_HEIGHT);
	}
	
	public void CenterOnProfile(int index)
	{
		_shouldBeCentered = true;
		
		int posOffset = PROFILE_GROUP_PIXEL_SIZE * index;
		// Index 2 gives a target X of −768; Update then slides the scroller there.
		_centeredProfileScrollerPos = -Vector3.right * posOffset;
	}
}
