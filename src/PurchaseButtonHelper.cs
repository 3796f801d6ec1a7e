/*
 * Drives a shop button whose price is stored per player in PlayerPrefs under a key built from the
 * current player id, a category and an index. SetUpButton or NewPlayerSetUp must run first, since
 * they fill playerPrefsString, which GetItemCost, SetItemCost and UnlockPurchase then read. A
 * stored price of 0 means owned and -1 means locked, and any other price gets a panel colored by
 * whether the player's coins cover it. UnlockPurchase deducts the stored cost, marks the item
 * owned and adds the spend to coin achievements.
 */
using UnityEngine;
using UnityEngine.UI;

public class PurchaseButtonHelper : MonoBehaviour {

	public GameObject pricePanelGO;
	public Text priceText;
	public int price;
	public string playerPrefsString = string.Empty;
    public string alternatePopupText = string.Empty;

	private Color UNLOCKED_COLOR = Color.white;
	private Color LOCKED_COLOR = Color.grey;
	private Color CAN_AFFORD_PANEL_COLOR = new Color(0.59f, 0.79f, 0.24f, 1f);
	private Color CANT_AFFORD_PANEL_COLOR = Color.red;

	public void NewPlayerSetUp(string purchaseCategory, int categoryIndex)
	{
		int currentPlayerId = PlayerProfiles.GetCurrentPlayer();
		// For player 2, category "hats" and index 3 the key is "player2_hats_3"; the Inspector
		// price is written unconditionally, overwriting any earlier stored value for that key.
		playerPrefsString = "player" + currentPlayerId + "_" + purchaseCategory + "_" + categoryIndex;
		PlayerPrefs.SetInt(playerPrefsString, price);		
	}

	public void SetUpButton(string purchaseCategory, int categoryIndex)
	{
		int currentPlayerId = PlayerProfiles.GetCurrentPlayer();
		playerPrefsString = "player" + currentPlayerId + "_" + purchaseCategory + "_" + categoryIndex;

		price = PlayerPrefs.GetInt(playerPrefsString, price); // If there is something in the player prefs string, get that price

		priceText.text = price.ToString();

        int currentCoinCount = PlayerProfiles.GetCoinCount(currentPlayerId);
		// 0 hides the price panel and shows the button unlocked, -1 shows LOCKED, and other prices
		// are compared with the coin count, so 120 coins against a price of 100 gives the green
		// panel.
		if(price == 0)
		{
			pricePanelGO.SetActive(false);
			GetComponent<Image>().color = UNLOCKED_COLOR;
		}
		else if(price == -1)
		{
			pricePanelGO.SetActive(true);
			priceText.text = "LOCKED";
			priceText.resizeTextForBestFit = true;
			pricePanelGO.GetComponent<Image>().color = CANT_AFFORD_PANEL_COLOR;
			GetComponent<Image>().color = LOCKED_COLOR;
		}
        else if (currentCoinCount >= price)
		{
			pricePanelGO.SetActive(true);
			pricePanelGO.GetComponent<Image>().color = CAN_AFFORD_PANEL_COLOR;
			GetComponent<Image>().color = LOCKED_COLOR;
		}     
		else
		{
			pricePanelGO.SetActive(true);
			pricePanelGO.GetComponent<Image>().color = CANT_AFFORD_PANEL_COLOR;
			GetComponent<Image>().color = LOCKED_COLOR;
		}
	}

	public bool IsUnlockable()
	{
		int currentPlayerId = PlayerProfiles.GetCurrentPlayer();
		int currentCoinCount = PlayerProfiles.GetCoinCount(currentPlayerId);
		return (currentCoinCount >= price);
	}

	public void UnlockPurchase(AchievementManager argAchievementManager)
	{
		int currentPlayerId = PlayerProfiles.GetCurrentPlayer();

		// The cost comes from PlayerPrefs rather than the price field, and reads as 0 when the key
		// has no stored value.
		int cost = GetItemCost();

		int currentCoinCount = PlayerProfiles.GetCoinCount(currentPlayerId);

		if(currentCoinCount >= cost)
		{
			pricePanelGO.SetActive(false);
			GetComponent<Image>().color = UNLOCKED_COLOR;

			currentCoinCount -= cost;
			if(currentCoinCount < 0)
			{
				currentCoinCount = 0;
			}

			// Storing 0 marks the item as owned, so the next SetUpButton shows it unlocked.
			SetItemCost(0);

			ManageCoinSpendingAchievement(cost, argAchievementManager);

			PlayerProfiles.SetCoinCount(currentPlayerId, currentCoinCount);
		}
	}

	void ManageCoinSpendingAchievement(int argCurrentCoinsSpent, AchievementManager argAchievementManager)
	{
		AchievementData amount01 = argAchievementManager.achievements[26];
		AchievementData amount02 = argAchievementManager.achievements[27];
		AchievementData amount03 = argAchievementManager.achievements[28];

		// Entry 29 holds the running total of coins spent, and the new total is copied into
		// entries 26 to 28 too; for example, 150 already spent plus a cost of 50 writes 200 to all
		// four.
		AchievementData currentCount = argAchievementManager.achievements[29];

		int totalCoinCount = currentCount.GetAchievementValue() + argCurrentCoinsSpent;
		amount01.SetAchievementValue(totalCoinCount);
		amount02.SetAchievementValue(totalCoinCount);
		amount03.SetAchievementValue(totalCoinCount);
		currentCount.SetAchievementValue(totalCoinCount);
	}

	public int GetItemCost()
	{
		return PlayerPrefs.GetInt(playerPrefsString);
	}

	public int GetItemCost(string argPlayerPrefsString)
	{
		return PlayerPrefs.GetInt(argPlayerPrefsString);
	}

	public void SetItemCost(int argCost)
	{
		PlayerPrefs.SetInt(playerPrefsString, argCost);
	}

	public void SetItemCost(string argPlayerPrefsString, int argCost)
	{
		PlayerPrefs.SetInt(argPlayerPrefsString, argCost);
	}
}
