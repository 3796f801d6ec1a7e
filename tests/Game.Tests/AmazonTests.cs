/*
 * Drives the Amazon world's scenes through a frame-by-frame host and checks what they save, show
 * and ask to load. Each test builds a scene with Scene<T>, wires in the objects its scripts look
 * up (buttons, cameras, tappable colliders, tile prefabs registered as resources), fills the other
 * fields, and only then activates root so the scripts wake with everything in place. It then steps
 * frames, presses keys, clicks, touches or sends trigger messages, and asserts on the requested
 * scene, the player profile and the scripts' fields. Level, StartRace and Finish set up a run,
 * hold both feet through the countdown until raceStatus is 14, and cross the finish line. MatRace
 * does the same with mat input, and the obstacle tests add parts to one tile's registered prefab
 * before activation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The Aztec/Amazon world: mode select, the story map, the intro, a level run, the ending, the route editor.</summary>
public class AmazonTests : SceneTest
{
	// Scene objects carry the parts the scripts look up; several of these types stand in a scene, one per field.
	public AmazonTests() : base(3, 16, false, typeof(AirborneScript), typeof(FallingDebrisMoveControl),
		typeof(WayPointsFollow), typeof(RunnerGetDressed), typeof(Rank), typeof(BlindScaleProfile), typeof(Button2D)) { }

	/// <summary>
	/// Any type whose name starts with Zombie gets no object, so fields of that type stay null.
	/// Every other type goes through the base implementation.
	/// </summary>
	protected override object New(Type type, string name, int depth)
	{
		return type.Name.StartsWith("Zombie") ? null : base.New(type, name, depth); // the other world's parts
	}

	protected override GameObject Prop(string name)
	{
		GameObject go = base.Prop(name);
		// the parts the scripts look up on a scene object: renderer, animation, a button pulse
		go.AddComponent<MeshRenderer>();
		go.AddComponent<Animation>();
		// The pulse's profileGO is the object itself, so a pulse scales the same object it sits
		// on.
		go.AddComponent<BlindScaleProfile>().profileGO = go;
		return go;
	}

	protected override object Data(Type type, int depth)
	{
		// GetConstructor(Type.EmptyTypes) finds only a public parameterless constructor, the one
		// Activator.CreateInstance needs. A type without one, or one not marked serializable, is
		// left null rather than built.
		if (!type.IsSerializable || type.GetConstructor(Type.EmptyTypes) == null) return null;
		object data = Activator.CreateInstance(type);
		// The new instance is filled one level deeper than the object that holds it.
		Fill(data, depth + 1);
		return data;
	}

	/// <summary>Scene buttons the scripts pulse: each carries a BlindScaleProfile and a Button.</summary>
	GameObject[] PulseButtons(int count)
	{
		var buttons = new GameObject[count];
		for (int i = 0; i < count; i++)
		{
			// Parented under root with worldPositionStays false, so the buttons keep their local
			// placement and wake together with the scene when root is activated.
			buttons[i] = new GameObject("Button " + i);
			buttons[i].transform.SetParent(root.transform, false);
			var pulse = buttons[i].AddComponent<BlindScaleProfile>();
			pulse.profileGO = buttons[i];
			// A tween time of 0.1 seconds keeps each pulse short.
			pulse.tweenTime = 0.1f;
			buttons[i].AddComponent<Button>();
			buttons[i].AddComponent<MeshRenderer>();
		}
		return buttons;
	}

	/// <summary>A scene object with a box collider at the screen's centre, 10 in front of a camera at the origin.</summary>
	void Tappable(string name)
	{
		var go = new GameObject(name);
		go.transform.SetParent(root.transform, false);
		go.transform.position = new Vector3(0f, 0f, 10f);
		// A fresh BoxCollider is one unit on a side around the object. A ray from the screen
		// centre of a camera at the origin looking along +z passes through it at depth 10.
		go.AddComponent<BoxCollider>();
	}

	static void Tap()
	{
		// Clicks the exact centre of the screen, which is where a Tappable object lies for the
		// camera that summary describes.
		Host.Click(new Vector2(Screen.width / 2f, Screen.height / 2f));
	}

	// ---- mode select ("Amazon Mode Select" / "Amazon Event Select") ----

	UISelectMode ModeSelect(bool listings)
	{
		// The music prefab is registered under its resource path before the scene is built, so
		// loading that path returns an object.
		Host.RegisterResource("Prefabs/Audio Source MUSIC", Host.NewPrefab("Audio Source MUSIC"));
		UISelectMode mode = Scene<UISelectMode>(listings ? "Amazon Event Select" : "Amazon Mode Select");
		// The same script serves both screens: false gives the mode choice, true gives the
		// time-trial list that the listings test reads.
		mode.containsLevelListings = listings;
		mode.selectEventBtnGO = PulseButtons(32);
		// Both fields are private, so they are set by name. Each button also carries UguiActions.
		foreach (string button in new[] { "_continueButton", "_restartButton" })
		{
			Button b = Add<Button>(button);
			b.gameObject.AddComponent<UguiActions>();
			SetField(mode, button, b);
		}
		mode.uiCam = Add<Camera>("UI Camera");
		mode.levelRank = new Rank[16];
		for (int i = 0; i < 16; i++)
		{
			mode.levelRank[i] = Add<Rank>("Rank " + (i + 1));
			// Each rank holds four grade objects. The time-trial test expects index 0 to be shown
			// for an A.
			mode.levelRank[i].rankGO = Enumerable.Range(0, 4).Select(r => new GameObject("Rank " + r)).ToArray();
		}
		Fill(mode);
		// The loader is reached through mode.amazonLS, which the Fill above has populated. Its
		// loading prefab is set first, and then the loader's own fields are filled.
		mode.amazonLS.loadPrefab = Loading(mode.languageText, root.transform);
		Fill(mode.amazonLS);
		return mode;
	}

	[Fact]
	public void ModeSelectOpensStoryOnlyWithTheMatOrDebugAndAFreshStoryGoesToTheIntro()
	{
		UISelectMode mode = ModeSelect(false);
		root.SetActive(true);
		Host.Step();
		// Without the mat or debug flag, the story button stays behind its lock, and clicking it
		// only shows modeSelectText[1] in the popup.
		Assert.True(mode.storyModeLock.activeSelf);
		mode.selectEventBtnGO[1].GetComponent<Button>().onClick.Invoke();
		Assert.Equal(mode.languageText.modeSelectText[1], Get<Text>(mode, "_popupBodyText").text);

		PlayerPrefs.SetInt("useMat", 1);
		// With useMat set, 5.1 seconds of frames give the screen time to notice the flag and drop
		// the lock.
		Host.Run(5.1f);
		Assert.False(mode.storyModeLock.activeSelf);
		mode.selectEventBtnGO[1].GetComponent<Button>().onClick.Invoke();
		Host.Run(0.5f);
		Assert.Equal("World 2 Intro Aztec Theme Park", Host.RequestedScene);
		// Choosing a fresh story sets mode 1 and restarts the player at course 1 before the intro
		// loads.
		Assert.Equal(1, PlayerProfiles.GetMode());
		Assert.Equal(1, PlayerProfiles.GetPlayerCurrentRaceCourse(PlayerProfiles.GetCurrentPlayer()));
	}

	[Fact]
	public void AStoryInProgressOffersContinueAndBackGoesToTheWorlds()
	{
		// debugOn opens story mode without the mat.
		PlayerPrefs.SetInt("debugOn", 1);
		// A completed level 1 makes the story count as in progress, so the popup shows
		// modeSelectText[0] with a continue button instead of going straight to the intro.
		PlayerProfiles.SetCompletedStoryLevel(1, 1);
		UISelectMode mode = ModeSelect(false);
		root.SetActive(true);
		Host.Step();
		mode.selectEventBtnGO[1].GetComponent<Button>().onClick.Invoke();
		Assert.Equal(mode.languageText.modeSelectText[0], Get<Text>(mode, "_popupBodyText").text);
		Assert.True(Get<Button>(mode, "_continueButton").gameObject.activeSelf);

		mode.OnModeSelectBackButtonClicked();
		Host.Run(0.5f);
		Assert.Equal("Select World", Host.RequestedScene);
	}

	[Fact]
	public void TimeTrialsListBestTimesAndRanksAndAnOpenCourseGoesToTheLevel()
	{
		// 83.47 seconds is 1 minute 23 seconds with 47 hundredths left over, so the list shows it
		// as 1:23:47.
		PlayerProfiles.SetBestAmazonCourseTimeName(9, 83.47f, "Ana");
		UISelectMode mode = ModeSelect(true);
		// The centre tap lands on this collider, and its name picks course 9, as the profile check
		// at the end shows.
		Tappable("Item 9");
		root.SetActive(true);
		Host.Step();
		Assert.Equal("1:23:47", mode.levelTimeTextMesh[8].text);
		Assert.Equal("Ana", mode.levelNameTextMesh[8].text);
		Assert.True(mode.levelRank[8].rankGO[0].activeSelf); // par 110: a rank A
		Assert.Equal("-:--:--", mode.levelTimeTextMesh[5].text);
		// Course 5 shows no lock while course 6 is locked. Course 9 is also open.
		Assert.False(mode.levelLock[4].activeSelf);
		Assert.True(mode.levelLock[5].activeSelf);
		Assert.False(mode.levelLock[8].activeSelf);

		Tap();
		Host.Run(0.5f);
		Assert.Equal("World 2 Aztec Theme Park", Host.RequestedScene);
		Assert.Equal(9, PlayerProfiles.GetPlayerCurrentRaceCourse(PlayerProfiles.GetCurrentPlayer()));
	}

	// ---- the story map ("Level Select Amazon") ----

	[Fact]
	public void TheStoryMapOpensTheNextLevelsAndATappedLevelShowsItsIntroThenNextGoesToTheLevel()
	{
		// With level 1 done, levels 2 and 3 flash. Button 2 gets the open material and button 3
		// the locked one.
		PlayerProfiles.SetCompletedStoryLevel(1, 1);
		UISelectLevelMapAmazon map = Scene<UISelectLevelMapAmazon>("Level Select Amazon");
		map.selectEventBtnGO = PulseButtons(18);
		map.shamanGO = Add<Animation>("Shaman").gameObject;
		map.uiCamMap = Add<Camera>("Map Camera");
		Add<UnityEngine.EventSystems.EventSystem>("EventSystem");
		// The centre tap hits this collider, which selects level 3 and opens its intro with the
		// shaman shown.
		Tappable("Select Level Button 3");
		Fill(map);
		// amazonLS exists once Fill has run, so its loading prefab is set afterwards and the
		// loader is filled in turn.
		map.amazonLS.loadPrefab = Loading(map.amazonLS.language, root.transform);
		Fill(map.amazonLS);
		map.minZoom = 7f;
		map.maxZoom = 18f;
		root.SetActive(true);
		Host.Step();
		Assert.Equal(new[] { 2, 3 }, new[] { map.flashingBtn1, map.flashingBtn2 });
		Assert.Same(map.levelOkGO, map.selectEventBtnGO[2].GetComponent<Renderer>().material);
		Assert.Same(map.levelLockedGO, map.selectEventBtnGO[3].GetComponent<Renderer>().material);

		Tap();
		Host.Run(0.5f);
		Assert.Equal(3, PlayerProfiles.GetPlayerCurrentRaceCourse(PlayerProfiles.GetCurrentPlayer()));
		Assert.True(map.nextBtnGO.activeSelf);
		Assert.Equal(1, map.shamanDisplayStatus);

		map.OnNextButtonClicked();
		Host.Run(0.5f);
		Assert.Equal("World 2 Aztec Theme Park", Host.RequestedScene);
	}

	// ---- the intro cut scene, the ending, the route editor ----

	[Fact]
	public void TheIntroCutSceneSavesCourseOneAndGoesToTheLevel()
	{
		// Course 7 is stored first so the check at the end proves that the intro itself resets the
		// course to 1.
		PlayerProfiles.SetPlayerCurrentRaceCourse(PlayerProfiles.GetCurrentPlayer(), 7);
		SplashDownCutScene intro = Scene<SplashDownCutScene>("World 2 Intro Aztec Theme Park");
		Fill(intro);
		SetField(intro, "loadPrefab", Loading(Get<LanguageText>(intro, "language"), root.transform));
		root.SetActive(true);
		// No scene is asked for after 15 seconds, but one is after 15.3, so the intro ends within
		// that 0.3-second window.
		Host.Run(15f);
		Assert.Null(Host.RequestedScene);
		Host.Run(0.3f);
		Assert.Equal("World 2 Aztec Theme Park", Host.RequestedScene);
		Assert.Equal(1, PlayerProfiles.GetPlayerCurrentRaceCourse(PlayerProfiles.GetCurrentPlayer()));
	}

	[Fact]
	public void TheEndingGoesToModeSelectAfterItsTimeOrOnEscape()
	{
		AmazonEnding ending = Scene<AmazonEnding>("Amazon_Ending");
		// An empty outfit list gives the ending no runners to dress.
		ending.runnerOutfits = new RunnerGetDressed[0];
		Fill(ending);
		ending.loadPrefab = Loading(ending.language, root.transform);
		root.SetActive(true);
		// 14.9 seconds request nothing and 0.2 more do, so the ending's timer runs out between
		// 14.9 and 15.1 seconds.
		Host.Run(14.9f);
		Assert.Null(Host.RequestedScene);
		Host.Run(0.2f);
		Assert.Equal("Amazon Mode Select", Host.RequestedScene);

		// The scene is rebuilt so that Escape is tested on a fresh ending and not on one whose
		// timer has already fired.
		Host.Reset("Amazon_Ending");
		ending = Scene<AmazonEnding>("Amazon_Ending");
		ending.runnerOutfits = new RunnerGetDressed[0];
		Fill(ending);
		ending.loadPrefab = Loading(ending.language, root.transform);
		root.SetActive(true);
		Host.Step();
		Host.TapKey(KeyCode.Escape);
		Assert.Equal("Amazon Mode Select", Host.RequestedScene);
	}

	[Fact]
	public void TheRouteEditorPlacesAClickedTileOnTheRouteAndHomeGoesToTheWorlds()
	{
		RouteEditor editor = Scene<RouteEditor>("Route Editor");
		editor.uiCam = Add<Camera>("UI Camera");
		// The centre tap hits this collider, which makes the editor pick the straight tile that
		// both taps then place.
		Tappable("Single V Straight");
		Fill(editor);
		// The straight tile is the prefab the editor clones, and each clone is found below by its
		// (Clone) name.
		editor.trackLoops[0] = Host.NewPrefab("Straight Tile");
		editor.trackSizeX = 40f;
		editor.topPointGO.transform.position = new Vector3(0f, 0f, 100f);
		editor.botPointGO.transform.position = new Vector3(0f, 0f, -100f);
		root.SetActive(true);
		Host.Step();
		Tap();
		Tap();
		GameObject[] placed = UnityEngine.Object.FindObjectsOfType<Transform>().Select(t => t.gameObject)
			.Where(g => g.name == "Straight Tile(Clone)").ToArray();
		// The two tiles are 40 apart in x, the trackSizeX set above, so each tap places the next
		// tile one tile-width further along the route.
		Assert.Equal(new[] { new Vector3(-220f, 0f, -85f), new Vector3(-180f, 0f, -85f) }, placed.Select(g => g.transform.position).ToArray());
		Assert.Equal(Quaternion.Euler(0f, 90f, 0f), placed[0].transform.rotation);

		// A click at (60, 40) lies well away from the centre tappable and reaches the editor's
		// home control.
		Host.Click(new Vector2(60f, 40f));
		Assert.Equal("Select World", Host.RequestedScene);
	}

	// ---- a level run ("World 2 Aztec Theme Park") ----

	/// <summary>The level scene: the game script and what it reaches, blank tiles registered for every tile prefab.</summary>
	SelraRaGameScript Level(int course)
	{
		// The course is stored before the scene is built so the game reads it when root is
		// activated.
		PlayerProfiles.SetPlayerCurrentRaceCourse(PlayerProfiles.GetCurrentPlayer(), course);
		SelraRaGameScript game = Scene<SelraRaGameScript>("World 2 Aztec Theme Park");
		game.trackCurrent = new GameObject[5];
		UIAmazon ui = Add<UIAmazon>("UI");
		// 200 marker prefabs are created, and 200 is also the number of track distances given
		// below.
		ui.markerBarPrefabs = Enumerable.Range(0, 200).Select(i => Host.NewPrefab("Marker " + i)).ToArray();
		Fill(ui);
		Fill(ui.speechBubbleGO.AddComponent<SpeechBubbleBehaviour>());
		// Each pause-menu button's UguiActions points back at its own object.
		foreach (GameObject button in new[] { ui.resumeButtonGO, ui.restartButtonGO, ui.quitButtonGO }) button.AddComponent<UguiActions>()._uguiGO = button;
		ui.timeData.gameObject.AddComponent<Animator>();
		var coinFrame = new GameObject("Coin Frame"); // the counter's frame, the coin text's parent
		coinFrame.transform.SetParent(root.transform, false);
		coinFrame.AddComponent<Animator>();
		ui.coinData.transform.SetParent(coinFrame.transform, false);
		Fill(game);
		// The player's AirborneScript becomes the game's and the game data's as well, so one
		// object receives the trigger messages that Enter sends and holds the state all three
		// read.
		game.airborneState = game.gameData.airborneState = game.playerRMC.airborneState;
		game.sweetspotSide.gameObject.AddComponent<Rigidbody>();
		game.cameraCutScene.AddComponent<Camera>();
		game.courseData.trackSizeX = game.courseData.trackSizeY = 40f;
		// Every tile is 40 by 40 and each of the 200 route steps runs 40, so tile 1 of a route is
		// built at x 40, as the first run test expects.
		game.courseData.trackDistRun = Enumerable.Repeat(40f, 200).ToArray();
		// Key input lets the arrow keys act as the two feet. MatRace turns it off for mat and
		// touch input.
		game.gameData.usingKeyInput = true;
		game.playerRMC.maxSpeed = 16f;
		game.gameData.loadPrefab = Loading(game.language, root.transform);
		// The name table is filled before it is read below, so a prefab is registered for every
		// tile the courses can name.
		game.tilePrefab.InitTilePrefabNames();
		// Empty names are skipped, and a name used by several tile indices is registered once, so
		// all those indices share one prefab.
		foreach (string name in game.tilePrefab.tilePrefabName.Where(n => !string.IsNullOrEmpty(n)).Distinct())
		{
			GameObject tile = Host.NewPrefab(name);
			tile.AddComponent<CoinTileStore>().coinTileGO = new GameObject[0];
			tile.AddComponent<WayPointsFollow>().waypoints = new GameObject[0];
			// the parts SwitchLoop looks up on the challenge tiles, blank; the sliding doors play their own door
			foreach (Type part in new[] { typeof(JumpPoint), typeof(SpideWebScript), typeof(HopScotch) }) tile.AddComponent(part);
			var objects = tile.AddComponent<TileObjects>();
			objects.templeDoorAnim = tile.AddComponent<Animation>();
			objects.templeDoorBangPS = tile.AddComponent<ParticleSystem>();
			// Index 99's name is given the trophy-chamber parts. Its single waypoint is the tile
			// itself.
			if (name == game.tilePrefab.tilePrefabName[99]) // the trophy chamber: its totem's place and plinth
			{
				var chamber = tile.AddComponent<TrophyCollectChaber>();
				chamber.trophyTileParent = chamber.playerPosTrophyRun = tile;
				chamber.plinthAnim = tile.AddComponent<Animation>();
				tile.GetComponent<WayPointsFollow>().waypoints = new[] { tile };
			}
			// Tiles are registered under the path the level loads them from. OnTile and the mud
			// test load the same path to reach these prefabs.
			Host.RegisterResource("Prefabs/Amazon Tiles/" + name, tile);
		}
		game.totemsGO.AddComponent<SetCollectable>().itemGO = Enumerable.Range(0, 16).Select(i => new GameObject("Item " + i)).ToArray();
		return game;
	}

	/// <summary>Both feet on the start pads through the countdown, then the race is on.</summary>
	static void StartRace(SelraRaGameScript game)
	{
		Host.Key(KeyCode.LeftArrow, true);
		Host.Key(KeyCode.RightArrow, true);
		// Both feet are held for up to 600 frames until raceStatus reaches 14, the race-on state.
		Host.StepUntil(() => game.gameData.raceStatus == 14, 600);
		// Both feet are lifted so later steps start from feet up.
		Host.Key(KeyCode.LeftArrow, false);
		Host.Key(KeyCode.RightArrow, false);
	}

	static void Finish(SelraRaGameScript game)
	{
		// A new collider named Finish Line is sent to the runner as a trigger. The two steps let
		// the finish run its course before the caller checks.
		var line = new GameObject("Finish Line").AddComponent<BoxCollider>();
		Host.Trigger(game.playerRMC.airborneState.gameObject, "OnTriggerEnter", line);
		Host.Step(2);
	}

	[Fact]
	public void ALevelRunBuildsTheRouteCountsDownAndTheFinishSavesTheBestTime()
	{
		PlayerProfiles.SetName(PlayerProfiles.GetCurrentPlayer(), "Ana");
		SelraRaGameScript game = Level(1);
		root.SetActive(true);
		Host.Step();
		int[] route = game.courseData.course.trackRouteTile;
		Assert.Equal(route.Length, game.trackLoopsALL.Length);
		// One tile is built for each route entry, and each clone takes its name from the tile
		// prefab named at that route step.
		Assert.Equal(game.tilePrefab.tilePrefabName[route[1]] + "(Clone)", game.trackLoopsALL[1].name);
		Assert.Equal(new Vector3(40f, 0f, 0f), game.trackLoopsALL[1].transform.position);
		// Tile 4 is active and tile 5 is not, so only the route's first tiles start switched on.
		Assert.True(game.trackLoopsALL[4].activeSelf);
		Assert.False(game.trackLoopsALL[5].activeSelf);

		StartRace(game);
		for (int i = 0; i < 10; i++)
		{
			Host.TapKey(KeyCode.LeftArrow);
			Host.TapKey(KeyCode.RightArrow);
		}
		Assert.True(game.playerRMC.speed > 0f);
		// The saved time covers the 20 seconds run plus the frames taken by the ten step pairs,
		// which is why the check allows 20 to 21 seconds.
		Host.Run(20f);
		Finish(game);
		Assert.Equal(15, game.gameData.raceStatus);
		Assert.InRange(PlayerProfiles.GetBestAmazonCourseTime(1), 20f, 21f);
		Assert.Equal("Ana", PlayerProfiles.GetBestAmazonCourseName(1));
		Assert.Equal(1, PlayerProfiles.GetPlayerLastCompletedRaceCourse(PlayerProfiles.GetCurrentPlayer()));
	}

	[Fact]
	public void ASlowerRunKeepsTheBestTime()
	{
		// A best time of 10 seconds is stored, and the run that follows takes more than 12. A
		// slower finish leaves both the time and its name alone.
		PlayerProfiles.SetBestAmazonCourseTimeName(1, 10f, "Bo");
		SelraRaGameScript game = Level(1);
		root.SetActive(true);
		Host.Step();
		StartRace(game);
		Host.Run(12f);
		Finish(game);
		Assert.True(game.gameData.raceCompleted);
		Assert.Equal(10f, PlayerProfiles.GetBestAmazonCourseTime(1));
		Assert.Equal("Bo", PlayerProfiles.GetBestAmazonCourseName(1));
	}

	[Fact]
	public void LiftingAFootDuringTheCountdownIsAFalseStart()
	{
		SelraRaGameScript game = Level(1);
		root.SetActive(true);
		Host.Step();
		Host.Key(KeyCode.LeftArrow, true);
		Host.Key(KeyCode.RightArrow, true);
		Host.Run(1.5f);
		// After 1.5 seconds of both feet down, the countdown is at status 12. Lifting one foot
		// drops it to 10 within three frames, and 2.1 seconds later it moves on to 11.
		Assert.Equal(12, game.gameData.raceStatus);
		Host.Key(KeyCode.RightArrow, false);
		Host.Step(3);
		Assert.Equal(10, game.gameData.raceStatus);
		Host.Run(2.1f);
		Assert.Equal(11, game.gameData.raceStatus);
	}

	[Fact]
	public void RunningOutOfTimeFailsTheLevel()
	{
		SelraRaGameScript game = Level(1);
		root.SetActive(true);
		Host.Step();
		StartRace(game);
		// The clock is set just under 150 seconds, so half a second more runs it out. The race
		// then ends with the time held at exactly 150.
		game.gameData.raceTime = 149.9f;
		Host.Run(0.5f);
		Assert.True(game.gameData.raceCompleted);
		Assert.Equal(150f, game.gameData.raceTime);
		Finish(game);
		// A run that timed out saves no best time and marks no course as completed, even after the
		// finish line.
		Assert.Equal(0f, PlayerProfiles.GetBestAmazonCourseTime(1));
		Assert.Equal(0, PlayerProfiles.GetPlayerLastCompletedRaceCourse(PlayerProfiles.GetCurrentPlayer()));
	}

	static void Touch(Camera cam, Component button, TouchPhase phase)
	{
		// The button's offset from the camera. Only positions are used, so this projection fits an
		// unrotated camera looking along +z.
		Vector3 at = button.transform.position - cam.transform.position;
		// t is half the visible height at the button's depth. For example, a 60-degree field of
		// view at depth 10 gives tan(30°) × 10 ≈ 5.77.
		float t = Mathf.Tan(cam.fieldOfView * 0.5f * Mathf.Deg2Rad) * at.z;
		// The x and y offsets are divided by the half-width (t × aspect) and the half-height, then
		// mapped to pixels. With that t and aspect 16/9, x = −2 gives −2/10.26 ≈ −0.195, about 40%
		// of the screen width from the left.
		Host.Touches(new Touch { position = new Vector2(Screen.width / 2f * (1f + at.x / (t * cam.aspect)), Screen.height / 2f * (1f + at.y / t)), phase = phase });
		Host.Step();
	}

	/// <summary>A level run on the connected mat (Android, useMat 1), started with both feet down.</summary>
	SelraRaGameScript MatRace()
	{
		PlayerPrefs.SetInt("useMat", 1);
		Host.SetPlatform(RuntimePlatform.Android);
		Host.Mat.Connected = 1;
		SelraRaGameScript game = Level(1);
		// Key input is off so the mat codes, not the arrow keys, act as the feet.
		game.gameData.usingKeyInput = false;
		root.SetActive(true);
		Host.Step();
		Mat(BT_MAT_CODE.LEFT_PRESSED, BT_MAT_CODE.RIGHT_PRESSED);
		// Both mat pads pressed must bring the race to status 14 within 600 frames.
		Assert.True(Host.StepUntil(() => game.gameData.raceStatus == 14, 600));
		return game;
	}

	[Fact]
	public void StepsOnTheMatOrByTouchSetTheSpeed()
	{
		SelraRaGameScript game = MatRace();
		for (int i = 0; i < 10; i++)
			Mat(BT_MAT_CODE.LEFT_RELEASED, BT_MAT_CODE.LEFT_PRESSED, BT_MAT_CODE.RIGHT_RELEASED, BT_MAT_CODE.RIGHT_PRESSED);
		Assert.True(game.playerRMC.speed > 0f);
		Assert.True(game.uiAmazon.speedBar.speedUnitsGO[0].activeSelf);

		// The scene is rebuilt with the mat off to check touch input on the same level.
		Host.Reset("World 2 Aztec Theme Park");
		PlayerPrefs.SetInt("useMat", 0);
		game = Level(1);
		game.gameData.usingKeyInput = false;
		Camera cam = game.uiAmazon.uiCam;
		BoxCollider[] feet = { new GameObject("Foot Left").AddComponent<BoxCollider>(), new GameObject("Foot Right").AddComponent<BoxCollider>() };
		// The feet sit 2 units to either side of the UI camera and 10 in front of it, so Touch
		// maps them to points left and right of the screen centre.
		feet[0].transform.position = cam.transform.position + new Vector3(-2f, 0f, 10f);
		feet[1].transform.position = cam.transform.position + new Vector3(2f, 0f, 10f);
		root.SetActive(true);
		Host.Step();
		Touch(cam, feet[0], TouchPhase.Began);
		Touch(cam, feet[1], TouchPhase.Began);
		Assert.True(Host.StepUntil(() => game.gameData.raceStatus == 14, 600));
		for (int i = 0; i < 10; i++)
			foreach (BoxCollider foot in feet)
			{
				// Each touch ends and begins again, lifting that foot and putting it back down.
				Touch(cam, foot, TouchPhase.Ended);
				Touch(cam, foot, TouchPhase.Began);
			}
		Assert.True(game.playerRMC.speed > 0f);
	}
	/// <summary>A trigger collider named as the runner's AirborneScript expects.</summary>
	static Collider Zone(string name)
	{
		var zone = new GameObject(name).AddComponent<BoxCollider>();
		// Coin zones need something to collect, so the zone's own object serves as its coin.
		zone.gameObject.AddComponent<CoinCollectAmazon>().coinGO = zone.gameObject;
		return zone;
	}

	static void Enter(SelraRaGameScript game, string zone, string message = "OnTriggerEnter")
	{
		// The message goes straight to the runner's AirborneScript. Passing OnTriggerExit instead
		// marks leaving the zone.
		Host.Trigger(game.airborneState.gameObject, message, Zone(zone));
		Host.Step();
	}

	/// <summary>New Track Enter triggers, a second apart, until the runner is on the given tile.</summary>
	static void EnterTile(SelraRaGameScript game, int tile)
	{
		// At most 60 tile triggers, 1.1 seconds apart, so about 66 seconds of racing before the
		// assertion reports a runner who never reached the tile.
		for (int i = 0; i < 60 && game.gameData.currentRaceTrackOn != tile; i++)
		{
			Enter(game, "New Track Enter");
			Host.Run(1.1f);
		}
		Assert.Equal(tile, game.gameData.currentRaceTrackOn);
	}

	/// <summary>Both feet down, then both up at once: a two-foot take-off.</summary>
	static void Hop()
	{
		Host.Key(KeyCode.LeftArrow, true);
		Host.Key(KeyCode.RightArrow, true);
		Host.Step();
		Host.Key(KeyCode.LeftArrow, false);
		// Both feet leave in the same frame, which counts as a two-foot take-off and not as a
		// step.
		Host.Key(KeyCode.RightArrow, false);
		Host.Step(2);
	}

	[Fact]
	public void AHitCostsFiveCoinsNotBelowZeroAndCoinsAndGemsAreSavedAtOnce()
	{
		int player = PlayerProfiles.GetCurrentPlayer();
		PlayerProfiles.SetCoinCount(player, 3);
		SelraRaGameScript game = Level(1);
		root.SetActive(true);
		Host.Step();
		StartRace(game);
		Enter(game, "Hit Slide");
		// With 3 coins, a hit that costs 5 stops at 0 instead of going negative. Each count is
		// read back from the profile, which shows it is saved straight away.
		Assert.Equal(0, PlayerProfiles.GetCoinCount(player));
		// The hit zone is left and half a second passes so the next pickups are not taken during
		// the hit.
		Enter(game, "Hit Slide", "OnTriggerExit");
		Host.Run(0.5f);

		Enter(game, "Coin Amazon");
		Assert.Equal(1, PlayerProfiles.GetCoinCount(player));
		Enter(game, "Gem_Green");
		// A coin brings 0 to 1, and a green gem adds 10 to reach 11. The pitfall hit below then
		// takes 5 to leave 6.
		Assert.Equal(11, PlayerProfiles.GetCoinCount(player));
		Assert.Equal("11", game.uiAmazon.coinData.text);
		Enter(game, "Hit Pitfall Jump");
		Assert.Equal(6, PlayerProfiles.GetCoinCount(player));
	}

	[Fact]
	public void JumpVaultAndSlideWorkInTheirZones()
	{
		SelraRaGameScript game = Level(1);
		root.SetActive(true);
		Host.Step();
		StartRace(game);
		List<string> played = game.athleteAnim.athleteAnim.Played;
		Hop();
		// A hop outside any zone plays no jump. Each zone turns the same input into its own move:
		// jump, vault, or a slide on Space.
		Assert.DoesNotContain("Jump Amazon", played);
		Enter(game, "Jump Zone");
		Hop();
		Assert.Contains("Jump Amazon", played);
		Enter(game, "Jump Over Zone");
		Hop();
		Assert.Contains("Vault Over Obstacle", played);
		Enter(game, "Slide Under Zone");
		Host.TapKey(KeyCode.Space);
		Assert.Contains("Slide Under Obstacle Start", played);
	}

	[Fact]
	public void OnTheSteppingStonesTheRunnerChangesLanes()
	{
		SelraRaGameScript game = Level(6);
		// Lane 0 lies 2 across from the middle lane at 0. A quarter-second change lets the
		// 0.5-second run below finish the move.
		game.lanePos = new[] { 2f, 0f, 2f };
		game.laneChangeTime = 0.25f;
		root.SetActive(true);
		Host.Step();
		StartRace(game);
		EnterTile(game, 45);
		float across = game.trackCurrent[1].transform.position.z;
		Host.TapKey(KeyCode.W);
		Host.TapKey(KeyCode.Q);
		Host.TapKey(KeyCode.Q);
		// W and then Q twice leave the runner in lane 0.
		Assert.Equal(0, game.gameData.currentLane);
		Host.Run(0.5f);
		// Lane 0's offset of 2 is added to the current tile's z, giving across + 2 once the lane
		// change is over.
		Assert.Equal(across + 2f, game.athleteAnimGO.transform.position.z, 3);
	}

	[Fact]
	public void EscapeTheMatsCentreButtonAndThePauseButtonPauseAndResume()
	{
		SelraRaGameScript game = MatRace();
		UIAmazon ui = game.uiAmazon;
		// The pause object gets a Button wired to PressedPauseButton so the test can click it the
		// way a player would.
		ui.pauseButtonGO.AddComponent<Button>().onClick.AddListener(ui.PressedPauseButton);

		Host.TapKey(KeyCode.Escape);
		Host.Run(0.2f);
		Assert.True(game.gameData.isPaused);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(ui.resumeButtonGO.activeSelf);
		float raceTime = game.gameData.raceTime;
		Host.Run(1f);
		// While paused, timeScale is 0, so a second of frames leaves the race clock unchanged.
		Assert.Equal(raceTime, game.gameData.raceTime);

		Mat(BT_MAT_CODE.CENTER_BUTTON);
		Host.Run(0.2f);
		Assert.False(game.gameData.isPaused);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(ui.resumeButtonGO.activeSelf);

		ui.pauseButtonGO.GetComponent<Button>().onClick.Invoke();
		Host.Run(0.2f);
		Assert.True(game.gameData.isPaused);
		Host.TapKey(KeyCode.Escape);
		Assert.False(game.gameData.isPaused);
	}

	[Fact]
	public void AMatLostMidRacePausesItAndShowsTheReconnectPopup()
	{
		SelraRaGameScript game = MatRace();
		Host.Run(5f);
		Assert.False(game.gameData.isPaused);

		AssertALostMatPausesTheRace(game.gameData, game.achievementManager, game.language);
	}

	[Fact]
	public void AStoryFinishCountsTheLevelEndAchievementsAndTheResultButtonsGoWhereUIAmazonSends()
	{
		PlayerProfiles.SetMode(1);
		SelraRaGameScript game = Level(1);
		UIAmazon ui = game.uiAmazon;
		root.SetActive(true);
		Host.Step();
		StartRace(game);
		Host.Run(5f);
		Finish(game);
		// Up to 1200 frames are allowed for the level-end fade to reach state 6, after which the
		// achievements and story progress are set.
		Host.StepUntil(() => game.gameData.fadeOutShamenState == 6, 1200);
		Assert.Equal(1, game.achievementManager.achievements[45].achievementValue);
		Assert.Equal(0, game.achievementManager.achievements[41].achievementValue);
		Assert.Equal(1, PlayerProfiles.GetCompletedStoryLevel(1));

		ui.PressedNextButton();
		// After Next, buttons 0 and 2 of the result set are shown and button 1 is hidden.
		Assert.Equal(new[] { true, false, true }, ui.mainGameButtonsGO.Take(3).Select(b => b.activeSelf));
		ui.PressedContinueButton();
		ui.PressedRetryButton();
		ui.PressedQuitButton();
		ui.PressedWorldButton();
		ui.PressedEventButton();
		ui.PressedProfileButton();
		// Six presses after Next give six requests in this order, so Next itself requests no
		// scene.
		Assert.Equal(new[] { "Level Select Amazon", "World 2 Aztec Theme Park", "Amazon Mode Select", "Select World", "Amazon Event Select", "Locker Room" },
			Host.SceneRequests);
	}

	/// <summary>Quick steps, both feet, for the given time: the runner's effort at top gear.</summary>
	static void Sprint(float seconds)
	{
		// Each pass advances the counter by four frame times, the span counted for one left tap
		// and one right tap.
		for (float t = 0f; t < seconds; t += 4 * Host.FrameTime)
		{
			Host.TapKey(KeyCode.LeftArrow);
			Host.TapKey(KeyCode.RightArrow);
		}
	}

	[Fact]
	public void TheMudClimbMovesTheRunnerUpWithEffortAndDownOnALapse()
	{
		SelraRaGameScript game = Level(8);
		// Loads the prefab that Level registered for tile 33, so the climb part is on it before
		// the route is built when root is activated.
		GameObject mudTile = (GameObject)Resources.Load("Prefabs/Amazon Tiles/" + game.tilePrefab.tilePrefabName[33]);
		ClimbMudSteep mud = mudTile.AddComponent<ClimbMudSteep>();
		mud.stages = Enumerable.Range(0, 6).Select(i => new GameObject("Stage " + i)).ToArray();
		// Six stages sit at heights 0 to 5, so reaching stage 5 puts the runner at y 5.
		for (int i = 0; i < 6; i++) mud.stages[i].transform.position = new Vector3(0f, i, 0f);
		game.mudslideUpTime = 0.5f;
		game.mudslideDownTime = 1f;
		root.SetActive(true);
		Host.Step();
		StartRace(game);
		EnterTile(game, 33);
		Enter(game, "Start of Steep Mud Climb");
		Sprint(0.6f);
		// 0.6 seconds of effort with a 0.5-second climb time reach stage 1.
		Assert.Equal(1, game.climbMudSteep.currentStage);
		Host.Run(1.5f); // the effort runs on until the gear drops
		Assert.Equal(3, game.climbMudSteep.currentStage);
		Host.Run(3f);
		// Three seconds without effort drop the runner all the way back to stage 0.
		Assert.Equal(0, game.climbMudSteep.currentStage);
		Sprint(3f);
		Assert.False(game.airborneState.isClimbingMud);
		// Three seconds of sprinting reach the top stage and end the climb.
		Assert.Equal(5, game.climbMudSteep.currentStage);
		Assert.Equal(5f, game.athleteAnimGO.transform.position.y, 3);

	}

	/// <summary>The part the level looks up on a tile: the blank prefab's own (or one added), its fields filled.</summary>
	T OnTile<T>(SelraRaGameScript game, int tile) where T : Component
	{
		var go = (GameObject)Resources.Load("Prefabs/Amazon Tiles/" + game.tilePrefab.tilePrefabName[tile]);
		// The prefab's existing part, such as one Level added, is reused, so Fill fills that one
		// instead of a second copy.
		T part = go.GetComponent<T>() ?? go.AddComponent<T>();
		Fill(part);
		return part;
	}

	[Fact]
	public void TheWebTrapHoldsTheRunnerUntilAWriggleAtTopGearBreaksIt()
	{
		SelraRaGameScript game = Level(11);
		SpideWebScript web = OnTile<SpideWebScript>(game, 71);
		// The web's end point is where the runner should be carried once free, checked to within
		// 0.5 below.
		web.endPointWeb.transform.position = new Vector3(5f, 0f, 7f);
		game.wiggleTime = 2f;
		root.SetActive(true);
		Host.Step();
		StartRace(game);
		EnterTile(game, 71);
		Enter(game, "Web Stop Trigger");
		Host.Run(1f);
		// One second after the stop trigger, the trap is at web state 3 and the runner's web is
		// shown.
		Assert.Equal(3, game.webTrapState);
		Assert.True(game.runnerSpiderWebGO.activeSelf);
		// 2.5 seconds of top-gear effort, more than the 2-second wiggle time, break the web.
		Sprint(2.5f);
		Host.Run(0.5f);
		Assert.False(game.airborneState.isWebTrap);
		Assert.InRange(Vector3.Distance(new Vector3(5f, 0f, 7f), game.athleteAnimGO.transform.position), 0f, 0.5f);
		Assert.Equal(1, game.achievementManager.achievements[98].achievementValue);
	}

	[Fact]
	public void TheLiftingDoorRisesAStageForEachBurstOfEffortAndLetsTheRunnerThrough()
	{
		SelraRaGameScript game = Level(11);
		TileObjects door = OnTile<TileObjects>(game, 76);
		// The door's far-side point sets where the runner comes out, checked below as x 3.
		door.newPosition.transform.position = new Vector3(3f, 0f, 9f);
		game.liftUpTime = 0.5f;
		game.liftDownTime = 1f;
		root.SetActive(true);
		Host.Step();
		StartRace(game);
		EnterTile(game, 76);
		Enter(game, "Slow Down Skid Door");
		Host.Run(0.5f);
		Assert.True(game.templeDoorGO.activeSelf);
		Sprint(1.2f);
		// 1.2 seconds of effort with a 0.5-second lift time raise the gauge two stages. Six more
		// seconds take it to stage 5, the top, which opens the door.
		Assert.Equal(2, game.uiAmazon.liftDoorGauge.currentStage);
		Sprint(6f);
		Assert.Equal(5, game.uiAmazon.liftDoorGauge.currentStage);
		Assert.False(game.airborneState.isLiftingDoor);
		Assert.Equal(3f, game.athleteAnimGO.transform.position.x, 3); // through the door at its far side, running on
	}

	[Fact]
	public void TheChamberChaseStartsAtItsCutSceneAndTheFallingDebrisCatchesASlowRunner()
	{
		SelraRaGameScript game = Level(11);
		OnTile<HopScotch>(game, 99);
		// The debris can reach 20, faster than the runner's maximum of 16 set in Level.
		game.fallingDebrisMC.maxSpeed = 20f;
		root.SetActive(true);
		Host.Step();
		StartRace(game);
		EnterTile(game, 99);
		Enter(game, "Slow Down Cut Scene");
		// Up to 600 frames are allowed for the chamber cut scene to reach status 7, when the
		// debris is released.
		Assert.True(Host.StepUntil(() => game.cutSceneStatusChamber == 7, 600));
		Assert.True(game.fallingDebrisGO.activeSelf);
		Host.Run(6f); // the runner takes no step; the debris keeps gaining speed
		Assert.True(game.fallingDebrisMC.speed > game.playerRMC.speed + 5f);

		// A collider named as the debris's runner collider reaching the runner counts as the
		// catch.
		Host.Trigger(game.airborneState.gameObject, "OnTriggerEnter", new GameObject("Falling Debris Runner Collider").AddComponent<BoxCollider>());
		Host.StepUntil(() => game.gameData.fadeOutShamenState == 6, 1200);
		// The run either ends unfinished or ends in crushed state 3. It never ends as a normal
		// finish.
		Assert.False(game.gameData.raceCompleted && game.airborneState.crushedByFallingDebrisState != 3);
		Assert.Equal("Flattened by Falling Debris! Unlucky, Try again!", game.uiAmazon.speechBubbleGO.GetComponent<SpeechBubbleBehaviour>().speechBubbleText.text);
		Assert.Equal(0, PlayerProfiles.GetPlayerLastCompletedRaceCourse(PlayerProfiles.GetCurrentPlayer()));
	}

	[Fact]
	public void OnTheBalanceLogStepsInTimeWalkOnAndHurriedStepsWobble()
	{
		SelraRaGameScript game = Level(11);
		GameObject log = OnTile<TileObjects>(game, 22).stoppingPointCliff;
		// The log's stopping point doubles as the jump point, so the runner lands on the log at x
		// 10.
		OnTile<JumpPoint>(game, 22).jumpPoint = log;
		log.transform.position = new Vector3(10f, 0f, 0f);
		root.SetActive(true);
		Host.Step();
		StartRace(game);
		EnterTile(game, 22);
		Animation anim = game.athleteAnim.athleteAnim;
		// The landing clip is reported as playing through the skid and the jump, then stopped so
		// the walk can begin.
		Host.SetPlaying(anim, "Jump Up On To Log Land", true); // the skid and the jump onto the log
		Enter(game, "Slow Down Skid");
		Host.Run(1f);
		Host.SetPlaying(anim, "Jump Up On To Log Land", false);
		for (int i = 0; i < 3; i++)
		{
			Host.Run(1.5f);
			Host.TapKey(i % 2 == 0 ? KeyCode.LeftArrow : KeyCode.RightArrow);
		}
		Host.Run(1f);
		// From x 10, the first step and three steps in time make four steps, and 3.2 / 4 = 0.8 per
		// step.
		Assert.Equal(13.2f, game.athleteAnimGO.transform.position.x, 3); // the first step and three in time
		Assert.DoesNotContain(anim.Played, c => c.Contains("Wobble"));
		for (int i = 0; i < 3; i++) Host.TapKey(i % 2 == 0 ? KeyCode.LeftArrow : KeyCode.RightArrow);
		// Three quick taps with no pause raise the count from 4 to 5. Only the first is taken and
		// the rest bring the wobble.
		Assert.Equal(5, game.numberOfBalancingSteps); // the noise lets the first through and stops the rest
		Assert.Contains(anim.Played, c => c.Contains("Wobble"));
		// Leaving the end-of-balancing zone clears the slow-down and resets the balancing state to
		// 0.
		Enter(game, "End of Balancing", "OnTriggerExit");
		Host.Step();
		Assert.False(game.airborneState.toSlowDown);
		Assert.Equal(0, game.gameData.balancingState);
	}

	[Fact]
	public void OnThePolesEachHopLandsOnTheNextPoleAndWobblesIt()
	{
		SelraRaGameScript game = Level(12);
		GameObject[] poles = OnTile<SteppingStones>(game, 43).stones = Enumerable.Range(1, 3).Select(i => new GameObject("Pole " + i)).ToArray();
		// Poles stand at z 2, 4 and 6, one per hop.
		for (int i = 0; i < 3; i++) poles[i].transform.position = new Vector3(0f, 0f, 2f * (i + 1));
		Animation[] wobbles = OnTile<BalancePoleWobble>(game, 43).poleAnim;
		OnTile<TileObjects>(game, 43);
		OnTile<HammerTime>(game, 43);
		root.SetActive(true);
		Host.Step();
		StartRace(game);
		EnterTile(game, 43);
		Enter(game, "Slow Down Skid Stepping Stones");
		Host.Run(1f);
		for (int i = 0; i < 2; i++)
		{
			Hop();
			Host.Run(1f);
			Assert.Equal(poles[i].transform.position, game.athleteAnimGO.transform.position);
			Assert.Same(poles[i].transform, game.athleteAnimGO.transform.parent); // standing on the pole, swaying with it
		}
		Hop(); // onto the last stone, then running on
		Host.Run(1f);
		Assert.Null(game.athleteAnimGO.transform.parent);
		// The two poles landed on wobble. The third stone is where the runner leaves the poles, so
		// it plays none.
		Assert.Equal(new[] { true, true, false }, wobbles.Take(3).Select(a => a.Played.Contains("Wobble")));
		Assert.False(game.airborneState.isSteppingStone);
		Assert.Equal(0, game.steppingStoneState);
	}

	/// <summary>The host plays the hop's flight: its last queued IN AIR clip runs for a frame, then the hop lands.</summary>
	static void Fly(Animation anim)
	{
		// The most recent clip ending in IN AIR is the hop in flight.
		string clip = anim.Played.Last(c => c.EndsWith("IN AIR"));
		Host.SetPlaying(anim, clip, true);
		Host.Step();
		Host.SetPlaying(anim, clip, false);
		Host.Run(0.3f);
	}

	[Fact]
	public void OnTheHopscotchMatchedFootprintsLightTheStonesAndAMissLowersTheSpikeRoof()
	{
		SelraRaGameScript game = Level(11);
		HopScotch tile = OnTile<HopScotch>(game, 97);
		// Stone types both, left, right: the first hop needs both feet, the second the left foot,
		// the third the right.
		tile.hopStoneType = new[] { HopScotch.HOPTILE_BOTH, HopScotch.HOPTILE_LEFT, HopScotch.HOPTILE_RIGHT };
		tile.hopStones = tile.hopStones.Take(3).ToArray();
		// Only the first stone is placed, which is enough to check the two-foot landing below.
		tile.hopStones[0].transform.position = new Vector3(0f, 0f, 3f);
		root.SetActive(true);
		Host.Step();
		StartRace(game);
		EnterTile(game, 97);
		Enter(game, "Slow Down Skid HopScotch");
		Host.Run(1f);
		Animation anim = game.athleteAnim.athleteAnim;
		Hop(); // onto both feet
		Host.Key(KeyCode.LeftArrow, true);
		Host.Key(KeyCode.RightArrow, true);
		Host.Run(0.1f);
		Fly(anim);
		Assert.Equal(tile.hopStones[0].transform.position, game.athleteAnimGO.transform.position);
		Host.Key(KeyCode.LeftArrow, false);
		Host.Key(KeyCode.RightArrow, false);
		Host.Step();
		for (int i = 0; i < 2; i++) // onto the left foot, twice: the last stone shows a right foot
		{
			Host.Key(KeyCode.LeftArrow, true);
			Host.Run(0.6f);
			Fly(anim);
			Host.Key(KeyCode.LeftArrow, false);
			Host.Step();
		}
		// Both left-foot hops light stones 0 and 1, since the first needs both feet and the second
		// the left. Stone 2 wants the right foot, so it stays unlit and the miss lowers the spike
		// roof once.
		Assert.Equal(new[] { false, false, true }, tile.unlitStones.Take(3).Select(s => s.activeSelf));
		Assert.Equal(1, game.hopScotches.spikeLoweredCount);
		Assert.False(game.airborneState.isHopscotch); // running on
		Assert.True(game.playerRMC.speed > 0f);
	}
}
