/*
 * Tests the Settings and Achievements menus, and the shared achievement banner, transition and
 * button pulse, by checking PlayerPrefs, the Host's scene requests and log, and the UI text and
 * state left behind. Each menu is built under an inactive root, with its script references set by
 * hand. Fill then gives every still-empty public or [SerializeField] field of a type listed in
 * Kinds a fresh object under its owner. Make recurses into arrays and into AchievementPanelData
 * and SetCollectable. The scene is then activated and stepped once, and the builders assert that
 * start-up logged no exception. Get and Set reach private fields by name.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SettingsAchievementsTests : GameTest
{
	/// <summary>
	/// Includes non-public fields, but GetFields with these flags skips private fields declared in
	/// base classes.
	/// </summary>
	const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

	/// <summary>
	/// A wrong field name gives a null FieldInfo, and both helpers then throw a
	/// NullReferenceException.
	/// </summary>
	static T Get<T>(object target, string field) { return (T)target.GetType().GetField(field, Fields).GetValue(target); }
	static void Set(object target, string field, object value) { target.GetType().GetField(field, Fields).SetValue(target, value); }

	/// <summary>Gives every empty inspector field of the UI kinds an object of its own under the owner, as the scene's prefab holds them.</summary>
	static void Fill(Component owner)
	{
		// Only null fields are filled, so references set before Fill is called are kept. A field
		// whose type Make does not know gets null back and stays empty.
		foreach (FieldInfo f in owner.GetType().GetFields(Fields))
			if ((f.IsPublic || f.IsDefined(typeof(SerializeField))) && f.GetValue(owner) == null)
				f.SetValue(owner, Make(f.FieldType, f.Name, owner.transform));
	}

	/// <summary>
	/// The only types Make creates. Fields of any other type, and arrays of other element types,
	/// are left null.
	/// </summary>
	static readonly Type[] Kinds = { typeof(GameObject), typeof(Text), typeof(Image), typeof(Button), typeof(Slider), typeof(Animator),
		typeof(RectTransform), typeof(Transform), typeof(ScrollRect), typeof(AchievementPanelData), typeof(SetCollectable), typeof(RunnerGetDressed) };

	static object Make(Type type, string name, Transform parent)
	{
		if (type.IsArray)
		{
			Type element = type.GetElementType();
			if (!Kinds.Contains(element)) return null;
			// Element counts: 14 for _rescuedKidButtons, 10 for any panel array, 16 otherwise. The
			// steps test needs exactly 10 panels, one per step achievement. Elements are named by
			// field name plus index, e.g. _totemButtons0.
			Array items = Array.CreateInstance(element, name == "_rescuedKidButtons" ? 14 : element == typeof(AchievementPanelData) ? 10 : 16);
			for (int i = 0; i < items.Length; i++) items.SetValue(Make(element, name + i, parent), i);
			return items;
		}
		if (!Kinds.Contains(type)) return null;
		// Every value gets its own object under the owner, so an array of 16 makes 16 sibling
		// objects.
		var go = new GameObject(name);
		go.transform.SetParent(parent, false);
		if (type == typeof(GameObject)) return go;
		// A runner needs its body parts and outfit data, so it is built by Runner instead of
		// AddComponent.
		if (type == typeof(RunnerGetDressed)) return Runner(go);
		Component c = go.AddComponent(type);
		// Every Text gets a UguiActions on the same object.
		if (c is Text) go.AddComponent<UguiActions>();
		// Buttons are given what the menus reach on them: an Image as their target graphic, an
		// Animator, a BlindScaleProfile pointing at itself, and a UguiActions whose first text is
		// a child Label, with two empty sprite slots. The trophy test reads that label for a
		// totem's name.
		if (c is Button button)
		{
			button.image = go.AddComponent<Image>();
			go.AddComponent<Animator>();
			go.AddComponent<BlindScaleProfile>().profileGO = go;
			UguiActions actions = go.AddComponent<UguiActions>();
			actions.textStrings = new[] { Child<Text>("Label", go.transform) };
			actions.sprites = new Sprite[2];
		}
		// Panels and collectables have inspector fields of their own, so these are filled too,
		// giving each panel its title and coin texts and its button. The recursion ends at any
		// field whose type is outside Kinds.
		if (c is AchievementPanelData || c is SetCollectable) Fill(c);
		return c;
	}

	/// <summary>A runner with every body part it dresses (each with three material slots) and outfit data for every part.</summary>
	static RunnerGetDressed Runner(GameObject go)
	{
		// Each body part is a SkinnedMeshRenderer child whose three slots all hold the renderer's
		// material, so code that sets a slot by index finds one there.
		return DressableRunner(go, name =>
		{
			Renderer r = Child<SkinnedMeshRenderer>(name, go.transform);
			r.materials = new[] { r.material, r.material, r.material };
			return r.gameObject;
		});
	}

	static SFXManager Sfx(GameObject scene)
	{
		SFXManager sfx = Child<SFXManager>("SFX", scene.transform);
		// The SFX volume tests read this AudioSource.
		sfx.audioSourceSFX = sfx.gameObject.AddComponent<AudioSource>();
		return sfx;
	}

	static AchievementManager Manager(GameObject scene)
	{
		// The top banner animator is put in its offscreen state before anything can trigger it.
		AchievementManager manager = Child<AchievementManager>("Achievement Manager", scene.transform);
		Fill(manager);
		Get<Animator>(manager, "_topPanelAnim").Play("Base Layer.TopAchievementPopdown_offscreen");
		return manager;
	}

	// ---- Settings ----

	/// <summary>The "Settings" scene, started, with the menu music that came along from the earlier scenes.</summary>
	static UISettings Settings()
	{
		// Created active and outside the scene root, as one carried over from earlier scenes. The
		// volume test finds it with FindObjectOfType.
		GameObject music = new GameObject("Audio Source MUSIC");
		music.AddComponent<AudioSource>();
		music.AddComponent<MenuMusic>();

		GameObject scene = Inactive("Settings");
		LanguageText language = scene.AddComponent<LanguageText>();
		SettingsScript settings = scene.AddComponent<SettingsScript>();
		settings.sFX = Sfx(scene);
		settings.language = language;
		settings.loadPrefab = Loading(language, scene.transform);
		settings.achievementManager = Manager(scene);
		UISettings ui = scene.AddComponent<UISettings>();
		ui.languageText = language;
		ui.settingsScript = settings;
		// WorldTileMap is not in Kinds, so Fill would leave this field null; it is set by hand.
		ui.worldMap = Child<WorldTileMap>("World Map", scene.transform);
		Fill(ui);
		// Deactivated after Fill creates it and before the scene wakes.
		ui.oldSettingsParentGO.SetActive(false);
		scene.SetActive(true);
		Host.Step();
		// A field left unwired shows up here as an exception at start-up, rather than later in a
		// test.
		Assert.DoesNotContain(Host.Log, line => line.StartsWith("Exception"));
		return ui;
	}

	[Fact]
	public void SavedVolumesLoadAChangeAppliesAtOnceAndBackSavesThemAndGoesToSelectProfile()
	{
		// Moving a slider should change the live volumes at once, including the menu music's
		// AudioSource and maxMusicVolume. The saved music volume stays at 0.6 until Back saves
		// both values and requests Select Profile.
		PlayerProfiles.SetSfxVolume(0.3f);
		PlayerProfiles.SetMusicVolume(0.6f);
		UISettings ui = Settings();
		AudioSource sfx = ui.settingsScript.sFX.audioSourceSFX;
		MenuMusic music = UnityEngine.Object.FindObjectOfType<MenuMusic>();
		Assert.Equal(0.3f, ui.sfxSlider.value);
		Assert.Equal(0.6f, ui.musicSlider.value);
		Assert.Equal(0.3f, sfx.volume);

		ui.sfxSlider.value = 0.8f;
		ui.musicSlider.value = 0.2f;
		Assert.Equal(0.8f, sfx.volume);
		Assert.Equal(0.2f, music.GetComponent<AudioSource>().volume);
		Assert.Equal(0.2f, music.maxMusicVolume);
		Assert.Equal(0.6f, PlayerProfiles.GetMusicVolume());

		ui.OnClickBackButton();
		Assert.Equal(0.8f, PlayerProfiles.GetSfxVolume());
		Assert.Equal(0.2f, PlayerProfiles.GetMusicVolume());
		Assert.Equal("Select Profile", Host.RequestedScene);
	}

	[Fact]
	public void TheManualIsWrittenToPersistentDataAndOpened()
	{
		// The registered bytes must be written back unchanged to folder + "/Manual.pdf", a path
		// joined with a forward slash. The log should then hold an OpenURL line for that same
		// path, and the popup and its OK button should show.
		string folder = Path.Combine(Path.GetTempPath(), "game-tests-data");
		Directory.CreateDirectory(folder);
		Host.SetPersistentDataPath(folder);
		byte[] pdf = { 0x25, 0x50, 0x44, 0x46, 1, 2, 3 };
		Host.RegisterResource("PDFs/Manual", new TextAsset(pdf));
		UISettings ui = Settings();

		ui.OnClickInstructionManualButton();
		string path = folder + "/Manual.pdf";
		Assert.Equal(pdf, File.ReadAllBytes(path));
		Assert.Contains("OpenURL: " + path, Host.Log);
		Assert.StartsWith("The instruction manual can be found", ui.popupMessage.text);
		Assert.True(ui.okButton.gameObject.activeSelf);
	}

	[Fact]
	public void ReplayTutorialNeedsAProfile()
	{
		// With no profiles, replaying the tutorial shows settingsText[1] and requests no scene.
		// Once numProfiles is 1, it goes to the tutorial scene.
		UISettings ui = Settings();
		ui.OnClickReplayTutorialButton();
		Assert.Equal(ui.languageText.settingsText[1], ui.popupMessage.text);
		Assert.Null(Host.RequestedScene);

		PlayerPrefs.SetInt("numProfiles", 1);
		ui.OnClickReplayTutorialButton();
		Assert.Equal("Tutorial Track and Field", Host.RequestedScene);
	}

	[Fact]
	public void DeleteAllProfilesAsksThenRemovesEveryProfileAndItsAchievements()
	{
		// The first click only asks, so numProfiles stays 2. After the confirm, the keys are read
		// with -1 as default and must return 0, so they are expected to be rewritten as 0 rather
		// than removed.
		PlayerPrefs.SetInt("numProfiles", 2);
		PlayerPrefs.SetInt("player1_ACHIEVEMENT_STEPS_100", 100);
		PlayerPrefs.SetInt("player2_ACHIEVEMENT_JUMPS_10", 10);
		PlayerPrefs.SetInt("player2_ACHIEVEMENT_JUMPS_10_REWARD_COLLECTED", 1);
		UISettings ui = Settings();

		ui.OnClickDeleteProfilesButton();
		Assert.Equal(ui.languageText.settingsText[0], ui.popupMessage.text);
		Assert.Equal(2, PlayerPrefs.GetInt("numProfiles"));
		ui.confirmDeleteProfilesButton.onClick.Invoke();
		Assert.Equal(0, PlayerPrefs.GetInt("numProfiles"));
		Assert.Equal(0, PlayerPrefs.GetInt("player1_ACHIEVEMENT_STEPS_100", -1));
		Assert.Equal(0, PlayerPrefs.GetInt("player2_ACHIEVEMENT_JUMPS_10", -1));
		Assert.Equal(0, PlayerPrefs.GetInt("player2_ACHIEVEMENT_JUMPS_10_REWARD_COLLECTED", -1));
	}

	[Fact]
	public void DebugPanelUnlocksAndClearsTheLevelsAndTogglesDebug()
	{
		// Unlocking writes fixed best times and names per course, e.g. 150 for Amazon course 1 and
		// 300 for course 16. Clearing sets them to -1, 0 or "--" as asserted. The debug button
		// flips debugOn and its label.
		UISettings ui = Settings();
		ui.OnClickUnlockLevelsButton();
		Assert.Equal("UNLOCKED", PlayerProfiles.GetBestAmazonCourseName(16));
		Assert.Equal(150f, PlayerProfiles.GetBestAmazonCourseTime(1));
		Assert.Equal(300f, PlayerProfiles.GetBestAmazonCourseTime(16));
		Assert.Equal(250f, PlayerProfiles.GetBestZombieCourseTime(1));
		Assert.Equal("UNLOCKED", PlayerProfiles.GetBestZombieCourseName(21));

		ui.OnClickClearLevelsButton();
		Assert.Equal(-1f, PlayerProfiles.GetBestAmazonCourseTime(1));
		Assert.Equal(0f, PlayerProfiles.GetBestAmazonCourseTime(16));
		Assert.Equal(-1f, PlayerProfiles.GetBestZombieCourseTime(21));
		Assert.Equal("--", PlayerProfiles.GetBestZombieCourseName(21));

		ui.OnClickDebugButton();
		Assert.Equal(1, PlayerPrefs.GetInt("debugOn"));
		Assert.Equal("DEBUG ON", ui.debugText.text);
		ui.OnClickDebugButton();
		Assert.Equal(0, PlayerPrefs.GetInt("debugOn"));
	}

	// ---- Achievements ----

	/// <summary>The achievements screen for a saved profile, started.</summary>
	static UIAchievements Achievements(int player, int coins = 0)
	{
		// numProfiles is set to the player id, so the chosen slot counts as an existing profile;
		// player 2 means two profiles. The slot is zeroed, then named ALEX and given the coin
		// count.
		PlayerPrefs.SetInt("numProfiles", player);
		PlayerProfiles.SetCurrentPlayer(player);
		PlayerProfiles.ZeroOutPlayerData(player);
		PlayerProfiles.SetName(player, "ALEX");
		PlayerProfiles.SetCoinCount(player, coins);

		GameObject scene = Inactive("Achievements");
		LanguageText language = scene.AddComponent<LanguageText>();
		AchievementsScript script = scene.AddComponent<AchievementsScript>();
		script.sFX = Sfx(scene);
		script.language = language;
		script.loadPrefab = Loading(language, scene.transform);
		script.achievementManager = Manager(scene);
		SelectProfileGroup profile = Child<SelectProfileGroup>("Runner Profile", scene.transform);
		// runnerProfile is private, so it is filled first and then set by reflection.
		Fill(profile);
		Set(script, "runnerProfile", profile);
		UIAchievements ui = scene.AddComponent<UIAchievements>();
		ui.languageText = language;
		ui.achievementsScript = script;
		ui.sFX = script.sFX;
		// Filled after the language, script and SFX references are set, so Fill keeps them.
		Fill(ui);
		scene.SetActive(true);
		Host.Step();
		Assert.DoesNotContain(Host.Log, line => line.StartsWith("Exception"));
		return ui;
	}

	/// <summary>
	/// Fetches a private panel array by field name and returns one entry.
	/// </summary>
	static AchievementPanelData Panel(UIAchievements ui, string list, int index) { return Get<AchievementPanelData[]>(ui, list)[index]; }

	[Fact]
	public void TheScreenShowsTheCurrentProfilesProgressAPanelEachWithValueAndGoal()
	{
		// Both profiles get lifetime jumps, but only player 2's 30 should show. The 25-jump panel
		// reads as reached (text[3]), the 50-jump panel shows text[2] formatted with 30 and 50,
		// and that progress is also saved under the JUMPS_50 key.
		PlayerPrefs.SetInt("player1_ACHIEVEMENT_JUMPS_LIFETIME", 500);
		PlayerPrefs.SetInt("player2_ACHIEVEMENT_JUMPS_LIFETIME", 30);
		UIAchievements ui = Achievements(2);
		string[] text = ui.languageText.achievementScreenText;
		Assert.Equal("ALEX", Get<SelectProfileGroup>(ui.achievementsScript, "runnerProfile").nameTextField.text);

		AchievementPanelData jumps25 = Panel(ui, "_jumpsAchievementButtons", 1), jumps50 = Panel(ui, "_jumpsAchievementButtons", 2);
		Assert.Equal("Happier Hopper", jumps25.titleText.text);
		Assert.Equal(text[3], jumps25.coinCollectedText.text);
		Assert.Equal(string.Format(text[2], 30, 50), jumps50.coinCollectedText.text);
		Assert.Equal("REWARD: 30 COINS", jumps50.coinValueText.text);
		Assert.Equal(30, PlayerPrefs.GetInt("player2_ACHIEVEMENT_JUMPS_50"));

		ui.ShowDescriptionPopup(jumps50.achievementIndex);
		Assert.Equal(string.Format(text[2], 30, 50), ui.popupBodyText.text);
	}

	[Fact]
	public void StepAchievementsLandOnTheStepsPanels()
	{
		// The manager has 10 STEPS achievements, and their titles must appear in order on the 10
		// steps panels.
		UIAchievements ui = Achievements(1);
		AchievementData[] steps = ui.achievementsScript.achievementManager.achievements
			.Where(a => a.achievementTypeID == (int)ACHIEVEMENT_TYPE.STEPS).ToArray();
		Assert.Equal(10, steps.Length);
		Assert.Equal(steps.Select(a => a.achievementTitle), Get<AchievementPanelData[]>(ui, "_stepsAchievementButtons").Select(p => p.titleText.text));
		Assert.True(Get<RectTransform>(ui, "_stepsList").gameObject.activeSelf);
	}

	[Fact]
	public void CollectingAnUnlockedRewardPaysItsCoinsOnce()
	{
		// 10 lifetime jumps reach the 10-jump goal. The first click pays 10 coins (120 to 130) and
		// marks the reward collected; a second click pays nothing.
		PlayerPrefs.SetInt("player1_ACHIEVEMENT_JUMPS_LIFETIME", 10);
		UIAchievements ui = Achievements(1, 120);
		AchievementPanelData jumps10 = Panel(ui, "_jumpsAchievementButtons", 0);

		jumps10.achievementButton.onClick.Invoke();
		Assert.Equal(130, PlayerProfiles.GetCoinCount(1));
		Assert.Equal(1, PlayerPrefs.GetInt("player1_ACHIEVEMENT_JUMPS_10_REWARD_COLLECTED"));
		Assert.Equal(ui.languageText.achievementScreenText[4], jumps10.coinCollectedText.text);
		jumps10.achievementButton.onClick.Invoke();
		Assert.Equal(130, PlayerProfiles.GetCoinCount(1));
	}

	[Fact]
	public void TheTrophyRoomShowsWhatWasCollectedAndSaysWhereToFindTheRest()
	{
		// The dolphin totem and kid PHILIP_2 are collected; they sit at button index 1 in each
		// list.
		PlayerPrefs.SetInt("player1_ACHIEVEMENT_COLLECTED_TOTEM_DOLPHIN", 1);
		PlayerPrefs.SetInt("player1_ACHIEVEMENT_RESCUED_KID_PHILIP_2", 1);
		UIAchievements ui = Achievements(1);
		SetCollectable totems = Get<SetCollectable>(ui, "_totemPlaceholder");
		RunnerGetDressed kid = Get<RunnerGetDressed>(ui, "_rescuedKidPlaceholder");
		Button[] totemButtons = Get<Button[]>(ui, "_totemButtons");
		// Totem button 1 shows DOLPHIN, while the uncollected button 0 is tinted red.
		Assert.Equal("DOLPHIN", totemButtons[1].GetComponent<UguiActions>().textStrings[0].text);
		Assert.Equal(Color.red, totemButtons[0].GetComponent<Image>().color);
		Assert.NotEqual(Color.red, totemButtons[1].GetComponent<Image>().color);

		// A collected item shows its placeholder. An uncollected one hides it and shows a
		// where-to-find title instead.
		ui.ToggleTrophyScreen();
		ui.OnClickTotemButton(1);
		Assert.True(totems.gameObject.activeSelf);
		Assert.True(totems.itemGO[1].activeSelf);
		Assert.False(totems.itemGO[0].activeSelf);
		ui.OnClickTotemButton(0);
		Assert.False(totems.gameObject.activeSelf);
		Assert.Equal("GO FIND THE TREASURE!", ui.popupTitleText.text);

		ui.OnClickRescuedKidButton(1);
		Assert.True(kid.gameObject.activeSelf);
		Assert.Equal("PHILIP", kid.characterName);
		ui.OnClickRescuedKidButton(0);
		Assert.False(kid.gameObject.activeSelf);
		Assert.Equal("GO FIND NICK!", ui.popupTitleText.text);
	}

	[Fact]
	public void DeleteAchievementDataClearsTheProfileAndRebuildsTheScreen()
	{
		// Only player 1's data should be cleared. Player 2 keeps 30 jumps, the first jumps panel
		// is rebuilt as 0 of 10, and the dolphin totem is red and hidden again.
		PlayerPrefs.SetInt("player1_ACHIEVEMENT_JUMPS_LIFETIME", 30);
		PlayerPrefs.SetInt("player1_ACHIEVEMENT_COLLECTED_TOTEM_DOLPHIN", 1);
		PlayerPrefs.SetInt("player2_ACHIEVEMENT_JUMPS_LIFETIME", 30);
		UIAchievements ui = Achievements(1);
		Get<Button>(ui, "_displayDeletePopupButton").onClick.Invoke();
		Assert.Equal(ui.languageText.achievementScreenText[0], ui.popupTitleText.text);

		Get<Button>(ui, "_confirmDeleteProfilesButton").onClick.Invoke();
		Assert.Equal(0, PlayerPrefs.GetInt("player1_ACHIEVEMENT_JUMPS_LIFETIME", -1));
		Assert.Equal(0, PlayerPrefs.GetInt("player1_ACHIEVEMENT_COLLECTED_TOTEM_DOLPHIN", -1));
		Assert.Equal(30, PlayerPrefs.GetInt("player2_ACHIEVEMENT_JUMPS_LIFETIME"));
		Assert.Equal(string.Format(ui.languageText.achievementScreenText[2], 0, 10), Panel(ui, "_jumpsAchievementButtons", 0).coinCollectedText.text);

		ui.OnClickTotemButton(1);
		Assert.False(Get<SetCollectable>(ui, "_totemPlaceholder").gameObject.activeSelf);
		Assert.Equal(Color.red, Get<Button[]>(ui, "_totemButtons")[1].GetComponent<Image>().color);
	}

	[Fact]
	public void AnUncollectedRewardPaysNothingOnceItsDataIsDeleted()
	{
		// Deleting the data before collecting leaves the reward unreachable: coins stay 5 and the
		// collected flag stays 0.
		PlayerPrefs.SetInt("player1_ACHIEVEMENT_JUMPS_LIFETIME", 10);
		UIAchievements ui = Achievements(1, 5);
		Get<Button>(ui, "_confirmDeleteProfilesButton").onClick.Invoke();
		Panel(ui, "_jumpsAchievementButtons", 0).achievementButton.onClick.Invoke();
		Assert.Equal(5, PlayerProfiles.GetCoinCount(1));
		Assert.Equal(0, PlayerPrefs.GetInt("player1_ACHIEVEMENT_JUMPS_10_REWARD_COLLECTED"));
	}

	[Fact]
	public void BackOrEscapeGoesToTheLockerRoom()
	{
		// The back button and Escape each request the Locker Room, so two requests are recorded.
		UIAchievements ui = Achievements(1);
		Get<Button>(ui, "_backButton").onClick.Invoke();
		Assert.Equal("Locker Room", Host.RequestedScene);
		Host.TapKey(KeyCode.Escape);
		Assert.Equal(new[] { "Locker Room", "Locker Room" }, Host.SceneRequests);
	}

	[Fact]
	public void ProgressIsSavedPerProfileAndReachingTheGoalUnlocksItOnceWithTheBanner()
	{
		// Player 2 is current. Four increments save 4 without the banner. The fifth reaches the
		// goal of 5, sets Show and shows the description. After ResetTrigger, a sixth increment
		// neither passes 5 nor sets Show again, and player 1's key stays 0.
		PlayerProfiles.SetCurrentPlayer(2);
		GameObject scene = Inactive("Scene");
		AchievementManager manager = Manager(scene);
		scene.SetActive(true);
		Animator banner = Get<Animator>(manager, "_topPanelAnim");
		AchievementData mightyRuns5 = manager.achievements[(int)ACHIEVEMENTS.MIGHTY_RUNS_5];

		for (int i = 0; i < 4; i++) mightyRuns5.IncrementAchievementValue();
		Assert.Equal(4, PlayerPrefs.GetInt("player2_ACHIEVEMENT_MIGHTY_RUNS_5"));
		Assert.False(banner.GetBool("Show"));
		mightyRuns5.IncrementAchievementValue();
		Assert.Equal(5, PlayerPrefs.GetInt("player2_ACHIEVEMENT_MIGHTY_RUNS_5"));
		Assert.True(banner.GetBool("Show"));
		Assert.Equal(mightyRuns5.achievementDescription, Get<Text>(manager, "_topAchievementText").text);

		banner.ResetTrigger("Show");
		mightyRuns5.IncrementAchievementValue();
		Assert.Equal(5, PlayerPrefs.GetInt("player2_ACHIEVEMENT_MIGHTY_RUNS_5"));
		Assert.False(banner.GetBool("Show"));
		Assert.Equal(0, PlayerPrefs.GetInt("player1_ACHIEVEMENT_MIGHTY_RUNS_5"));
	}

	// ---- Shared menu parts ----

	[Fact]
	public void TheTransitionStartsAndBringsInItsPrefabAfterTransTime()
	{
		// With transTime 0.5, no Transitioner exists after 0.4 s, but one does after a total of
		// 0.6 s.
		GameObject prefab = Host.NewPrefab("Transition Blocks");
		prefab.AddComponent<Transitioner>();
		TransitionScript transition = new GameObject("Transition").AddComponent<TransitionScript>();
		transition.transTime = 0.5f;
		transition.prefab = prefab;
		Host.Run(0.4f);
		Assert.Null(UnityEngine.Object.FindObjectOfType<Transitioner>());
		Host.Run(0.2f);
		Assert.NotNull(UnityEngine.Object.FindObjectOfType<Transitioner>());
	}

	[Fact]
	public void TheContinuousPulseStaysBetweenItsMinAndMax()
	{
		// Over 60 steps with a tween time of 10, the x scale should stay within 1.0 to 1.1, with a
		// tolerance of 0.001 at each end.
		UguiActions pulse = Child<UguiActions>("Button", Inactive("Canvas").transform);
		pulse.gameObject.AddComponent<RectTransform>();
		pulse.continuousPulse = true;
		pulse.tweenTime = 10f;
		pulse.transform.parent.gameObject.SetActive(true);
		float low = float.MaxValue, high = float.MinValue;
		for (int i = 0; i < 60; i++)
		{
			Host.Step();
			low = Mathf.Min(low, pulse.transform.localScale.x);
			high = Mathf.Max(high, pulse.transform.localScale.x);
		}
		Assert.InRange(low, 0.999f, 1.001f);
		Assert.InRange(high, 1.099f, 1.101f);
	}
}
