/*
 * Checks the profile flow across the Select Profile and Locker Room scenes, and the runner's
 * outfit rules, with PlayerPrefs as the only state carried between steps. SaveProfile and
 * OneProfile write profiles straight into PlayerPrefs before a scene is built. Each scene is then
 * assembled under an inactive root, with its private inspector fields set by reflection, and
 * activated last so its components wake with everything wired. Most tests step the Host once after
 * activation and then assert. Worn reads the first material slot of the boy T-shirt mesh to tell
 * which top a runner has on.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ProfileTests : GameTest
{
	// ---- scene pieces, wired as the "Select Profile" and "Locker Room" scenes hold them ----

	static void Set(object target, string field, object value)
	{
		// Only non-public instance fields are searched, so a public field or a misspelt name gives
		// a null FieldInfo and the call throws a NullReferenceException.
		target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
	}

	/// <summary>
	/// Material names are the part plus its index, and the assertions compare these names. For
	/// example, Items("top", 40, 34) gives top0 to top39, with top34 onward marked LYCRA; the
	/// int.MaxValue default marks every entry TOPS.
	/// </summary>
	static PurchaseData[] Items(string part, int count, int firstLycra = int.MaxValue)
	{
		var items = new PurchaseData[count];
		for (int i = 0; i < count; i++)
			items[i] = new PurchaseData { itemMaterial = new Material((Shader)null) { name = part + i },
				categoryType = i >= firstLycra ? DressUpScript.SELECTED_CATEGORY.LYCRA : DressUpScript.SELECTED_CATEGORY.TOPS };
		return items;
	}

	/// <summary>Outfit data: tops 0-33 are T-shirts, 34-39 lycra.</summary>
	static CustomizationMaterials Data(Transform parent)
	{
		// One component holds every part's list. In SelectProfileScene all three profile runners
		// share it.
		var data = Child<CustomizationMaterials>("Customization", parent);
		data.topsData = Items("top", 40, 34);
		data.shortsData = Items("shorts", 20); data.skinColorData = Items("skin", 5);
		data.boyHeadData = Items("boyHead", 5); data.girlHeadData = Items("girlHead", 5);
		data.hairColorData = Items("hair", 8); data.eyeColorData = Items("eyes", 8);
		data.shoesData = Items("shoes", 12); data.socksData = Items("socks", 8);
		data.wristbandData = Items("band", 8); data.hatsData = Items("hat", 29);
		return data;
	}

	/// <summary>
	/// Every part gets three empty material slots, because Worn reads slot 0 and the lycra test
	/// reads slot 1.
	/// </summary>
	static GameObject Part(string name, Transform parent)
	{
		var go = new GameObject(name);
		go.transform.SetParent(parent, false);
		go.AddComponent<MeshRenderer>().materials = new Material[3];
		return go;
	}

	static GameObject[] Parts(string name, int count, Transform parent)
	{
		var parts = new GameObject[count];
		for (int i = 0; i < count; i++) parts[i] = Part(name + i, parent);
		return parts;
	}

	/// <summary>
	/// Every body part is parented under the runner itself. The array lengths fix how many hair
	/// styles, hats, accessories and eyes exist, so tests must keep to indexes below 4, 25, 10 and
	/// 2. isProfile is true only for the Select Profile groups.
	/// </summary>
	static RunnerGetDressed Runner(CustomizationMaterials data, Transform parent, bool isProfile)
	{
		var runner = Child<RunnerGetDressed>("Runner", parent);
		Transform t = runner.transform;
		runner._runnerCustomization = data;
		runner.isProfile = isProfile;
		runner.boyTshirtShorts = Part("boyTshirt", t); runner.boyLycra = Part("boyLycra", t);
		runner.girlTshirtShorts = Part("girlTshirt", t); runner.girlLycra = Part("girlLycra", t);
		runner.boyHairGO = Parts("boyHair", 4, t); runner.girlHairGO = Parts("girlHair", 4, t);
		runner.hatHair = Parts("hatHair", 2, t); runner.hats = Parts("hat", 25, t);
		runner.accessories = Parts("accessory", 10, t); runner.eyesGO = Parts("eye", 2, t);
		runner.eyelidsBoyGO = Part("eyelidsBoy", t); runner.eyelidsGirlGO = Part("eyelidsGirl", t);
		runner.gymBoyEyebrowsGO = Part("browsBoy", t); runner.gymGirlEyebrowsGO = Part("browsGirl", t);
		runner.gymHeadGO = Part("head", t);
		runner.boyShoes = Part("boyShoes", t); runner.girlShoes = Part("girlShoes", t);
		runner.boySocks = Part("boySocks", t); runner.girlSocks = Part("girlSocks", t);
		runner.boyWristbandL = Part("bandBL", t); runner.boyWristbandR = Part("bandBR", t);
		runner.girlWristbandL = Part("bandGL", t); runner.girlWristbandR = Part("bandGR", t);
		return runner;
	}

	/// <summary>A profile as the Locker Room left it, with the prices of its tops.</summary>
	static void SaveProfile(int id, string name, int top, int hairCol)
	{
		// The slot is zeroed first, so nothing from an earlier profile in it survives. The top
		// keys then hold prices as the Locker Room buttons do: 100 for the second top (for sale)
		// and -1 for the third (locked); a value of 0 reads as owned in the purchase tests.
		// TshirtTopId matches the top unless a test overrides it afterwards.
		PlayerProfiles.ZeroOutPlayerData(id);
		PlayerPrefs.SetInt("player" + id + "_TOPS_1", 100);
		PlayerPrefs.SetInt("player" + id + "_TOPS_2", -1);
		PlayerProfiles.SetName(id, name);
		PlayerProfiles.SetTopId(id, top);
		PlayerProfiles.SetTshirtTopId(id, top);
		PlayerProfiles.SetHairColId(id, hairCol);
	}

	// One saved profile, the current player.
	static void OneProfile()
	{
		// Used by the Locker Room tests, which expect a current player with at least one saved
		// profile.
		SaveProfile(1, "ANA", 1, 1);
		PlayerPrefs.SetInt("numProfiles", 1);
		PlayerProfiles.SetCurrentPlayer(1);
	}

	/// <summary>
	/// Handles the tests reach into after the scene is built.
	/// </summary>
	class ProfileScene { public SelectProfile select; public UISelectProfile ui; public SelectProfileGroup[] groups; public Button matButton; }

	static ProfileScene SelectProfileScene()
	{
		var s = new ProfileScene();
		// Everything is wired while the root is inactive and only activated at the end of this
		// method, so no component wakes with a field still unset.
		GameObject scene = Inactive("Select Profile");
		LanguageText language = scene.AddComponent<LanguageText>();
		s.select = scene.AddComponent<SelectProfile>();
		s.select.language = language;
		s.select.loadPrefab = Loading(language, scene.transform);
		s.select._runnerCustomization = Data(scene.transform);
		// Three runner groups, one per profile shown, and four profile buttons. The fourth button
		// doubles as the new-profile button.
		s.groups = new SelectProfileGroup[3];
		var buttons = new Button[4];
		for (int i = 0; i < 3; i++)
		{
			s.groups[i] = Child<SelectProfileGroup>("Profile" + i, scene.transform);
			s.groups[i].runnerOutfit = Runner(s.select._runnerCustomization, s.groups[i].transform, true);
			var panel = Child<Image>("Name Panel", s.groups[i].transform);
			s.groups[i].nameTextField = Child<Text>("Name", panel.transform);
			s.groups[i].nameTextField.gameObject.AddComponent<ContentSizeFitter>();
		}
		for (int i = 0; i < 4; i++)
		{
			buttons[i] = Child<Button>("Profile Button" + i, scene.transform);
			buttons[i].gameObject.AddComponent<BlindScaleProfile>().profileGO = buttons[i].gameObject;
		}
		// These fields are private, hence the reflection helper.
		Set(s.select, "_runnerProfileGameObjects", s.groups);
		Set(s.select, "_newProfileGameObject", buttons[3].gameObject);
		Set(s.select, "_profileScroller", Child<RectTransform>("Scroller", scene.transform));
		// Registered before activation so that a lookup under this resource path during start-up
		// finds a prefab.
		Host.RegisterResource("Prefabs/Audio Source MUSIC", Host.NewPrefab("Audio Source MUSIC"));

		s.ui = scene.AddComponent<UISelectProfile>();
		s.ui.selectProfile = s.select;
		s.ui.sFX = scene.AddComponent<SFXManager>();
		s.ui.sFX.audioSourceSFX = scene.AddComponent<AudioSource>();
		s.matButton = Child<Button>("Use Mat", scene.transform);
		s.matButton.gameObject.AddComponent<Image>();
		// An empty sprite array; the mat button's UguiActions is given no sprites.
		s.matButton.gameObject.AddComponent<UguiActions>().sprites = new Sprite[0];
		var settings = Child<Button>("Settings", scene.transform);
		settings.gameObject.AddComponent<BlindScaleProfile>().profileGO = settings.gameObject;
		Set(s.ui, "_usePlayMatBtn", s.matButton.GetComponent<UguiActions>());
		Set(s.ui, "_settingsButton", settings);
		Set(s.ui, "_profileButtons", buttons);
		// Activation comes last, after every private field above is set.
		scene.SetActive(true);
		return s;
	}

	/// <summary>
	/// price follows the Locker Room convention: 0 owned, a positive number is a coin cost, and -1
	/// is locked.
	/// </summary>
	static Button ItemButton(string name, int price, Transform parent)
	{
		var button = Child<Button>(name, parent);
		button.gameObject.AddComponent<Image>();
		var item = button.gameObject.AddComponent<PurchaseButtonHelper>();
		item.price = price;
		item.pricePanelGO = Child<Image>("Price Panel", button.transform).gameObject;
		item.priceText = Child<Text>("Price", item.pricePanelGO.transform);
		return button;
	}

	/// <summary>The Locker Room with three tops (owned, 100 coins, locked) and two owned hair colours.</summary>
	static DressUpScript LockerRoom()
	{
		GameObject scene = Inactive("Locker Room");
		LanguageText language = scene.AddComponent<LanguageText>();
		var room = scene.AddComponent<DressUpScript>();
		room.language = language;
		room.loadPrefab = Loading(language, scene.transform);
		room.runnerOutfit = Runner(Data(scene.transform), scene.transform, false);
		room.achievementManager = Child<AchievementManager>("Achievements", scene.transform);
		// Top buttons at indexes 0, 1 and 2 are owned, cost 100 and are locked, matching the keys
		// SaveProfile writes for TOPS_1 and TOPS_2.
		room._uiButtonsTops = new[] { ItemButton("Top1", 0, scene.transform), ItemButton("Top2", 100, scene.transform), ItemButton("Top3", -1, scene.transform) };
		room._uiButtonsHairColors = new[] { ItemButton("Hair1", 0, scene.transform), ItemButton("Hair2", 0, scene.transform) };
		// The chained assignment gives all five fields the same empty array, so those categories
		// have no buttons.
		room._uiButtonsWristbands = room._uiButtonsSocks = room._uiButtonsHats = room._uiButtonsBottoms = room._uiButtonsShoes = new Button[0];
		room.doneButton = Child<Button>("Done", scene.transform);
		room.deleteButton = Child<Button>("Delete", scene.transform);
		room.popupGO = new GameObject("Popup");
		room.popupGO.transform.SetParent(scene.transform, false);
		room.popupText = Child<Text>("Question", room.popupGO.transform);
		room.popupYesButton = Child<Button>("Yes", room.popupGO.transform);
		room.popupNoButton = Child<Button>("No", room.popupGO.transform);
		room.purchaseHelper = Child<PurchaseHelper>("Purchases", scene.transform);
		room.purchaseHelper.lockerRoom = room;
		scene.SetActive(true);
		// Stepped once so the room dresses the runner from the saved profile before any assertion.
		Host.Step();
		return room;
	}

	/// <summary>
	/// Slot 0 of the boy T-shirt mesh carries the top material, so its name tells which top is
	/// worn.
	/// </summary>
	static Material Worn(RunnerGetDressed runner) { return runner.boyTshirtShorts.GetComponent<Renderer>().materials[0]; }

	// ---- jobs ----

	[Fact]
	public void PickingASavedProfileListsAndDressesThemThenOpensItsLockerRoom()
	{
		// With two profiles saved, group 1 should show BEN and group 2 should stay hidden. Top id
		// 7 shows as material top7, but hair colour id 3 shows as hair2, so hair ids count from 1
		// against zero-based material names.
		SaveProfile(1, "ANA", 5, 2);
		SaveProfile(2, "BEN", 7, 3);
		PlayerPrefs.SetInt("numProfiles", 2);
		ProfileScene s = SelectProfileScene();
		Host.Step();

		Assert.True(s.groups[1].gameObject.activeSelf);
		Assert.False(s.groups[2].gameObject.activeSelf);
		Assert.Equal("BEN", s.groups[1].nameTextField.text);
		Assert.Equal("top7", Worn(s.groups[1].runnerOutfit).name);
		Assert.Equal("hair2", s.groups[1].runnerOutfit.gymBoyEyebrowsGO.GetComponent<Renderer>().material.name);

		// Picking profile 2 makes it current, clears newProfile to 0 and requests the Locker Room.
		s.ui.OnProfileClicked(2);
		Assert.Equal(2, PlayerProfiles.GetCurrentPlayer());
		Assert.Equal(0, PlayerPrefs.GetInt("newProfile", -1));
		Assert.Equal("Locker Room", Host.RequestedScene);
	}

	[Fact]
	public void ANewProfileIsMadeInTheLockerRoomWithItsDefaultsAndPrices()
	{
		// A stale T-shirt id is left in slot 1. The new profile should still start with T-shirt
		// top 1 and a price of 100 on its second top.
		PlayerPrefs.SetInt("player1TshirtTopId", 5); // left by an earlier profile in that slot
		ProfileScene s = SelectProfileScene();
		Host.Step();
		s.ui.OnNewButtonClicked();
		Assert.Equal("Locker Room", Host.RequestedScene);
		// The requested scene is stepped past before the Locker Room is built, as a scene change
		// would be.
		Host.Step();

		DressUpScript room = LockerRoom();
		Assert.Equal(1, PlayerPrefs.GetInt("numProfiles"));
		Assert.Equal(1, PlayerProfiles.GetCurrentPlayer());
		Assert.Equal(0, PlayerPrefs.GetInt("newProfile"));
		Assert.Equal(1, PlayerProfiles.GetTshirtTopId(1));
		Assert.Equal(100, PlayerPrefs.GetInt("player1_TOPS_1"));
		Assert.Equal("top1", Worn(room.runnerOutfit).name);
	}

	[Fact]
	public void ThePlayMatButtonSavesUseMat()
	{
		ProfileScene s = SelectProfileScene();
		Host.Step();
		// Each click flips useMat, from 1 to 0 and back.
		s.matButton.onClick.Invoke();
		Assert.Equal(1, PlayerPrefs.GetInt("useMat"));
		s.matButton.onClick.Invoke();
		Assert.Equal(0, PlayerPrefs.GetInt("useMat"));
	}

	[Fact]
	public void OwnedItemsArePutOnAndSavedAndDoneGoesToSelectWorld()
	{
		OneProfile();
		DressUpScript room = LockerRoom();

		// Hair button index 1 is hair colour id 2, which shows as material hair1 on the eyebrows
		// and is saved at once.
		room._uiButtonsHairColors[1].onClick.Invoke();
		Assert.Equal("hair1", room.runnerOutfit.gymBoyEyebrowsGO.GetComponent<Renderer>().material.name);
		Assert.Equal(2, PlayerProfiles.GetHairColId(1));

		room.doneButton.onClick.Invoke();
		Assert.Equal("Select World", Host.RequestedScene);
	}

	[Fact]
	public void AnItemIsBoughtWithCoinsWhenTheyReachItsPrice()
	{
		OneProfile();
		PlayerProfiles.SetCoinCount(1, 150);
		DressUpScript room = LockerRoom();

		// 150 coins against a price of 100: after the confirm, 50 remain, TOPS_1 drops to 0
		// (owned), and top id 2 is worn as top2.
		room._uiButtonsTops[1].onClick.Invoke();
		Assert.Equal("Are you sure you want to spend 100 coins?", room.popupText.text);
		room.popupYesButton.onClick.Invoke();

		Assert.Equal(50, PlayerProfiles.GetCoinCount(1));
		Assert.Equal(0, PlayerPrefs.GetInt("player1_TOPS_1"));
		Assert.Equal(2, PlayerProfiles.GetTopId(1));
		Assert.Equal("top2", Worn(room.runnerOutfit).name);
	}

	[Fact]
	public void ShortCoinsAndLockedItemsAreRefused()
	{
		OneProfile();
		PlayerProfiles.SetCoinCount(1, 50);
		DressUpScript room = LockerRoom();

		// The locked top (-1) opens no confirm popup at all.
		room._uiButtonsTops[2].onClick.Invoke();
		Assert.False(room.popupGO.activeSelf);

		// The priced top does ask for confirmation, but 50 coins are short of 100, so coins,
		// price, current top and worn material all stay as they were.
		room._uiButtonsTops[1].onClick.Invoke();
		room.popupYesButton.onClick.Invoke();
		Assert.Equal("Can't afford this item -- get out there and run to get coins!", room.popupText.text);
		Assert.Equal(50, PlayerProfiles.GetCoinCount(1));
		Assert.Equal(100, PlayerPrefs.GetInt("player1_TOPS_1"));
		Assert.Equal(1, PlayerProfiles.GetTopId(1));
		Assert.Equal("top1", Worn(room.runnerOutfit).name);
	}

	[Fact]
	public void DeletingAProfileShiftsTheHigherOnesDownAndANewProfileInTheFreedSlotStartsWithNoAchievements()
	{
		// Profile 1 is current and is deleted. BEN should move down into slot 1 with his name,
		// tops, hair, owned items and achievement progress, leaving one profile.
		SaveProfile(1, "ANA", 5, 2);
		SaveProfile(2, "BEN", 7, 3);
		PlayerPrefs.SetInt("numProfiles", 2);
		PlayerProfiles.SetCurrentPlayer(1);
		PlayerPrefs.SetInt("player2_TOPS_1", 0); // BEN owns the second top
		PlayerPrefs.SetInt("player2_ACHIEVEMENT_STEPS_100", 80);
		PlayerPrefs.SetInt("player2_ACHIEVEMENT_STEPS_100_REWARD_COLLECTED", 1);
		DressUpScript room = LockerRoom();

		room.deleteButton.onClick.Invoke();
		Assert.Equal("Are you sure you want to delete this profile?", room.popupText.text);
		room.popupYesButton.onClick.Invoke();

		Assert.Equal(1, PlayerPrefs.GetInt("numProfiles"));
		Assert.Equal("BEN", PlayerProfiles.GetName(1));
		Assert.Equal(7, PlayerProfiles.GetTopId(1));
		Assert.Equal(7, PlayerProfiles.GetTshirtTopId(1));
		Assert.Equal(3, PlayerProfiles.GetHairColId(1));
		Assert.Equal(0, PlayerPrefs.GetInt("player1_TOPS_1"));
		Assert.Equal(80, PlayerPrefs.GetInt("player1_ACHIEVEMENT_STEPS_100"));
		Assert.Equal("Select Profile", Host.RequestedScene);
		Host.Step();

		// A new profile then lands in the freed slot 2, and the achievement keys BEN left under
		// player2 must read 0 for it.
		PlayerPrefs.SetInt("newProfile", 1);
		LockerRoom();
		Assert.Equal(2, PlayerProfiles.GetCurrentPlayer());
		Assert.Equal(0, PlayerPrefs.GetInt("player2_ACHIEVEMENT_STEPS_100"));
		Assert.Equal(0, PlayerPrefs.GetInt("player2_ACHIEVEMENT_STEPS_100_REWARD_COLLECTED"));
	}

	// ---- outfit rules ----

	[Fact]
	public void TheLastTshirtWearsTheAmazonArmour()
	{
		// Sets gender, hair, hat, shorts and shoes first, then puts on the last T-shirt, which
		// should turn accessory 2 on.
		GameObject scene = Inactive("Race");
		RunnerGetDressed runner = Runner(Data(scene.transform), scene.transform, false);
		scene.SetActive(true);
		Host.Step();
		runner.currentGender = 1;
		runner.currentHairCol = 1;
		runner.PutOnHat(3);
		runner.PutOnShorts(8);
		runner.PutOnShoes(8);
		runner.PutOnTop(RunnerGetDressed.LAST_TSHIRT_INDEX);
		Assert.True(runner.accessories[2].activeSelf);
	}

	[Fact]
	public void ALycraTopStaysOnWhenTheLockerRoomDressesTheRunnerAndSaves()
	{
		// Top 35 is lycra, since 34 and above are LYCRA, while the saved T-shirt top is 5. The
		// lycra mesh should show top35 in slot 1, and a save triggered by a hair change must keep
		// both ids.
		SaveProfile(1, "ANA", 35, 1);
		PlayerProfiles.SetTshirtTopId(1, 5);
		PlayerPrefs.SetInt("numProfiles", 1);
		PlayerProfiles.SetCurrentPlayer(1);
		DressUpScript room = LockerRoom();
		Assert.True(room.runnerOutfit.boyLycra.activeSelf);
		Assert.Equal("top35", room.runnerOutfit.boyLycra.GetComponent<Renderer>().materials[1].name);

		room._uiButtonsHairColors[1].onClick.Invoke();
		Assert.Equal(35, PlayerProfiles.GetTopId(1));
		Assert.Equal(5, PlayerProfiles.GetTshirtTopId(1));
	}

	[Fact]
	public void PuttingOnAHatHidesTheFirstHat()
	{
		// Hat 10 is put on, then hats[0] is switched on by hand. PutOnHat(20) should switch
		// hats[0] off again and leave hats[15] on.
		GameObject scene = Inactive("Race");
		RunnerGetDressed runner = Runner(Data(scene.transform), scene.transform, false);
		scene.SetActive(true);
		runner.currentGender = 1;
		runner.PutOnHat(10);
		runner.hats[0].SetActive(true);
		runner.PutOnHat(20);
		Assert.False(runner.hats[0].activeSelf);
		Assert.True(runner.hats[15].activeSelf);
	}
}
