/*
 * Drives the settings screen. Awake applies the stored SFX volume, and Start sets up language and
 * loading and reads the current profile. The Escape key and the buttons load other scenes through
 * loadPrefab.DisplayLoading, and DeleteAllProfiles clears every saved profile.
 */
using UnityEngine;

public class SettingsScript : MonoBehaviour
{

	public SFXManager sFX;
	public string sceneToLoad;
	public int currentPlayerProfile;
	public LoadingScript loadPrefab;
	public LanguageText language;
	public AchievementManager achievementManager; 
	
	private void Awake ()
	{
		sFX.audioSourceSFX.volume = PlayerProfiles.GetSfxVolume();	
	}
	
	// Use this for initialization
	private void Start ()
	{	
		language.SetUpLanguage();
		loadPrefab.SetUpLoading ();
		currentPlayerProfile = PlayerProfiles.GetCurrentPlayer();
		print ("=>currentPlayerProfile = " + currentPlayerProfile);
		PlayerPrefs.SetInt("settingsSFX", 1);
	}
	
	// Update is called once per frame
	private void Update ()
	{
		//exit button on phones
		if (Input.GetKeyDown (KeyCode.Escape))
		{
			// Escape is also reported for the phone back button, so it leaves for profile
			// selection.
			SelectProfile ();			
		}
	}

	private void OnApplicationPause(bool pauseStatus)
	{
		if(pauseStatus)
		{
			PlayerPrefs.Save();
		}
	}
	
	public void SelectProfile ()
	{
		sceneToLoad = "Select Profile";
		loadPrefab.DisplayLoading (sceneToLoad, 4);
	}
	
	public void SelectTutorial ()
	{
		sceneToLoad = "Tutorial Track and Field";
		loadPrefab.DisplayLoading (sceneToLoad, 5);
	}
	
	public void DeleteAllProfiles ()
	{
		int numProfiles = PlayerPrefs.GetInt("numProfiles");
		// Deletes profiles from the highest number down to 1, then sets the stored count to zero.
		for(int i = numProfiles; i > 0; --i)
		{
			PlayerProfiles.DeleteCurrentPlayer(achievementManager, i);
		}
		
		PlayerPrefs.SetInt("numProfiles", 0);
	}
}
