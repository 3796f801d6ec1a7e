/*
 * Binds each shop button in the locker room to its PurchaseButtonHelper, then runs per-profile
 * setup and shifts saved data across them. Awake fills CategoryStrings and builds uiAllButtons,
 * whose outer index must match CategoryStrings. Initialize, called after Awake, passes every
 * helper its category string and slot index. ReplacePurchaseData reuses the same pairs to move
 * saved item data between profiles.
 */
using UnityEngine;
using UnityEngine.UI;

public class PurchaseHelper : MonoBehaviour {
	
	public GameObject uiCanvas;
	public DressUpScript lockerRoom;
	public static string[] CategoryStrings;
	
	PurchaseButtonHelper[][] uiAllButtons;
	
	[Header ("Left Side Buttons")]
	public PurchaseButtonHelper[] uiButtonsWristbands;
	public PurchaseButtonHelper[] uiButtonsSocks;
	public PurchaseButtonHelper[] uiButtonsHats;
	public PurchaseButtonHelper[] uiButtonsTops;
	public PurchaseButtonHelper[] uiButtonsBottoms;
	public PurchaseButtonHelper[] uiButtonsShoes;
	[Header ("Right Side Buttons")]
	public PurchaseButtonHelper[] uiButtonsHairColors;
	
	private void Awake() {
		
		CategoryStrings = new string[] { "WRISTBANDS", "SOCKS", "HATS", "TOPS", "BOTTOMS", "SHOES", "HAIR_COLOR" };
		
		SetupButtons();
		
	}
	
	private void SetupButtons() {
		
		SetupButtonCategory(out uiButtonsWristbands, lockerRoom._uiButtonsWristbands);
		SetupButtonCategory(out uiButtonsSocks, lockerRoom._uiButtonsSocks);
		SetupButtonCategory(out uiButtonsHats, lockerRoom._uiButtonsHats);
		SetupButtonCategory(out uiButtonsTops, lockerRoom._uiButtonsTops);
		SetupButtonCategory(out uiButtonsBottoms, lockerRoom._uiButtonsBottoms);
		SetupButtonCategory(out uiButtonsShoes, lockerRoom._uiButtonsShoes);
		
		SetupButtonCategory(out uiButtonsHairColors, lockerRoom._uiButtonsHairColors);
		
		// The order here must match CategoryStrings, because both loops below look up the category
		// string by this outer index.
		uiAllButtons = new PurchaseButtonHelper[][] {
			uiButtonsWristbands,
			uiButtonsSocks,
			uiButtonsHats,
			uiButtonsTops,
			uiButtonsBottoms,
			uiButtonsShoes,
			uiButtonsHairColors
		};
	}
	
	/// <summary>
	/// Replaces whatever the inspector assigned with one helper per source Button, taken from that
	/// Button's GameObject and kept at the same index.
	/// </summary>
	private void SetupButtonCategory(out PurchaseButtonHelper[] argArrayToInitialize, Button[] argArrayToCopyFrom) {
		
		argArrayToInitialize = new PurchaseButtonHelper[argArrayToCopyFrom.Length];
		
		for (int i=0; i<argArrayToCopyFrom.Length; i++) {
			argArrayToInitialize[i] = argArrayToCopyFrom[i].GetComponent<PurchaseButtonHelper>();
		}
		
	}
	
	public void Initialize(bool argIsNewPlayer) {
		
		InitializeButtons(argIsNewPlayer);
		
	}
	
	private void InitializeButtons(bool argIsNewPlayer) {
		
		for (int categoryNum=0; categoryNum<uiAllButtons.Length; categoryNum++) {
			
			for (int buttonNum=0; buttonNum<uiAllButtons[categoryNum].Length; buttonNum++) {
				
				// New profiles get NewPlayerSetUp before the SetUpButton call that every profile
				// receives.
				if (argIsNewPlayer) {
					uiAllButtons[categoryNum][buttonNum].NewPlayerSetUp(CategoryStrings[categoryNum], buttonNum);
				}
				
				uiAllButtons[categoryNum][buttonNum].SetUpButton(CategoryStrings[categoryNum], buttonNum);
			}
		}
	}
	
	/// <summary>
	/// Closes the gap left by a deleted profile by copying each item's value from profile i+1 into
	/// profile i, for i from the deleted index up to numProfiles minus one. GetInt yields 0 when
	/// the key is absent, so then nothing is copied.
	/// </summary>
	public void ReplacePurchaseData(int argPlayerToBeDeleted) {
		
		int numProfiles = PlayerPrefs.GetInt("numProfiles");
		
		for (int categoryNum=0; categoryNum<uiAllButtons.Length; categoryNum++) {
			
			for (int buttonNum=0; buttonNum<uiAllButtons[categoryNum].Length; buttonNum++) {
				
				// This loop must ascend so each slot is read before it is overwritten: with
				// argPlayerToBeDeleted 1 and numProfiles 3, player1 takes player2's value, then
				// player2 takes player3's.
				for (int i=argPlayerToBeDeleted; i<numProfiles; i++) {
					
					string oldName = "player" + (i) + "_" + CategoryStrings[categoryNum] + "_" + buttonNum;
					string newName = "player" + (i+1) + "_" + CategoryStrings[categoryNum] + "_" + buttonNum;
					
					int cost = uiAllButtons[categoryNum][buttonNum].GetItemCost(newName);
					
					uiAllButtons[categoryNum][buttonNum].SetItemCost(oldName, cost);
					
				}
			}
		}
	}
	
}
