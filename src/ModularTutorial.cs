using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The in-race tutorial hints. A hint is a line from LanguageText's tutorial texts shown in hintText
/// (inside hintPanel) for hintDuration seconds. For the hurdles it follows the feet it is given:
/// after the jump hint both feet down, then both up, ends in "DoneWithJump". A tile tutorial is
/// shown once per profile: it marks the tile's TUTORIAL_* achievement when shown.
/// </summary>
public class ModularTutorial : MonoBehaviour {
	public GameObject hintPanel;
	public Text hintText;
	public float hintDuration = 4f;

	private LanguageText language;
	private AchievementManager achievementManager;
	private string currentState = "NONE";
	private float hintElapsed;
	private bool hintTimed;

	public string CurrentState {
		get { return currentState; }
	}

	void Start () {
		HideHint();
	}

	void Update () {
		if (hintTimed) {
			hintElapsed += Time.deltaTime;
			if (hintElapsed >= hintDuration) {
				HideHint();
			}
		}
	}

	public void SetLanguageText (LanguageText argLanguage) {
		language = argLanguage;
	}

	public void SetAchievementManager (AchievementManager argAchievementManager) {
		achievementManager = argAchievementManager;
	}

	private void ShowHint (string text, bool timed) {
		if (hintText != null) {
			hintText.text = text;
		}
		if (hintPanel != null) {
			hintPanel.SetActive(true);
		}
		hintElapsed = 0f;
		hintTimed = timed;
	}

	private void HideHint () {
		hintTimed = false;
		if (hintPanel != null) {
			hintPanel.SetActive(false);
		}
		if (hintText != null) {
			hintText.text = string.Empty;
		}
	}

	private string TutorialText (int index) {
		if (language == null || language.tutorialText == null || index >= language.tutorialText.Length) {
			return string.Empty;
		}
		return language.tutorialText[index];
	}

	////// HURDLES //////

	public void DisplayJumpHint (string text) {
		ShowHint(text, false);
		currentState = "WaitForBothFeetDown";
	}

	public void SetInput (bool leftDown, bool leftUp, bool rightDown, bool rightUp) {
		if (currentState == "WaitForBothFeetDown" && leftDown && rightDown) {
			currentState = "BothFeetDown";
		}
		else if (currentState == "BothFeetDown" && leftUp && rightUp) {
			currentState = "DoneWithJump";
			HideHint();
		}
	}

	public void ResetForNextHurdles () {
		currentState = "NONE";
		HideHint();
	}

	////// AMAZON AND ZOMBIE TILES //////

	public void ShowBalancingHint () {
		ShowHint(TutorialText(20), true);
	}

	public void ShowHippoJumpingHint () {
		ShowHint(TutorialText(28), true);
	}

	/// <summary>
	/// Shows the tutorial of the tile the runner enters, once per profile. isZombieWorld picks the
	/// zombie tiles' tutorials, else the Amazon ones.
	/// </summary>
	public void LoadTileTutorialSequence (int tile, bool showHint, bool canLoadTutorials, bool isZombieWorld) {
		if (!showHint || !canLoadTutorials) {
			return;
		}

		ACHIEVEMENTS tutorial;
		int textIndex;
		if (isZombieWorld) {
			if (tile == WorldTileMap.TRACK_ZF_SNEAK || tile == WorldTileMap.TRACK_ZS_SNEAK) {
				tutorial = ACHIEVEMENTS.TUTORIAL_ZOMBIE_SNEAKING; textIndex = 32;
			}
			else if (tile == WorldTileMap.TRACK_ZF_BLOCK_HOARDES || tile == WorldTileMap.TRACK_ZS_HORDE_START) {
				tutorial = ACHIEVEMENTS.TUTORIAL_ZOMBIE_BASH; textIndex = 33;
			}
			else {
				return;
			}
		}
		else {
			if (tile == WorldTileMap.TRACK_LOG_BALANCE_SHORT || tile == WorldTileMap.TRACK_LOG_BALANCE_BIG) {
				tutorial = ACHIEVEMENTS.TUTORIAL_LOG_BALANCE; textIndex = 19;
			}
			else if (tile == WorldTileMap.TRACK_SLIDE_SINGLE || tile == WorldTileMap.TRACK_SLIDE_JUMP || tile == WorldTileMap.TRACK_JUMP_SLIDE) {
				tutorial = ACHIEVEMENTS.TUTORIAL_SLIDE_UNDER; textIndex = 30;
			}
			else if (tile == WorldTileMap.TRACK_TEMPLE_INT_LEFT_WEB_B || tile == WorldTileMap.TRACK_TEMPLE_INT_RIGHT_WEB_B
			         || tile == WorldTileMap.TRACK_TEMPLE_INT_LEFT_WEB_C || tile == WorldTileMap.TRACK_TEMPLE_INT_RIGHT_WEB_C) {
				tutorial = ACHIEVEMENTS.TUTORIAL_SPIDERWEBS; textIndex = 31;
			}
			else {
				return;
			}
		}

		AchievementData seen = null;
		if (achievementManager != null && achievementManager.achievements != null) {
			seen = achievementManager.achievements[(int)tutorial];
		}
		if (seen != null && seen.GetAchievementValue() >= seen.GetAchievementConditionValue()) {
			return;
		}

		ShowHint(TutorialText(textIndex), true);
		if (seen != null) {
			seen.IncrementAchievementValue();
		}
	}
}
