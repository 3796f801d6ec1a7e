/*
 * Tracks one achievement's progress and reward-collected flag for each player profile, and saves
 * both in PlayerPrefs under keys built from the player id and playerPrefsKey. Each parameterless
 * method looks up the current player through PlayerProfiles and passes it to the overload that
 * takes a player id. Progress updates stop once the cached value reaches unlockConditionValue.
 * Crossing that threshold asks the owning AchievementManager to show its drop-down, so
 * SetAchievementManager must be called before any update that can unlock. The read methods refresh
 * the cached achievementValue and hasRewardBeenCollected fields from PlayerPrefs.
 */
using UnityEngine;

[System.Serializable]
public class AchievementData
{
	/// <summary>
	/// Needed before any unlocking update, since the description shown in the drop-down is looked
	/// up through it by achievementID.
	/// </summary>
	public AchievementManager achievementManager;

	public int achievementTypeID;
	public int achievementID;
	public string playerPrefsKey;
	/// <summary>
	/// Threshold at which the achievement counts as unlocked; SetAchievementValue caps saved
	/// progress at this value.
	/// </summary>
	public readonly int unlockConditionValue;
	public int achievementValue;
	public readonly int rewardValue;
	/// <summary>
	/// Cached collected flag, 1 after RedeemReward; mirrors the "_REWARD_COLLECTED" PlayerPrefs
	/// key.
	/// </summary>
	public int hasRewardBeenCollected;
	public string achievementTitle;
	public string achievementDescription;

	/// <summary>
	/// Progress and the collected flag start at 0 in memory only; nothing is read from PlayerPrefs
	/// here.
	/// </summary>
	public AchievementData(int argTypeID, int argID, string argPlayerPrefsKey, int argConditionVal, int argRewardValue = 0)
	{
		achievementTypeID = argTypeID;
		achievementID = argID;
		playerPrefsKey = argPlayerPrefsKey;
		unlockConditionValue = argConditionVal;
		achievementValue = 0;
		rewardValue = argRewardValue;
		hasRewardBeenCollected = 0;
	}

	public void SetAchievementManager(AchievementManager argAchievementManager)
	{
		achievementManager = argAchievementManager;
	}

	public void SetTitleAndDescription(string argTitle, string argDescription)
	{
		achievementTitle = argTitle;
		achievementDescription = argDescription;
	}

	public void ResetAchievementValue(int argNewValue)
	{
		int playerId = PlayerProfiles.GetCurrentPlayer();

		ResetAchievementValue(playerId, argNewValue);
	}

	/// <summary>
	/// Writes the value with no cap, guard or drop-down, so it can lower progress or clear an
	/// unlock. For example, player 2 with key "X" gives "player2_ACHIEVEMENT_X".
	/// </summary>
	public void ResetAchievementValue(int playerId, int argNewValue)
	{
		string playerPlayerPrefKey = "player" + playerId + "_ACHIEVEMENT_" + playerPrefsKey;
		achievementValue = argNewValue;
		PlayerPrefs.SetInt(playerPlayerPrefKey, argNewValue);
	}

	public void SetAchievementValue(int argNewValue)
	{
		int playerId = PlayerProfiles.GetCurrentPlayer();
		SetAchievementValue(playerId, argNewValue);
	}

	public void SetAchievementValue(int playerId, int argNewValue)
	{
		// The guard checks the cached value, so GetAchievementValue should have loaded it for the
		// same player first; once unlocked, later calls change nothing.
		if (achievementValue < unlockConditionValue)
		{
			string playerPlayerPrefKey = "player" + playerId + "_ACHIEVEMENT_" + playerPrefsKey;
			// The new value replaces the old one even if it is lower; only the threshold is
			// checked.
			achievementValue = argNewValue;

			if (achievementValue >= unlockConditionValue)
			{
				//new achievement unlocked
				string achievementDescription = achievementManager.achievements[achievementID].achievementDescription;
				achievementManager.DisplayTopDropdown(achievementDescription);
			}
			
			// Clamps, for example, condition 10 and new value 14 down to 10 before saving, so the
			// stored ratio never exceeds the condition.
			if (achievementValue > unlockConditionValue)
			{
				//set back to max
				achievementValue = unlockConditionValue;
			}

			PlayerPrefs.SetInt(playerPlayerPrefKey, achievementValue);
		}
	}

	public void IncrementAchievementValue()
	{
		int playerId = PlayerProfiles.GetCurrentPlayer();
		IncrementAchievementValue(playerId);
	}

	public void IncrementAchievementValue(int playerId)
	{
		// Example: condition 3 and value 2 becomes 3, which equals the condition, so the drop-down
		// is shown unless this is a tutorial achievement; at 3, further increments do nothing.
		if (achievementValue < unlockConditionValue)
		{
			string playerPlayerPrefKey = "player" + playerId + "_ACHIEVEMENT_" + playerPrefsKey;
			achievementValue++;

			if (achievementValue == unlockConditionValue)
			{
				if (achievementTypeID == (int)ACHIEVEMENT_TYPE.TUTORIAL) //tutorial achievements
				{
					//do not show the dropdown for this achievement...
				}
				else
				{
					//new achievement unlocked
					string achievementDescription = achievementManager.achievements[achievementID].achievementDescription;
					achievementManager.DisplayTopDropdown(achievementDescription);
				}
			}

			PlayerPrefs.SetInt(playerPlayerPrefKey, achievementValue);
		}
	}

	public int GetAchievementValue()
	{
		int playerId = PlayerProfiles.GetCurrentPlayer();
		return GetAchievementValue(playerId);
	}

	public int GetAchievementValue(int playerId)
	{
		string playerPlayerPrefKey = "player" + playerId + "_ACHIEVEMENT_" + playerPrefsKey;
		// GetInt returns 0 for a missing key, so an achievement never written reads as 0.
		achievementValue = PlayerPrefs.GetInt(playerPlayerPrefKey);
		return achievementValue;
	}

	public int GetAchievementConditionValue()
	{
		return unlockConditionValue;
	}

	public string GetAchievementRatioString()
	{
		// Built from the cached value rather than PlayerPrefs, for example "3/10".
		string ratioString = achievementValue + "/" + unlockConditionValue;

		return ratioString;
	}

	public bool IsAchievementUnlocked()
	{
		int playerId = PlayerProfiles.GetCurrentPlayer();
		return IsAchievementUnlocked(playerId);
	}

	private bool IsAchievementUnlocked(int playerProfile)
	{
		// Compares the cached progress with the threshold.
		return achievementValue >= unlockConditionValue;
	}

	public void UnlockAchievement()
	{
		// The drop-down is shown here only when the cached value is 0; progress is then set to 1.
		if (achievementValue == 0)
		{
			//it just became unlocked
			string achievementDescription = achievementManager.achievements[achievementID].achievementDescription;
			achievementManager.DisplayTopDropdown(achievementDescription);
		}

		SetAchievementValue(1);
	}

	public bool RewardHasBeenCollected()
	{
		int playerId = PlayerProfiles.GetCurrentPlayer();
		return RewardHasBeenCollected(playerId);
	}

	public bool RewardHasBeenCollected(int playerId)
	{
		string playerPlayerPrefKey = "player" + playerId + "_ACHIEVEMENT_" + playerPrefsKey + "_REWARD_COLLECTED";
		// A missing key reads as 0, so an uncollected reward returns false.
		return PlayerPrefs.GetInt(playerPlayerPrefKey) == 1;
	}

	public void RedeemReward()
	{
		int playerId = PlayerProfiles.GetCurrentPlayer();
		RedeemReward(playerId);
	}

	public void RedeemReward(int playerId)
	{
		string playerPlayerPrefKey = "player" + playerId + "_ACHIEVEMENT_" + playerPrefsKey + "_REWARD_COLLECTED";
		hasRewardBeenCollected = 1;
		PlayerPrefs.SetInt(playerPlayerPrefKey, hasRewardBeenCollected);
	}

	public int GetRewardCollected()
	{
		int playerId = PlayerProfiles.GetCurrentPlayer();
		return GetRewardCollected(playerId);
	}

	public int GetRewardCollected(int playerId)
	{
		string playerPlayerPrefKey = "player" + playerId + "_ACHIEVEMENT_" + playerPrefsKey + "_REWARD_COLLECTED";
		hasRewardBeenCollected = PlayerPrefs.GetInt(playerPlayerPrefKey);
		return hasRewardBeenCollected;
	}

	public void SetRewardCollected(int argRewardCollected)
	{
		int playerId = PlayerProfiles.GetCurrentPlayer();
		SetRewardCollected(playerId, argRewardCollected);
	}

	public void SetRewardCollected(int playerId, int argRewardCollected)
	{
		// Stores any int, but RewardHasBeenCollected treats only 1 as collected.
		string playerPlayerPrefKey = "player" + playerId + "_ACHIEVEMENT_" + playerPrefsKey + "_REWARD_COLLECTED";
		hasRewardBeenCollected = argRewardCollected;
		PlayerPrefs.SetInt(playerPlayerPrefKey, argRewardCollected);
	}

	private void OnDestroy()
	{
		playerPrefsKey = null;
		achievementTitle = null;
		achievementDescription = null;
	}
}
