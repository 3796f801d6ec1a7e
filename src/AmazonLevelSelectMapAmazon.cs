/*
 * Map-screen version of the level-select handlers. Start prepares language and loading and reads
 * the current profile. Each button handler plays the exit sound and loads a Zombie or Amazon
 * scene, chosen by the inspector flag isZombieWorld rather than by a button argument. No handler
 * here stops the menu music before entering a world.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class AmazonLevelSelectMapAmazon : MonoBehaviour
{
    /// <summary>
    /// When true, every handler loads the Zombie scene and passes 3 to DisplayLoading; when false,
    /// it loads the Amazon scene and passes 1.
    /// </summary>
    public bool isZombieWorld;
	//Loading Sounds
	public SFXManager sFX;
	//Level Select Buttons
	public string sceneToLoad;
	public int currentPlayerProfile;
	public int currentCourseLevel;

    //LoadFromMenus
 	public LoadingScript loadPrefab;
    //Setting the language the user wants to play in
    public LanguageText language;

	// Use this for initialization
	void Start () {
        //Setting the language the user wants to play in
        language.SetUpLanguage();
        loadPrefab.SetUpLoading();

		currentPlayerProfile = PlayerProfiles.GetCurrentPlayer ();
		print ("=>currentPlayerProfile = " + currentPlayerProfile);
		PlayerPrefs.SetInt ("settingsSFX", 1);
	}
	
	public void SelectWorld() {
        print("=>SelectWorld() ");
		sFX.ButtonExit ();
        if (isZombieWorld) {
            sceneToLoad = "Zombie Mode Select";
            loadPrefab.DisplayLoading(sceneToLoad,3);
        } else {
            sceneToLoad = "Amazon Mode Select";
            loadPrefab.DisplayLoading(sceneToLoad,1);
        }
	}

	public void SelectLevelScene() {
		sFX.ButtonExit ();
		if (isZombieWorld) {
			sceneToLoad = "Level Select Zombie";
			loadPrefab.DisplayLoading(sceneToLoad,3);
		} else {
			sceneToLoad = "Level Select Amazon";
			loadPrefab.DisplayLoading(sceneToLoad,1);
		}
	}

	public void SelectLevel() {
		sFX.ButtonExit ();
		if (isZombieWorld) {
			sceneToLoad = "World 3 Zombie Island";
			loadPrefab.DisplayLoading(sceneToLoad,3);
		} else {
			sceneToLoad = "World 2 Aztec Theme Park";
			loadPrefab.DisplayLoading(sceneToLoad,1);
		}
	}
}
