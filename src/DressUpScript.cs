/*
 * Runs the Locker Room screen. On start it either creates a profile (when the newProfile flag is
 * 1) or keeps the current one, dresses runnerOutfit from PlayerProfiles, and binds every item
 * button to OnItemClicked with its category and 1-based id. A click reads the button's
 * PurchaseButtonHelper price and either puts the item on at once or goes through the shared popup
 * to Buy, which checks the coins again before unlocking. Every change made through PutOn or
 * OnNameEntered is written straight back to the current profile by SaveOutfit. Done and Delete
 * both leave through LoadingScript, and Delete first shifts the purchases and removes the profile.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// The Locker Room: makes a new profile or loads the current one, dresses its runner, puts on the
/// items its buttons show (buying them with coins when they have a price), deletes the profile.
/// Button i of a category wears item id i + 1, ids starting at 1 as ZeroOutPlayerData's defaults.
/// </summary>
public class DressUpScript : MonoBehaviour {

	/// <summary>
	/// PurchaseData stores one of these values per item as its categoryType.
	/// </summary>
	public enum SELECTED_CATEGORY { TOPS, LYCRA, BOTTOMS, SHOES, SOCKS, WRISTBANDS, HATS, HAIR_COLOR, HAIR_STYLE, EYE_COLOR, SKIN, GENDER }

	public RunnerGetDressed runnerOutfit;
	public PurchaseHelper purchaseHelper;
	public AchievementManager achievementManager;
	public LanguageText language;
	public LoadingScript loadPrefab;

	[Header("Item Buttons (each with a PurchaseButtonHelper)")]
	public Button[] _uiButtonsWristbands;
	public Button[] _uiButtonsSocks;
	public Button[] _uiButtonsHats;
	public Button[] _uiButtonsTops;
	public Button[] _uiButtonsBottoms;
	public Button[] _uiButtonsShoes;
	public Button[] _uiButtonsHairColors;

	[Header("Free Buttons")]
	public Button[] _uiButtonsHairStyles;
	public Button[] _uiButtonsEyeColors;
	public Button[] _uiButtonsSkins;
	public Button[] _uiButtonsGenders;		// 0 boy, 1 girl

	[Header("Profile Buttons")]
	public Button doneButton;
	public Button deleteButton;

	[Header("Question Popup")]
	public GameObject popupGO;
	public Text popupText;
	public Button popupYesButton;
	public Button popupNoButton;

	void Start ()
	{
		language.SetUpLanguage();
		loadPrefab.SetUpLoading();
		popupGO.SetActive(false);

		if(PlayerPrefs.GetInt("newProfile") == 1)
		{
			// Profile ids count up from 1: with numProfiles at 2, the new profile gets id 3 and
			// numProfiles becomes 3.
			int newProfile = PlayerPrefs.GetInt("numProfiles") + 1;
			PlayerPrefs.SetInt("numProfiles", newProfile);
			PlayerProfiles.SetCurrentPlayer(newProfile);
			PlayerProfiles.ZeroOutPlayerData(newProfile);
			achievementManager.DeleteAchievementData(newProfile);
			// Made once: coming back to the Locker Room later loads this profile.
			PlayerPrefs.SetInt("newProfile", 0);
			print("New profile " + newProfile);
			purchaseHelper.Initialize(true);
		}
		else
		{
			purchaseHelper.Initialize(false);
		}

		// Dressing follows the profile choice above, so a new profile shows its zeroed defaults.
		DressRunner(PlayerProfiles.GetCurrentPlayer());

		SetUpButtons(_uiButtonsWristbands, SELECTED_CATEGORY.WRISTBANDS);
		SetUpButtons(_uiButtonsSocks, SELECTED_CATEGORY.SOCKS);
		SetUpButtons(_uiButtonsHats, SELECTED_CATEGORY.HATS);
		SetUpButtons(_uiButtonsTops, SELECTED_CATEGORY.TOPS);
		SetUpButtons(_uiButtonsBottoms, SELECTED_CATEGORY.BOTTOMS);
		SetUpButtons(_uiButtonsShoes, SELECTED_CATEGORY.SHOES);
		SetUpButtons(_uiButtonsHairColors, SELECTED_CATEGORY.HAIR_COLOR);
		SetUpButtons(_uiButtonsHairStyles, SELECTED_CATEGORY.HAIR_STYLE);
		SetUpButtons(_uiButtonsEyeColors, SELECTED_CATEGORY.EYE_COLOR);
		SetUpButtons(_uiButtonsSkins, SELECTED_CATEGORY.SKIN);
		SetUpButtons(_uiButtonsGenders, SELECTED_CATEGORY.GENDER);

		doneButton.onClick.AddListener(OnDoneClicked);
		deleteButton.onClick.AddListener(OnDeleteClicked);
		// The no button only hides the popup; the yes button's action is set afresh by each call
		// to Ask.
		popupNoButton.onClick.AddListener(ClosePopup);
	}

	void SetUpButtons (Button[] argButtons, SELECTED_CATEGORY argCategory)
	{
		// A category with no button array is skipped.
		if(argButtons == null)
			return;

		for(int i = 0; i < argButtons.Length; ++i)
		{
			Button button = argButtons[i];
			// button and itemId are copied into locals on each pass because a lambda capturing the
			// loop variable i would see its final value, and every button would wear the same
			// item. Button 0 wears id 1 and button 4 wears id 5.
			int itemId = i + 1;
			button.onClick.AddListener(() => OnItemClicked(button, argCategory, itemId));
		}
	}

	void DressRunner (int argProfile)
	{
		// Gender, top, shorts, shoes, socks, skin and name are stored in runnerOutfit's fields;
		// wristband, eye colour, hair and hat ids go only into the calls below.
		runnerOutfit.currentGender = PlayerProfiles.GetGender(argProfile);
		runnerOutfit.currentTop = PlayerProfiles.GetTopId(argProfile);
		runnerOutfit.currentShorts = PlayerProfiles.GetShortsId(argProfile);
		runnerOutfit.currentShoes = PlayerProfiles.GetShoesId(argProfile);
		runnerOutfit.currentSocks = PlayerProfiles.GetSocksId(argProfile);
		runnerOutfit.currentSkin = PlayerProfiles.GetSkinId(argProfile);
		runnerOutfit.characterName = PlayerProfiles.GetName(argProfile);

		runnerOutfit.ActiveGender(runnerOutfit.currentGender);
		// SetSkin puts on the shorts, then the top, so a lycra top stays on.
		runnerOutfit.SetSkin(runnerOutfit.currentSkin);
		runnerOutfit.PutOnWristbands(PlayerProfiles.GetWristbandId(argProfile));
		runnerOutfit.SetEyeCol(PlayerProfiles.GetEyesId(argProfile));
		runnerOutfit.SetHairCol(PlayerProfiles.GetHairColId(argProfile));
		runnerOutfit.PutOnHairStyle(PlayerProfiles.GetHairStyleId(argProfile));
		runnerOutfit.PutOnHat(PlayerProfiles.GetHatId(argProfile), argProfile);
	}

	/// <summary>
	/// A stored price of 0 is owned and put on, -1 is locked, anything else is bought first.
	/// </summary>
	public void OnItemClicked (Button argButton, SELECTED_CATEGORY argCategory, int argItemId)
	{
		PurchaseButtonHelper item = argButton.GetComponent<PurchaseButtonHelper>();
		// A button without a PurchaseButtonHelper counts as cost 0 and is worn at once. A negative
		// cost matches neither branch, so the click does nothing.
		int cost = item == null ? 0 : item.GetItemCost();

		if(cost == 0)
		{
			PutOn(argCategory, argItemId);
		}
		else if(cost > 0)
		{
			// lockerRoomText[1] is a format string whose {0} receives the price. The purchase runs
			// only from the popup's yes button.
			Ask(string.Format(language.lockerRoomText[1], cost), () => Buy(item, argCategory, argItemId));
		}
	}

	void Buy (PurchaseButtonHelper argItem, SELECTED_CATEGORY argCategory, int argItemId)
	{
		ClosePopup();
		int currentPlayer = PlayerProfiles.GetCurrentPlayer();

		// Coins are compared with the price again at the moment of buying. With 40 coins, a
		// 50-coin item shows lockerRoomText[2] as a plain message with no yes button.
		if(PlayerProfiles.GetCoinCount(currentPlayer) >= argItem.GetItemCost())
		{
			argItem.UnlockPurchase(achievementManager);
			// The coins left may no longer reach other prices.
			purchaseHelper.Initialize(false);
			PutOn(argCategory, argItemId);
		}
		else
		{
			Ask(language.lockerRoomText[2], null);
		}
	}

	void PutOn (SELECTED_CATEGORY argCategory, int argItemId)
	{
		switch(argCategory)
		{
			// TOPS and LYCRA share PutOnTop. Every case ends in SaveOutfit, so each worn item is
			// stored at once.
			case SELECTED_CATEGORY.TOPS:
			case SELECTED_CATEGORY.LYCRA:		runnerOutfit.PutOnTop(argItemId); break;
			case SELECTED_CATEGORY.BOTTOMS:		runnerOutfit.PutOnShorts(argItemId); break;
			case SELECTED_CATEGORY.SHOES:		runnerOutfit.PutOnShoes(argItemId); break;
			case SELECTED_CATEGORY.SOCKS:		runnerOutfit.PutOnSocks(argItemId); break;
			case SELECTED_CATEGORY.WRISTBANDS:	runnerOutfit.PutOnWristbands(argItemId); break;
			case SELECTED_CATEGORY.HATS:		runnerOutfit.PutOnHat(argItemId); break;
			case SELECTED_CATEGORY.HAIR_COLOR:	runnerOutfit.SetHairCol(argItemId); break;
			case SELECTED_CATEGORY.HAIR_STYLE:	runnerOutfit.PutOnHairStyle(argItemId); break;
			case SELECTED_CATEGORY.EYE_COLOR:	runnerOutfit.SetEyeCol(argItemId); break;
			case SELECTED_CATEGORY.SKIN:		runnerOutfit.SetSkin(argItemId); break;
			case SELECTED_CATEGORY.GENDER:		runnerOutfit.SetGender(argItemId); break;
		}
		SaveOutfit();
	}

	/// <summary>
	/// The name field's end-of-edit calls this.
	/// </summary>
	public void OnNameEntered (string argName)
	{
		runnerOutfit.characterName = argName;
		SaveOutfit();
	}

	void SaveOutfit ()
	{
		// Writes every runnerOutfit field to whichever profile is current when it is called,
		// rewriting all stored parts even when only one of them changed.
		int currentPlayer = PlayerProfiles.GetCurrentPlayer();

		PlayerProfiles.SetTopId(currentPlayer, runnerOutfit.currentTop);
		// Shorts put back the last T-shirt when a lycra top is worn.
		if(runnerOutfit.currentTop <= RunnerGetDressed.LAST_TSHIRT_INDEX)
			PlayerProfiles.SetTshirtTopId(currentPlayer, runnerOutfit.currentTop);
		PlayerProfiles.SetShortsId(currentPlayer, runnerOutfit.currentShorts);
		PlayerProfiles.SetShoesId(currentPlayer, runnerOutfit.currentShoes);
		PlayerProfiles.SetSocksId(currentPlayer, runnerOutfit.currentSocks);
		PlayerProfiles.SetWristbandId(currentPlayer, runnerOutfit.currentWristband);
		PlayerProfiles.SetHatId(currentPlayer, runnerOutfit.currentHat);
		PlayerProfiles.SetHairColId(currentPlayer, runnerOutfit.currentHairCol);
		PlayerProfiles.SetHairStyleId(currentPlayer, runnerOutfit.currentHairStyle);
		PlayerProfiles.SetEyesId(currentPlayer, runnerOutfit.currentEyeCol);
		PlayerProfiles.SetSkinId(currentPlayer, runnerOutfit.currentSkin);
		PlayerProfiles.SetGender(currentPlayer, runnerOutfit.currentGender);
		PlayerProfiles.SetName(currentPlayer, runnerOutfit.characterName);
	}

	public void OnDeleteClicked ()
	{
		// The profile is deleted only from the popup's yes button.
		Ask(language.lockerRoomText[0], DeleteProfile);
	}

	void DeleteProfile ()
	{
		ClosePopup();
		// The purchases shift down while numProfiles still counts the deleted profile.
		purchaseHelper.ReplacePurchaseData(PlayerProfiles.GetCurrentPlayer());
		PlayerProfiles.DeleteCurrentPlayer(achievementManager, -1);
		// World 4 matches none of LoadingScript's special worlds, so the generic hints show;
		// OnDoneClicked gets the same hints.
		loadPrefab.DisplayLoading("Select Profile", 4);
	}

	public void OnDoneClicked ()
	{
		loadPrefab.DisplayLoading("Select World", 4);
	}

	/// <summary>
	/// Shows the question; with no answer to give, it is only a message and the yes button hides.
	/// </summary>
	void Ask (string argQuestion, UnityAction argOnYes)
	{
		popupText.text = argQuestion;
		// Old yes actions are removed first. Otherwise a Delete question opened after a Buy
		// question would also buy the item when yes is pressed.
		popupYesButton.onClick.RemoveAllListeners();
		popupYesButton.gameObject.SetActive(argOnYes != null);
		if(argOnYes != null)
			popupYesButton.onClick.AddListener(argOnYes);
		popupGO.SetActive(true);
	}

	void ClosePopup ()
	{
		popupGO.SetActive(false);
	}
}
