/*
 * Sets up language and loading on start and writes half-volume defaults only while the stored
 * adjustment flag is 0. Update then moves fadeOutDelay from 0 to 2, so the load is requested once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Shows the splash for about 2.5 seconds, then loads the connectivity scene.
/// </summary>
public class SplashScript : MonoBehaviour {
	public string sceneToLoad;
	private float fadeOutDelayTime;
	private int fadeOutDelay;
	
	public LoadingScript loadPrefab;
	public LanguageText language;
	
	void Start() {	
		print("=>SplashScript::Start()");
		
		language.SetUpLanguage();
		loadPrefab.SetUpLoading();
		
		//new volume default
		PlayerPrefs.SetInt("firstTime", 0);
		// A missing key reads as 0, so only the first launch gets the 0.5 volumes and later
		// launches keep the player's settings.
		int firstTimeVol = PlayerPrefs.GetInt("firstTimeVolumeAdjustment", 0);
		if(firstTimeVol == 0) {
			PlayerPrefs.SetInt("firstTimeVolumeAdjustment", 1);
			PlayerProfiles.SetMusicVolume(0.5f);
			PlayerProfiles.SetSfxVolume(0.5f);
		}
    }
	
	void Update() {
		if(fadeOutDelay == 0) {
			fadeOutDelayTime += Time.deltaTime;
			if(fadeOutDelayTime > 2.0f) {
				fadeOutDelay = 1;
				// Restarts the timer so that stage 1 counts its 0.5 seconds from zero.
				fadeOutDelayTime = 0;
			}
		}
		
		if(fadeOutDelay == 1) {
			fadeOutDelayTime += Time.deltaTime;
			if(fadeOutDelayTime > 0.5f) {
				fadeOutDelay = 2;
				sceneToLoad = "BluetoothConnectivity";
				loadPrefab.DisplayLoading(sceneToLoad, 4);
			}
		}
	}
}
