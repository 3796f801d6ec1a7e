/*
 * Shows one achievement's entry in a list. It takes the achievement's record from the manager by
 * index and fills in the title, description and reward text. It then colours the panel as locked,
 * unlocked with the reward still to collect, or unlocked with the reward collected. Only the
 * collectable state wires the button to CollectReward. That method redeems the record, adds the
 * reward to the current profile's coin count and calls Initialize again to redraw.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class AchievementPanelData : MonoBehaviour 
{
	public Button achievementButton;
	public int achievementIndex;
	public AchievementManager achievementManager;
	private AchievementData data;

	public Image panelImage;
	public Image iconImage;
	public Image iconBGImage;

	public Text titleText;
	public Text descriptionText;
	public Text coinValueText;
	public Text coinCollectedText;
	private LanguageText languageText;

	private Color LOCKED_COLOR = new Color(0.3f, 0.3f, 0.3f); // DARK GREY
	private Color UNLOCKED_COLOR = Color.white;
	private Color GREY_TEXT_COLOR = new Color(0.4f, 0.4f, 0.4f);
	private Color YELLOW_TEXT_COLOR = new Color(1f, 0.8f, 0f);
	private Color GREEN_TEXT_COLOR = new Color(0.223f, 0.71f, 0.29f);

	public void Initialize (AchievementManager argAchievementManager, LanguageText argLanguageText, int argAchievementIndex)
	{
		languageText = argLanguageText;
		achievementIndex = argAchievementIndex;
		achievementManager = argAchievementManager;
		data = achievementManager.achievements[argAchievementIndex];
		// Initialize also runs after a collection, so dropping CollectReward first keeps the
		// button from ending up with duplicate listeners.
		achievementButton.onClick.RemoveListener(CollectReward);

		titleText.text = data.achievementTitle;
		descriptionText.text = data.achievementDescription;
		coinValueText.text = "REWARD: " + data.rewardValue + " COINS";
		coinValueText.color = YELLOW_TEXT_COLOR;
        // The pulse is reset to off on every redraw and turned back on only in the collectable
        // branch.
        coinCollectedText.GetComponent<UguiActions>().continuousPulse = false;

		// CHECK THE UNLOCK CONDITION
		if(data.achievementValue >= data.unlockConditionValue)
		{
			// UNLOCKED!
			// --------
			if(data.hasRewardBeenCollected != 1)
			{
				// The condition has been reached (for example a value of 5 against a condition of
				// 5), but the collected flag is not 1, so the reward can still be taken.
				coinCollectedText.text = languageText.achievementScreenText[3]; // "COLLECT REWARD";
				coinCollectedText.color = YELLOW_TEXT_COLOR;
                coinCollectedText.GetComponent<UguiActions>().continuousPulse = true;
                achievementButton.onClick.AddListener(CollectReward);
			}
			else
			{
				coinCollectedText.text = languageText.achievementScreenText[4]; // REWARD COLLECTED";
				coinCollectedText.color = GREEN_TEXT_COLOR;
				coinValueText.color = GREY_TEXT_COLOR;
			}

			panelImage.color = UNLOCKED_COLOR;
			iconImage.color = UNLOCKED_COLOR;
			iconBGImage.color = UNLOCKED_COLOR;
		}
		else
		{
			// LOCKED!
			// -------
			coinCollectedText.text = string.Format(languageText.achievementScreenText[2] ,data.achievementValue, data.unlockConditionValue); // "Locked!";
			// The locked text is a format string filled with the current progress and the target,
			// for example 3 and 10.
			coinCollectedText.color = GREY_TEXT_COLOR;
			
			panelImage.color = LOCKED_COLOR;
			iconImage.color = LOCKED_COLOR;
			iconBGImage.color = LOCKED_COLOR;
		}
	}

	void CollectReward()
	{
		// Clearing every listener at once stops further clicks from paying out again before the
		// panel is redrawn.
		achievementButton.onClick.RemoveAllListeners();
		achievementButton.GetComponent<UguiActions>().Pulse(0);

		data.RedeemReward();

		int currentPlayer = PlayerProfiles.GetCurrentPlayer();
        int coinCount = PlayerProfiles.GetCoinCount(currentPlayer);
		// The reward is added to the stored balance, for example 120 coins plus a reward of 50
		// gives 170.
		coinCount += data.rewardValue;
		
		PlayerProfiles.SetCoinCount(currentPlayer, coinCount);

		// Re-running Initialize redraws the panel from the same record after redemption.
		Initialize(achievementManager, languageText, achievementIndex);
	}

	void OnDestroy()
	{
		data = null;
	}
}
