using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// The loading screen. DisplayLoading shows it with a hint for the world being loaded (1 Amazon,
/// 3 Zombie, 5 tutorial, anything else the generic hints), then asks for the scene.
/// </summary>
public class LoadingScript : MonoBehaviour {
	public LanguageText language;
	public GameObject loadingScreenGO;
	public Text loadingText;
	public Text hintTitleText;
	public Text hintDescriptionText;

	public void SetUpLoading () {
		loadingScreenGO.SetActive(false);
	}

	public void DisplayLoading (string scene, int world) {
		string[] titles = language.loadingHintTitleGeneric;
		string[] descriptions = language.loadingHintDescriptionGeneric;
		if(world == 1) {
			titles = language.loadingHintTitleAmazon;
			descriptions = language.loadingHintDescriptionAmazon;
		}
		else if(world == 3) {
			titles = language.loadingHintTitleZombie;
			descriptions = language.loadingHintDescriptionZombie;
		}
		else if(world == 5) {
			titles = language.loadingHintTitleTrack;
			descriptions = language.loadingHintDescriptionTrack;
		}
		int hint = Random.Range(0, titles.Length);
		loadingText.text = language.gameButtonMsgText[LanguageText.LOADING];
		hintTitleText.text = titles[hint];
		hintDescriptionText.text = descriptions[hint];
		loadingScreenGO.SetActive(true);
		print("Loading " + scene + ": " + hintTitleText.text);
		SceneManager.LoadScene(scene);
	}
}
