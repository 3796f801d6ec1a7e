/*
 * Tests the Zombie Island scenes by building each one under root, wiring by hand the parts the
 * scene needs, letting Fill supply the rest, and activating root last. Each test then drives the
 * scene with Host time, keys, mat codes, touches and triggers. Results are read from player
 * profile values, from the scene Host was asked to load, and from component state. Level is the
 * shared setup for a run: it writes course, mode, coins and name to the profile, registers a blank
 * prefab for each tile name on the course route, then builds the zombie pool, course data and UI
 * before activation. CountDown, Stride, Touch and EnterTile move a started run along, and most
 * tests end with AssertNoErrors.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>World 3, Zombie Island: the intro, the course lists, a level run, the finale, dressing a zombie.</summary>
public class ZombieTests : SceneTest
{
	// Several of these types stand in a scene, one per field; empty arrays are filled too.
	public ZombieTests() : base(5, 24, true, typeof(WayPointsFollow), typeof(RunnerGetDressed),
		typeof(Button2D), typeof(GiantMoveControl), typeof(RaceVehicleData), typeof(Rank), typeof(BlindScaleProfile)) { }

	protected override object New(Type type, string name, int depth)
	{
		// Transform fields get the transform of a Prop, so every filled point carries a renderer;
		// every other type except ZombieAI falls to the base.
		if (type == typeof(Transform)) return Prop(name).transform;
		if (type == typeof(ZombieAI)) return null; // zombies come from the pool
		return base.New(type, name, depth);
	}

	protected override GameObject Prop(string name)
	{
		// Body parts and props carry a renderer in the scene.
		GameObject go = base.Prop(name);
		// Four materials with a null shader give each renderer slots 0 to 3, so code that indexes
		// a material up to slot 3 finds one; the dressing test reads slots 0 to 2 of the body.
		go.AddComponent<MeshRenderer>().materials = Enumerable.Range(0, 4).Select(i => new Material((Shader)null)).ToArray();
		return go;
	}

	protected override object Data(Type type, int depth)
	{
		// Only classes from the game's own assembly with a public parameterless constructor are
		// created fresh; any other type, and every struct, yields null.
		return type.Assembly == typeof(SelraRaZombieIsland).Assembly && type.IsClass && type.GetConstructor(Type.EmptyTypes) != null
			? Activator.CreateInstance(type) : null;
	}

	void AssertNoErrors()
	{
		// Any logged line that contains "Exception" fails the test, so a scene that throws during
		// an update is caught even when its asserted values come out right.
		Assert.Empty(Host.Log.Where(l => l.Contains("Exception")));
	}

	// ---- the intro ("World 3 Intro Zombie Island") ----

	[Fact]
	public void IntroRunsItsShotsWaitsForTheSpeechThenSavesCourseOneAndGoesToTheIsland()
	{
		// Course 7 is written first, so the final check shows the intro resetting it to 1 rather
		// than leaving it untouched.
		PlayerProfiles.SetPlayerCurrentRaceCourse(PlayerProfiles.GetCurrentPlayer(), 7);
		IntroZombieCutScene intro = Scene<IntroZombieCutScene>("World 3 Intro Zombie Island");
		Fill(intro);
		intro.loadPrefab = Loading(intro.language, root.transform);
		root.SetActive(true);

		// 3.3 s reaches the second camera shot; 16.4 s more, 19.7 s in all, reaches state 5, where
		// the speech bubble is up.
		Host.Run(3.3f);
		Assert.Equal("Zombie_Intro_Shot_02", intro.zombieSceneCamAnim.Current);
		Host.Run(16.4f);
		Assert.Equal(5, intro.cutSceneState);
		Host.Run(10f); // the clock waits while the speech is up
		Assert.Equal(5, intro.cutSceneState);
		Assert.Equal(intro.language.levelStoryIntroZombie[0][0], intro.speechBubble.speechBubbleText.text);
		while (!intro.speechBubble.allMessagesDisplayed) intro.speechBubble.continueButton.onClick.Invoke();
		// Pressing continue until every message is shown releases the wait, and two steps later
		// the sixth shot plays.
		Host.Step(2);
		Assert.Equal("Zombie_Intro_Shot_06", intro.zombieSceneCamAnim.Current);
		Host.Run(2.5f);
		Assert.Equal("Zombie_Intro_Shot_07", intro.zombieSceneCamAnim.Current);
		Assert.Null(Host.RequestedScene);
		// Shot 07 starts 2.5 s after shot 06, and the island is requested within 4.1 s more, with
		// the saved course reset to 1.
		Host.Run(4.1f);
		Assert.Equal("World 3 Zombie Island", Host.RequestedScene);
		Assert.Equal(1, PlayerProfiles.GetPlayerCurrentRaceCourse(PlayerProfiles.GetCurrentPlayer()));
		AssertNoErrors();
	}

	// ---- the finale ("Zombie_Finale_v2") ----

	FinaleZombieCutScene Finale()
	{
		// Course 16 is set so that the opening line comes from outro row 15, one below the course
		// number, and so that the reset to 1 can be seen.
		PlayerProfiles.SetPlayerCurrentRaceCourse(PlayerProfiles.GetCurrentPlayer(), 16);
		FinaleZombieCutScene finale = Scene<FinaleZombieCutScene>("Zombie_Finale_v2");
		Fill(finale);
		finale.loadPrefab = Loading(finale.language, root.transform);
		root.SetActive(true);
		return finale;
	}

	[Fact]
	public void FinaleRunsThirtyTwoSecondsThenSetsCourseOneAndGoesToModeSelect()
	{
		FinaleZombieCutScene finale = Finale();
		Host.Run(3.4f);
		Assert.Equal("Zombie_Finale_Shot_02", finale.zombieSceneCamAnim.Current);
		Assert.Equal(finale.language.levelStoryOutroZombie[15][0], finale.speechBubble.speechBubbleText.text);
		// 3.4 s plus 28.5 s is 31.9 s, still short of the scene change; the 0.2 s that follows
		// brings the total to 32.1 s, past the 32 s mark.
		Host.Run(28.5f);
		Assert.Equal("Zombie_Finale_Shot_08", finale.zombieSceneCamAnim.Current);
		Assert.Null(Host.RequestedScene);
		Host.Run(0.2f);
		Assert.Equal("Zombie Mode Select", Host.RequestedScene);
		Assert.Equal(1, PlayerProfiles.GetPlayerCurrentRaceCourse(PlayerProfiles.GetCurrentPlayer()));
		AssertNoErrors();
	}

	[Fact]
	public void EscapeLeavesTheFinaleAtOnce()
	{
		Finale();
		// One step lets the scene start before Escape is tapped; the scene request and the reset
		// to course 1 then follow with no further time passing.
		Host.Step();
		Host.TapKey(KeyCode.Escape);
		Assert.Equal("Zombie Mode Select", Host.RequestedScene);
		Assert.Equal(1, PlayerProfiles.GetPlayerCurrentRaceCourse(PlayerProfiles.GetCurrentPlayer()));
	}

	// ---- dressing a zombie ----

	[Fact]
	public void EachClothingTypeGetsItsOutfitAndAReusedZombieChangesItsShoes()
	{
		DressUpZombie zombie = Scene<DressUpZombie>("Zombie");
		Fill(zombie);
		// Naming each material after its array and index lets a renderer's material name show
		// which slot was applied: shirtMat6 means slot 6 of shirtMat.
		foreach (string set in new[] { "shirtMat", "pantsMat", "shoesMat", "headMat", "bodyMat" })
		{
			Material[] mats = Get<Material[]>(zombie, set);
			for (int i = 0; i < mats.Length; i++) mats[i].name = set + i;
		}
		root.SetActive(true);
		// The body renderer holds the shirt in slot 0, the pants in slot 1 and the body in slot 2;
		// the shoes sit on a renderer of their own.
		Func<string> shirt = () => zombie.bodyGO.GetComponent<Renderer>().materials[0].name;
		Func<string> pants = () => zombie.bodyGO.GetComponent<Renderer>().materials[1].name;
		Func<string> shoes = () => zombie.shoesGO.GetComponent<Renderer>().materials[0].name;

		zombie.DressUpAsType(1, false); // the uniform
		Assert.Equal(new[] { "shirtMat0", "pantsMat0", "shoesMat0" }, new[] { shirt(), pants(), shoes() });
		Assert.DoesNotContain(zombie.hatRenderers, h => h.enabled);

		zombie.DressUpAsType(0, false);
		// Each prefix (shirtMat, pantsMat, shoesMat) has eight characters, so Substring(8) leaves
		// only the index: "shirtMat6" gives 6.
		Assert.InRange(int.Parse(shirt().Substring(8)), 5, 8);
		Assert.InRange(int.Parse(pants().Substring(8)), 5, 6);
		Assert.Equal("shoesMat4", shoes());

		// Type 3 takes the shirt and the pants from the same index, so both names end in the same
		// number.
		zombie.DressUpAsType(3, false);
		Assert.Equal(shirt().Substring(8), pants().Substring(8));
		Assert.InRange(int.Parse(shoes().Substring(8)), 2, 3);

		zombie.DressUpAsType(2, true); // any other type: the plain outfit, with its own shoes
		Assert.InRange(int.Parse(shirt().Substring(8)), 1, 2);
		Assert.Equal("pantsMat1", pants());
		Assert.Equal("shoesMat1", shoes());
		Assert.Contains(zombie.hatRenderers.Skip(2), h => h.enabled); // a holiday hat
		Assert.StartsWith("bodyMat", zombie.bodyGO.GetComponent<Renderer>().materials[2].name);
	}

	// ---- the course list ("Zombie Event Select") ----

	[Fact]
	public void ZombieCoursesOneToFiveAndTheHolidayOnesAreOpenOthersOnceTimedAndACourseGoesToTheIsland()
	{
		// Course 9 gets a best time of 83.47 s, which opens it and shows as 1:23:47: one minute,
		// 23 seconds and 47 hundredths.
		PlayerProfiles.SetBestZombieCourseTimeName(9, 83.47f, "Ana");
		// Registered under its resource path, so a load of Prefabs/Audio Source MUSIC finds a
		// prefab.
		Host.RegisterResource("Prefabs/Audio Source MUSIC", Host.NewPrefab("Audio Source MUSIC"));
		UISelectMode mode = Scene<UISelectMode>("Zombie Event Select");
		mode.isZombieWorld = true;
		mode.containsLevelListings = true;
		// Twenty-one rank entries, one per course, each with four rank objects.
		mode.levelRank = new Rank[21];
		for (int i = 0; i < 21; i++)
		{
			mode.levelRank[i] = Add<Rank>("Rank " + (i + 1));
			mode.levelRank[i].rankGO = Enumerable.Range(0, 4).Select(r => new GameObject("Rank " + r)).ToArray();
		}
		// 32 event buttons, each pulsing its own object with a short 0.1 s tween and each carrying
		// a Button.
		mode.selectEventBtnGO = Enumerable.Range(0, 32).Select(i => Add<BlindScaleProfile>("Button " + i).gameObject).ToArray();
		foreach (GameObject b in mode.selectEventBtnGO)
		{
			b.GetComponent<BlindScaleProfile>().profileGO = b;
			b.GetComponent<BlindScaleProfile>().tweenTime = 0.1f;
			b.AddComponent<Button>();
		}
		mode.uiCam = Add<Camera>("UI Camera");
		Fill(mode);
		mode.amazonLS.loadPrefab = Loading(mode.languageText, root.transform);
		Fill(mode.amazonLS);
		// Item 18 sits 10 units straight ahead of the origin and has a collider, so the click at
		// the screen centre lands on it and picks course 18, as long as the UI camera looks along
		// +z from the origin.
		var item = new GameObject("Item 18");
		item.transform.SetParent(root.transform, false);
		item.transform.position = new Vector3(0f, 0f, 10f);
		item.AddComponent<BoxCollider>();
		root.SetActive(true);
		Host.Step();

		// A course counts as open when its lock object is inactive; index 0 is course 1, so course
		// n reads open[n - 1].
		bool[] open = mode.levelLock.Select(l => !l.activeSelf).ToArray();
		Assert.Equal(new[] { 1, 2, 3, 4, 5, 9, 17, 18, 19, 20, 21 }, Enumerable.Range(1, 21).Where(n => open[n - 1]));
		Assert.Equal("1:23:47", mode.levelTimeTextMesh[8].text);
		Assert.Equal("Ana", mode.levelNameTextMesh[8].text);
		Assert.Equal(mode.languageText.courseNameZombie[17], mode.levelCourseTitleTextMesh[17].text);

		Host.Click(new Vector2(Screen.width / 2f, Screen.height / 2f));
		Host.Run(0.5f);
		Assert.Equal("World 3 Zombie Island", Host.RequestedScene);
		Assert.Equal(18, PlayerProfiles.GetPlayerCurrentRaceCourse(PlayerProfiles.GetCurrentPlayer()));
		AssertNoErrors();
	}

	// ---- a level ("World 3 Zombie Island") ----

	const int POOL = 12;

	/// <summary>A pooled zombie as the scene holds it: its AI, animation, colliders, body and outfit on one object.</summary>
	ZombieAI PooledZombie(int i, GameData gameData)
	{
		// Starts at x -500 under root, far from the track points, which are built near the origin.
		var go = new GameObject("Zombie Pool " + i);
		go.transform.SetParent(root.transform, false);
		go.transform.position = new Vector3(-500f, 0f, 0f);
		ZombieAI ai = go.AddComponent<ZombieAI>();
		ai.gameData = gameData;
		ai.animGO = go;
		ai.animRB = go.AddComponent<Rigidbody>();
		ai.zombieAnim = go.AddComponent<ZombieAnimation>();
		ai.zombieAnim.anim = go.AddComponent<Animation>();
		ZombiePoolGroup group = go.AddComponent<ZombiePoolGroup>();
		group.zombieAiScript = ai;
		group.zombieAnimation = ai.zombieAnim;
		group.rigidBody = ai.animRB;
		group.rootSphereCollider = go.AddComponent<SphereCollider>();
		// One sphere collider serves both as the root sphere collider and as the plain one.
		group.sphereCollider = group.rootSphereCollider;
		Fill(go.AddComponent<DressUpZombie>());
		Fill(ai);
		return ai;
	}

	static GameObject[] Points(string name, Transform parent, int count, float startZ)
	{
		// Points lie 4 units apart along local z, starting at startZ: Points("Start", t, 3, 20f)
		// gives z 20, 24 and 28.
		return Enumerable.Range(0, count).Select(i =>
		{
			var p = new GameObject(name + " " + i);
			p.transform.SetParent(parent, false);
			p.transform.localPosition = new Vector3(0f, 0f, startZ + 4f * i);
			return p;
		}).ToArray();
	}

	/// <summary>Blank tiles for the route's names, with the parts the level looks up on a tile.</summary>
	static void RegisterTiles(int[] route)
	{
		// ZombieTilePrefab supplies the table from tile id to prefab name; ids repeat along a
		// route, so Distinct registers each name only once.
		var names = new GameObject("Names").AddComponent<ZombieTilePrefab>();
		names.InitTilePrefabNames();
		foreach (string name in route.Select(t => names.tilePrefabName[t]).Distinct())
		{
			// Each tile gets the same full set of parts whatever its name: waypoints, start
			// points, stones, a stopping point, vehicle data, side lanes, obstacles, chase points
			// and a giant.
			GameObject tile = Host.NewPrefab(name);
			tile.AddComponent<ZombieTileInfo>();
			WayPointsFollow path = tile.AddComponent<WayPointsFollow>();
			// Ten waypoints run from z 0 to z 36, and the three zombie start points at z 20 to 28
			// lie among them.
			path.waypoints = Points("Waypoint", tile.transform, 10, 0f);
			ZombieInit init = tile.AddComponent<ZombieInit>();
			init.startPos = Points("Start", tile.transform, 3, 20f);
			init.zombieWP = path;
			tile.AddComponent<SteppingStones>().stones = Points("Stone", tile.transform, 3, 10f);
			tile.AddComponent<TileObjects>().stoppingPointCliff = Points("Stop", tile.transform, 1, 30f)[0];
			// the vehicle tiles' parked vehicle, side lanes and cart obstacles; the bridge tiles' giant
			RaceVehicleData vehicle = tile.AddComponent<RaceVehicleData>();
			vehicle.startPosGO = Points("Vehicle Start", tile.transform, 1, 2f)[0];
			vehicle.vehicleGO = Points("Vehicle", tile.transform, 1, 2f)[0];
			tile.AddComponent<WayPointsFollowLeft>().waypoints = Points("Left Lane", tile.transform, 10, 0f);
			tile.AddComponent<WayPointsFollowRight>().waypoints = Points("Right Lane", tile.transform, 10, 0f);
			BoxcartDodgePos obstacles = tile.AddComponent<BoxcartDodgePos>();
			// 24 obstacle positions and six obstacle prefabs; the prefab at
			// ObstacleDataSet.OBS_ZOMBIE gets a zombie AI with its own animation and rigidbody.
			obstacles.obstaclePos = Points("Obstacle", tile.transform, 24, 0f);
			obstacles.obstacleGO = Enumerable.Range(0, 6).Select(i => Host.NewPrefab("Obstacle " + i)).ToArray();
			ZombieAI obstacle = obstacles.obstacleGO[ObstacleDataSet.OBS_ZOMBIE].AddComponent<ZombieAI>();
			obstacle.animGO = obstacle.gameObject;
			obstacle.animRB = obstacle.gameObject.AddComponent<Rigidbody>();
			obstacle.zombieAnim = obstacle.gameObject.AddComponent<ZombieAnimation>();
			obstacle.zombieAnim.anim = obstacle.gameObject.AddComponent<Animation>();
			tile.AddComponent<ZombieChaseTileObjects>().chaseGO = Points("Chase", tile.transform, 2, 0f);
			TileZombieGiantMove giant = tile.AddComponent<TileZombieGiantMove>();
			giant.startPointGO = Points("Giant Start", tile.transform, 1, 0f)[0];
			giant.endPointGO = Points("Giant End", tile.transform, 1, 30f)[0];
			giant.giantGO = Points("Giant", tile.transform, 1, 0f)[0];
			giant.giantMC = giant.giantGO.AddComponent<GiantMoveControl>();
			giant.zombieAnim = giant.giantGO.AddComponent<ZombieAnimation>();
			giant.zombieAnim.anim = giant.giantGO.AddComponent<Animation>();
			// Registered under Prefabs/Zombie Tiles/ plus the tile name; the route test finds
			// clones of exactly these prefabs in trackLoopsALL.
			Host.RegisterResource("Prefabs/Zombie Tiles/" + name, tile);
		}
	}

	SelraRaZombieIsland Level(int course, int mode = 1, int coins = 7)
	{
		// Profile values are written before the scene is built, so the level starts with the given
		// course, mode, coin count and player name.
		int player = PlayerProfiles.GetCurrentPlayer();
		PlayerProfiles.SetPlayerCurrentRaceCourse(player, course);
		PlayerProfiles.SetMode(mode);
		PlayerProfiles.SetCoinCount(player, coins);
		PlayerProfiles.SetName(player, "Ana");
		// A separate WorldTileMap computes the course's tile route, and the tiles are registered
		// before the level scene exists.
		var map = new GameObject("Map").AddComponent<WorldTileMap>();
		map.CreateLevelsZombieWorld();
		map.SetLevelZombieWorld(course);
		RegisterTiles(map.trackRouteTile);

		SelraRaZombieIsland level = Scene<SelraRaZombieIsland>("World 3 Zombie Island");
		level.gameData = Add<GameData>("Game Data");
		level.gameData.usingKeyInput = true;
		// POOL (12) zombies, all sharing the level's GameData; zombiePoolGO holds the same objects
		// in the same order.
		level.zombiePoolAI = Enumerable.Range(0, POOL).Select(i => PooledZombie(i, level.gameData)).ToArray();
		level.zombiePoolGO = level.zombiePoolAI.Select(z => z.gameObject).ToArray();
		// trackCurrent holds four tiles, matching the four tiles the first run test finds active.
		level.trackCurrent = new GameObject[4];
		level.courseData = Add<CourseData>("Course Data");
		level.courseData.course = Add<WorldTileMap>("Course");
		level.courseData.course.isZombieWorld = true;
		level.courseData.trackSizeX = level.courseData.trackSizeY = 40f;
		// Track positions, run distances (40 each) and marker prefabs are all sized alike, at 133
		// entries.
		level.courseData.trackPosY = new float[133];
		level.courseData.trackDistRun = Enumerable.Repeat(40f, 133).ToArray();
		// The lane index maps to x: lane 0 is -2, lane 1 is 0 and lane 2 is 2, so lane 1 is the
		// middle lane that the lane tests start and end in.
		level.lanePos = new[] { -2f, 0f, 2f };
		level.laneChangeTime = 0.25f;
		// Normal runs are capped at 15 and the tricycle at 12; the vehicle test checks that the
		// cap returns to 15 after a ride.
		level.regularMaxSpeed = 15f;
		level.tricycleMaxSpeed = 12f;
		level.uiAmazon = Add<UIAmazon>("UI");
		level.uiAmazon.isZombieWorld = true;
		level.uiAmazon.markerBarPrefabs = Enumerable.Range(0, 133).Select(i => Host.NewPrefab("Marker " + i)).ToArray();
		foreach (string button in new[] { "pauseButtonGO", "arrowLeftGO", "arrowRightGO", "mightyEffectLeftGO", "mightyEffectRightGO", "footLeftGO", "footRightGO" })
		{
			BlindScaleProfile pulse = Add<BlindScaleProfile>(button);
			pulse.profileGO = pulse.gameObject;
			pulse.tweenTime = 0.1f;
			// Reflection sets the public field named by the string, so each name must match a
			// field of the UI type exactly; an unknown name makes GetField return null and
			// SetValue throw.
			typeof(UIAmazon).GetField(button).SetValue(level.uiAmazon, pulse.gameObject);
		}
		foreach (string button in new[] { "resumeButtonGO", "restartButtonGO", "quitButtonGO" })
		{
			// Resume, restart and quit each get an action component on an object with a
			// RectTransform.
			UguiActions actions = Add<UguiActions>(button);
			actions.gameObject.AddComponent<RectTransform>();
			typeof(UIAmazon).GetField(button).SetValue(level.uiAmazon, actions.gameObject);
		}
		SpeechBubbleBehaviour speech = Add<SpeechBubbleBehaviour>("Speech Bubble");
		level.uiAmazon.speechBubbleGO = speech.gameObject;
		Fill(speech);
		Fill(level.gameData);
		Fill(level.courseData);
		Fill(level.uiAmazon);
		Fill(level);
		// sweetpostGO exists only once Fill(level) has run, so its Rigidbody is added afterward.
		level.sweetpostGO.gameObject.AddComponent<Rigidbody>();
		level.athleteTargetGO.transform.SetParent(level.athleteAnimGO.transform, false); // what the zombies chase
		level.loadPrefab = Loading(level.language, root.transform);
		// Starts the achievement top panel's animator in its offscreen state.
		Get<Animator>(level.achievementManager, "_topPanelAnim").Play("Base Layer.TopAchievementPopdown_offscreen");
		// the coin box's animator sits on the coin text's parent, the time box's on the text
		var coinBox = new GameObject("Coin Box");
		coinBox.transform.SetParent(root.transform, false);
		coinBox.AddComponent<Animator>();
		level.uiAmazon.coinData.transform.SetParent(coinBox.transform, false);
		level.uiAmazon.timeData.gameObject.AddComponent<Animator>();
		// each kid stands under its own holder
		foreach (RunnerGetDressed kid in Get<RunnerGetDressed[]>(level, "_outroSceneRescuedKids").Append(Get<RunnerGetDressed>(level, "_rescuedKid")))
		{
			var holder = new GameObject(kid.name + " Holder");
			holder.transform.SetParent(root.transform, false);
			kid.transform.SetParent(holder.transform, false);
		}
		// Root is activated last, so the Awake and Start of every component see the finished
		// wiring.
		root.SetActive(true);
		return level;
	}

	/// <summary>Both feet held through the countdown until "Go".</summary>
	static void CountDown()
	{
		// Holding both arrows for 3.1 s takes a countdown that has just begun to RACE_GO_CD, as
		// the first run test shows.
		Host.Key(KeyCode.LeftArrow, true);
		Host.Key(KeyCode.RightArrow, true);
		Host.Run(3.1f);
	}

	/// <summary>Steps by the arrow keys: a foot is lifted (the step), then put down again.</summary>
	static void Stride(int steps)
	{
		for (int i = 0; i < steps; i++)
		{
			// Even steps use the left foot and odd steps the right, so Stride(3) goes left, right,
			// left; each lift lasts eight host steps.
			KeyCode foot = i % 2 == 0 ? KeyCode.LeftArrow : KeyCode.RightArrow;
			Host.Key(foot, false);
			Host.Step(8);
			Host.Key(foot, true);
		}
	}

	/// <summary>The runner runs into something: the host delivers the trigger with a collider of that name.</summary>
	static void Touch(SelraRaZombieIsland level, string name)
	{
		// The collider is a new object holding only a BoxCollider, so its name is the only thing
		// that sets one trigger apart from another, such as "Finish Line" or "New Track Enter".
		var other = new GameObject(name);
		Touch(level, other.AddComponent<BoxCollider>());
	}

	static void Touch(SelraRaZombieIsland level, Collider other)
	{
		// Delivered to the object of airborneState, which is where the runner's trigger is
		// received.
		Host.Trigger(level.airborneState.gameObject, "OnTriggerEnter", other);
	}

	static ZombieAI[] Active(SelraRaZombieIsland level)
	{
		// zombiePoolActive is indexed like the pool, so the result keeps pool order;
		// Active(level)[3] is the fourth active zombie.
		return level.zombiePoolAI.Where((z, i) => level.zombiePoolActive[i]).ToArray();
	}

	[Fact]
	public void AZombieLevelRunsFromTheCountdownPastTheZombiesToTheRescue()
	{
		SelraRaZombieIsland level = Level(2);
		Host.Step();
		// The route's prefab names with Unity's "(Clone)" suffix added must equal the names of the
		// instantiated tiles, in route order.
		var names = new GameObject("Names").AddComponent<ZombieTilePrefab>();
		names.InitTilePrefabNames();
		Assert.Equal(level.courseData.course.trackRouteTile.Select(t => names.tilePrefabName[t] + "(Clone)"), level.trackLoopsALL.Select(t => t.name));
		Assert.Equal(4, level.trackLoopsALL.Count(t => t.activeSelf));

		// the two tiles ahead take three zombies each from the pool: the school's stand, the street's walk
		Host.Run(2f);
		// After 2 s six zombies are active, three for each tile ahead, with their ids listed in
		// pool order.
		Assert.Equal(new[] { 122, 122, 122, 106, 106, 106 }, Active(level).Select(z => z.tileId));
		Assert.All(Active(level), z => Assert.Equal("Zombie", z.name));
		ZombieAI walker = Active(level)[3];
		Assert.Equal(ZombieAnimation.WALKING, walker.zombieAnim.animStatus);
		Assert.Equal(ZombieAnimation.STATIC_ZOMBIE, Active(level)[0].zombieAnim.animStatus);

		// a foot lifted during the countdown is a false start, and the countdown begins again
		Host.Key(KeyCode.LeftArrow, true);
		Host.Key(KeyCode.RightArrow, true);
		// 1.1 s into the held countdown the status is 12; lifting a foot then gives
		// RACE_FALSE_START, and 2.1 s later the status is back at RACE_3.
		Host.Run(1.1f);
		Assert.Equal(12, level.gameData.raceStatus);
		Host.Key(KeyCode.LeftArrow, false);
		Host.Step(3);
		Assert.Equal(GameData.RACE_FALSE_START, level.gameData.raceStatus);
		Host.Run(2.1f);
		Assert.Equal(GameData.RACE_3, level.gameData.raceStatus);
		CountDown();
		Assert.Equal(GameData.RACE_GO_CD, level.gameData.raceStatus);
		Stride(12);
		Assert.True(level.playerRMC.speed > 10f);
		Assert.True(level.gameData.raceTime > 1.5f);

		// paused, the clock stands still
		Host.TapKey(KeyCode.Escape);
		Host.Run(0.5f);
		Assert.True(level.gameData.isPaused);
		// The clock is read only after the pause has taken hold, so one more second must leave it
		// unchanged.
		float time = level.gameData.raceTime;
		Host.Run(1f);
		Assert.Equal(time, level.gameData.raceTime);
		Host.TapKey(KeyCode.Escape);
		Assert.False(level.gameData.isPaused);

		// a walking zombie chases the runner who comes near and grabs at him close up
		level.athleteAnimGO.transform.position = walker.transform.position + new Vector3(0f, 0f, 12f);
		Host.Step();
		Assert.Equal(ZombieAnimation.CHASING, walker.zombieAnim.animStatus);
		Assert.Equal(ZombieAI.WALKING_CHASE, walker.moveStatus);
		level.athleteAnimGO.transform.position = walker.transform.position + new Vector3(0f, 0f, 0.2f);
		Host.Step(2);
		Assert.Equal(ZombieAnimation.GRABBING, walker.zombieAnim.animStatus);

		// two tiles on: the route moves along, the zombies of the tile left behind go back to the pool
		// and the tile ahead takes its own (the police street's)
		Touch(level, "New Track Enter");
		Host.Run(1.1f);
		Assert.Equal(122, level.gameData.currentRaceTrackOn);
		Touch(level, "New Track Enter");
		Host.Run(1.5f);
		Assert.Equal(106, level.gameData.currentRaceTrackOn);
		Assert.Same(level.trackLoopsALL[4], level.trackCurrent[3]);
		// OrderBy(t => -t) sorts the ids in descending order, so the check does not depend on
		// which pool slots were reused.
		Assert.Equal(new[] { 106, 106, 106, 101, 101, 101 }, Active(level).Select(z => z.tileId).OrderBy(t => -t));

		// the finish line: the time is the best, the story part done, the rescued kid runs on
		float raceTime = level.gameData.raceTime;
		// raceTime is read just before the finish trigger and must be saved unchanged as course
		// 2's best time, since no earlier best was stored.
		Touch(level, "Finish Line");
		Host.Step();
		Assert.Equal(raceTime, PlayerProfiles.GetBestZombieCourseTime(2));
		Assert.Equal("Ana", PlayerProfiles.GetBestZombieCourseName(2));
		Assert.Equal(2, PlayerProfiles.GetCompletedStoryZombieLevel(2));
		Assert.Equal(new[] { true, false, true, false, false, false }, level.uiAmazon.mainGameButtonsGO.Take(6).Select(b => b.activeSelf));
		Host.Run(3.2f);
		Assert.Contains("Run on from Left", level._rescuedKidAnim.Played);
		Assert.True(Get<RunnerGetDressed>(level, "_rescuedKid").transform.parent.gameObject.activeInHierarchy);
		Assert.Equal(6, level.gameData.fadeOutShamenState);
		Assert.True(level.outroSceneGO.activeSelf);
		AchievementData kid = level.achievementManager.achievements[level.achievementManager.GetRescuedKidAchievementIndex(4)];
		Assert.Equal(1, kid.achievementValue);
		// The outro line is row 1 for course 2, with {0} replaced by the player name set in Level.
		Assert.Equal(level.language.levelStoryOutroZombie[1][0].Replace("{0}", "Ana"), level.uiAmazon.speechBubbleGO.GetComponent<SpeechBubbleBehaviour>().speechBubbleText.text);
		// After 3.2 s the default mode 1 run is still in the level, with no scene requested.
		Assert.Null(Host.RequestedScene);
		AssertNoErrors();
	}

	[Fact]
	public void AGrabCostsFiveCoinsDownToNoneButAChargeBashesTheZombie()
	{
		// Mode 2 with seven coins: a grab takes five and leaves 2, and a later grab takes the last
		// 2 rather than going below 0.
		SelraRaZombieIsland level = Level(2, mode: 2, coins: 7);
		Host.Run(2f);
		CountDown();
		Stride(4);
		ZombieAI[] zombies = Active(level);

		// The zombie is touched through the first collider on its pooled object.
		Touch(level, zombies[3].GetComponent<Collider>());
		Host.Step();
		Assert.Equal(2, PlayerProfiles.GetCoinCount(PlayerProfiles.GetCurrentPlayer()));
		Assert.Equal("2", level.uiAmazon.coinData.text);
		Assert.False(zombies[3].isActive);
		Assert.InRange(zombies[3].hitByPlayerState, 10, 12); // it grabs and recoils

		// the slide button charges: the zombie met then is bashed and costs nothing
		level.uiAmazon.MightyEffectLeftButtonDown();
		level.uiAmazon.MightyEffectLeftButtonUp();
		Touch(level, zombies[4].GetComponent<Collider>());
		Host.Step();
		Assert.InRange(zombies[4].hitByPlayerState, 1, 3); // knocked back
		Assert.Equal(2, PlayerProfiles.GetCoinCount(PlayerProfiles.GetCurrentPlayer()));
		Assert.Equal(1, level.achievementManager.achievements[40].achievementValue); // zombies bashed, lifetime
		Assert.Equal(1, level.achievementManager.achievements[34].achievementValue); // the first basher step

		Touch(level, zombies[5].GetComponent<Collider>());
		Host.Step();
		Assert.Equal(0, PlayerProfiles.GetCoinCount(PlayerProfiles.GetCurrentPlayer()));
		AssertNoErrors();
	}

	[Fact]
	public void ASlowerRunKeepsTheBestTimeAndATimeTrialGoesBackToEventSelect()
	{
		// Course 2 starts with a stored best of 1.5 s; the run takes longer, so the stored time
		// and name stay as they are.
		PlayerProfiles.SetBestZombieCourseTimeName(2, 1.5f, "Bo");
		SelraRaZombieIsland level = Level(2, mode: 2);
		Host.Step();
		CountDown();
		Stride(16);
		Touch(level, "Finish Line");
		Host.Step();
		Assert.True(level.gameData.raceTime > 1.5f);
		Assert.Equal(1.5f, PlayerProfiles.GetBestZombieCourseTime(2));
		Assert.Equal("Bo", PlayerProfiles.GetBestZombieCourseName(2));
		Assert.Equal(new[] { false, true, true, true, true, true }, level.uiAmazon.mainGameButtonsGO.Take(6).Select(b => b.activeSelf));
		Host.Run(4f);
		Assert.Equal("Zombie Event Select", Host.RequestedScene);
		AssertNoErrors();
	}

	[Fact]
	public void OnALaneTileTheMatsLeftAndRightButtonsChangeLaneThatWay()
	{
		// With Android as the platform, a connected mat and useMat at 1, the level switches to mat
		// input, as the check after one step shows.
		Host.SetPlatform(RuntimePlatform.Android);
		Host.Mat.Connected = 1;
		PlayerPrefs.SetInt("useMat", 1);
		SelraRaZombieIsland level = Level(19, mode: 2);
		level.gameData.usingKeyInput = false;
		Host.Step();
		Assert.True(level.gameData.usingGARNORENMatInput);
		// Both feet pressed on the mat start the countdown, which reaches RACE_GO_CD within 3.2 s.
		Host.Mat.Queue((int)BT_MAT_CODE.LEFT_PRESSED);
		Host.Mat.Queue((int)BT_MAT_CODE.RIGHT_PRESSED);
		Host.Run(3.2f);
		Assert.Equal(GameData.RACE_GO_CD, level.gameData.raceStatus);
		while (level.gameData.currentRaceTrackOn != WorldTileMap.TRACK_ZS_LANE_A)
		{
			Touch(level, "New Track Enter");
			Host.Run(1.1f);
		}
		// The run enters the lane tile in the middle lane; the right button moves it to lane 2 and
		// the left button back to 1, one lane per press.
		Assert.Equal(1, level.gameData.currentLane);
		Host.Mat.Queue((int)BT_MAT_CODE.RIGHT_BUTTON);
		Host.Step();
		Assert.Equal(2, level.gameData.currentLane);
		Host.Mat.Queue((int)BT_MAT_CODE.LEFT_BUTTON);
		Host.Step();
		Assert.Equal(1, level.gameData.currentLane);
		AssertNoErrors();
	}

	/// <summary>A time-trial run of course 2 on the connected mat (Android, useMat 1), started with both feet down.</summary>
	SelraRaZombieIsland MatRace()
	{
		// Same setup as the lane test but on course 2; StepUntil gives the countdown at most 600
		// steps and fails the test if Go never comes.
		Host.SetPlatform(RuntimePlatform.Android);
		Host.Mat.Connected = 1;
		PlayerPrefs.SetInt("useMat", 1);
		SelraRaZombieIsland level = Level(2, mode: 2);
		level.gameData.usingKeyInput = false;
		Host.Step();
		Mat(BT_MAT_CODE.LEFT_PRESSED, BT_MAT_CODE.RIGHT_PRESSED);
		Assert.True(Host.StepUntil(() => level.gameData.raceStatus == GameData.RACE_GO_CD, 600));
		return level;
	}

	[Fact]
	public void AMatLostMidRacePausesItAndShowsTheReconnectPopup()
	{
		SelraRaZombieIsland level = MatRace();
		// Five seconds of running with the mat still connected must not pause the race, so any
		// later pause comes from the lost mat.
		Host.Run(5f);
		Assert.False(level.gameData.isPaused);

		AssertALostMatPausesTheRace(level.gameData, level.achievementManager, level.language);
	}

	/// <summary>A touch on an on-screen button, at the screen point the UI camera sees it.</summary>
	static void TouchButton(Camera cam, GameObject button, TouchPhase phase)
	{
		// Projects the button through a camera that is unrotated and looks along +z. t is half the
		// view height at the button's depth and t * aspect is half the width; the offset is scaled
		// from the screen centre. With a 60° field of view and the button 10 units ahead, t ≈
		// 5.77, so a button 2 units to the right at aspect 1 lands at x ≈ (1 + 0.35) * width / 2.
		Vector3 at = button.transform.position - cam.transform.position;
		float t = Mathf.Tan(cam.fieldOfView * 0.5f * Mathf.Deg2Rad) * at.z;
		Host.Touches(new Touch { position = new Vector2(Screen.width / 2f * (1f + at.x / (t * cam.aspect)), Screen.height / 2f * (1f + at.y / t)), phase = phase });
		// The touch is given for one step, and the empty Touches call that follows clears it, so
		// each call makes a single touch event.
		Host.Step();
		Host.Touches();
	}

	[Fact]
	public void StepsOnTheMatOrOnTheScreensFeetSetTheSpeed()
	{
		SelraRaZombieIsland level = MatRace();
		// Eight rounds of lift and press on both feet, 32 mat codes in all, must push the speed
		// above 5.
		for (int i = 0; i < 8; i++)
			Mat(BT_MAT_CODE.LEFT_RELEASED, BT_MAT_CODE.LEFT_PRESSED, BT_MAT_CODE.RIGHT_RELEASED, BT_MAT_CODE.RIGHT_PRESSED);
		Assert.True(level.playerRMC.speed > 5f, "mat " + level.playerRMC.speed);

		// The run is built again after Host.Reset, this time with useMat at 0, to be driven by
		// touch.
		Host.Reset("World 3 Zombie Island");
		PlayerPrefs.SetInt("useMat", 0);
		level = Level(2, mode: 2);
		level.gameData.usingKeyInput = false;
		UIAmazon ui = level.uiAmazon;
		GameObject[] feet = { ui.footLeftGO, ui.footRightGO };
		feet[0].name = "Foot Left";
		feet[1].name = "Foot Right";
		// Each foot's start and end positions share one point, x -2 or x 2 at z 10, so once slid
		// on, each foot stands where TouchButton projects it.
		ui.footLeftStartPosGO.transform.position = ui.footLeftEndPosGO.transform.position = new Vector3(-2f, 0f, 10f);
		ui.footRightStartPosGO.transform.position = ui.footRightEndPosGO.transform.position = new Vector3(2f, 0f, 10f);
		foreach (GameObject foot in feet) foot.AddComponent<BoxCollider>();
		Host.Run(0.5f); // the feet slide on
		Assert.True(level.gameData.usingTouchInput);
		TouchButton(ui.uiCam, feet[0], TouchPhase.Began);
		TouchButton(ui.uiCam, feet[1], TouchPhase.Began);
		Assert.True(Host.StepUntil(() => level.gameData.raceStatus == GameData.RACE_GO_CD, 600));
		for (int i = 0; i < 8; i++)
			foreach (GameObject foot in feet)
			{
				// Each foot is lifted and then set down again, left then right, eight times over.
				TouchButton(ui.uiCam, foot, TouchPhase.Ended);
				TouchButton(ui.uiCam, foot, TouchPhase.Began);
			}
		Assert.True(level.playerRMC.speed > 5f, "touch " + level.playerRMC.speed);
		AssertNoErrors();
	}

	[Fact]
	public void RunningOutOfTimeFailsTheLevel()
	{
		SelraRaZombieIsland level = Level(2);
		Host.Step();
		CountDown();
		Stride(4);
		// The clock is set just short of running out, so half a second of play ends the level as a
		// failure.
		level.gameData.raceTime = 199.9f;
		Host.Run(0.5f);
		Assert.True(level.gameData.raceCompleted);
		Assert.Equal(20, level.gameData.fadeOutShamenState);
		// A finish trigger after the failure must save no best time and no completed story level
		// for course 2.
		Touch(level, "Finish Line");
		Host.Run(5f);
		Assert.Equal(0f, PlayerProfiles.GetBestZombieCourseTime(2));
		Assert.Equal(0, PlayerProfiles.GetCompletedStoryZombieLevel(2));
		Assert.Equal(level.language.zombieEndofLevelFailMsg[0], level.uiAmazon.speechBubbleGO.GetComponent<SpeechBubbleBehaviour>().speechBubbleText.text);
		AssertNoErrors();
	}

	static void EnterTile(SelraRaZombieIsland level, int tile)
	{
		// Enters tiles one at a time, 1.1 s apart, until the wanted tile is current, and stops
		// after 40 entries; the assert then fails if the tile was never reached.
		for (int i = 0; i < 40 && level.gameData.currentRaceTrackOn != tile; i++)
		{
			Touch(level, "New Track Enter");
			Host.Run(1.1f);
		}
		Assert.Equal(tile, level.gameData.currentRaceTrackOn);
	}

	[Fact]
	public void SneakingStepsMakeNoiseThatWakesTheTilesZombiesIntoAChase()
	{
		SelraRaZombieIsland level = Level(1);
		Host.Step();
		CountDown();
		EnterTile(level, WorldTileMap.TRACK_ZS_SNEAK);
		// The sneak tile's three zombies are picked from the active pool by tile id.
		ZombieAI[] sneakers = Active(level).Where(z => z.tileId == WorldTileMap.TRACK_ZS_SNEAK).ToArray();
		Assert.Equal(3, sneakers.Length);
		Touch(level, "Slow Down Skid Sneak"); // the runner skids to the tile's stopping point
		// The host reports the skid animation as playing for 0.7 s and then as stopped, after
		// which sneakingState reads 2.
		Host.SetPlaying(level.athleteAnim.athleteAnim, "Skid To Stop", true);
		Host.Run(0.7f);
		Host.SetPlaying(level.athleteAnim.athleteAnim, "Skid To Stop", false);
		Host.Step();
		Assert.Equal(2, level.gameData.sneakingState);

		// one quiet step, and the noise drains away: nobody stirs
		Stride(1);
		Host.Step();
		// A single step raises the noise to between 0.5 and 1; 1.2 s of stillness brings it back
		// to 0, with no zombie aware.
		Assert.InRange(level.gameData.sneakNoiseLevel, 0.5f, 1f);
		Host.Run(1.2f);
		Assert.Equal(0f, level.gameData.sneakNoiseLevel);
		Assert.All(sneakers, z => Assert.Equal(0, z.zombieAnim.currentAwareStage));

		// quick steps are loud: the zombies grow aware, then chase
		Stride(5);
		Host.Step();
		Assert.True(level.gameData.sneakNoiseLevel >= 4f);
		Host.Step(10);
		Assert.All(sneakers, z => Assert.Equal(ZombieAI.WALKING_CHASE, z.moveStatus));
		Assert.True(level.gameData.fastSneak);
		AssertNoErrors();
	}

	/// <summary>
	/// Each row gives the course, the tile where the vehicle waits, the start trigger, the level
	/// field that holds the ridden vehicle, a lane key and the end trigger; KeyCode.None marks the
	/// trike row, which has no lane choice.
	/// </summary>
	[Theory]
	[InlineData(5, WorldTileMap.TRACK_ZC_START_DOWNHILL, "Start Racing Kart", "boxcartGO", KeyCode.Q, "End Racing Kart")]
	[InlineData(20, WorldTileMap.TRACK_ZC_START_SNOWBOARD, "Start Racing Snowboard", "snowboardGO", KeyCode.W, "End Racing Snowboard")]
	[InlineData(12, WorldTileMap.TRACK_ZF_BIKE_TRANSITION, "Start Trike Entrance", "tricycleGO", KeyCode.None, "End Racing Trike")]
	public void TheRunnerRidesAVehicleAndTheLaneTakenChoosesTheWayOn(int course, int startTile, string start, string vehicleField, KeyCode lane, string end)
	{
		SelraRaZombieIsland level = Level(course, mode: 2);
		Host.Step();
		CountDown();
		EnterTile(level, startTile);
		// parked is the start tile's vehicle; riding swaps it for the one named by vehicleField.
		GameObject parked = level.raceVehicleDataStart.vehicleGO, vehicle = Get<GameObject>(level, vehicleField);
		Assert.True(parked.activeSelf);
		Touch(level, start);
		Host.Run(0.5f);
		Assert.True(vehicle.activeSelf);
		Assert.False(parked.activeSelf);
		if (lane == KeyCode.None) // the trike flees the horde
			Assert.True(level.athleteAnim.isBeingChased);
		else
		{
			// While riding the cap is 20; after the end trigger it returns to the regular 15.
			Assert.Equal(20f, level.playerRMC.maxSpeed);
			Touch(level, "New Track Enter");
			Host.Run(1.1f);
			Host.TapKey(lane);
			// Q takes lane 0 and W takes lane 2; on the boxcart tile the chosen side's waypoints
			// become the runner's path, and the lane reads 1 again.
			int side = lane == KeyCode.Q ? 0 : 2;
			Assert.Equal(side, level.gameData.currentLane);
			EnterTile(level, WorldTileMap.TRACK_ZC_BOXCART_LEFT);
			GameObject tile = level.trackCurrent[1];
			Assert.Same(side == 0 ? tile.GetComponent<WayPointsFollowLeft>().waypoints : tile.GetComponent<WayPointsFollowRight>().waypoints, level.trackWayPoint.waypoints);
			Assert.Equal(1, level.gameData.currentLane);
		}
		Touch(level, end);
		Host.Step();
		Assert.False(vehicle.activeSelf);
		Assert.True(level.raceVehicleDataEnd.vehicleGO.activeSelf);
		Assert.Equal(15f, level.playerRMC.maxSpeed);
		AssertNoErrors();
	}

	[Theory]
	[InlineData(4, WorldTileMap.TRACK_ZC_COMBINE_CROSSROADS_WIDE, "Combine Runner Collider", 1)]
	[InlineData(16, WorldTileMap.TRACK_ZF_STRAIGHT_CUTSCENE, "Giant Runner Collider", 3)]
	public void AfterItsCutSceneTheCombineOrTheGiantCatchesASlowRunnerAndTheLevelFails(int course, int tile, string catcher, int failMessage)
	{
		SelraRaZombieIsland level = Level(course);
		level.giantMC.maxSpeed = 16f; // as the scene sets it
		Host.Step();
		CountDown();
		EnterTile(level, tile);
		Touch(level, "Slow Down Cut Scene");
		Host.Run(0.5f); // the cut scene's camera shots
		// Course 4 is the combine row and course 16 the giant row.
		bool combine = course == 4;
		GameObject chaser = combine ? level.combineGO : level.giantGO;
		Assert.True(chaser.activeSelf);
		Assert.False(level.gameData.isCutScene);
		Assert.True(level.athleteAnim.isBeingChased);

		// the runner stands still: after five seconds the chaser speeds up on its own
		Host.Run(6f);
		// After 6 s with the runner standing still, the chaser must be more than 5 faster than the
		// runner and must move more than a unit in six steps.
		float speed = combine ? level.combineMC.speed : level.giantMC.speed;
		Assert.True(speed > level.playerRMC.speed + 5f, speed + " vs " + level.playerRMC.speed);
		Vector3 at = chaser.transform.position;
		Host.Step(6);
		Assert.True(Vector3.Distance(at, chaser.transform.position) > 1f);

		// The catcher trigger hides the runner's body, halts the chaser and fails the level;
		// failMessage picks the fail line, 1 for the combine and 3 for the giant.
		Touch(level, catcher);
		Host.Run(0.3f);
		Assert.False(level.athleteBodyGO.activeSelf);
		Assert.True(combine ? level.combineMC.isHalted : level.giantMC.isHalted);
		Assert.True(level.gameData.raceCompleted);
		Host.Run(5f);
		Assert.Equal(0f, PlayerProfiles.GetBestZombieCourseTime(course));
		Assert.Equal(level.language.zombieEndofLevelFailMsg[failMessage], level.uiAmazon.speechBubbleGO.GetComponent<SpeechBubbleBehaviour>().speechBubbleText.text);
		AssertNoErrors();
	}

	[Fact]
	public void TheBridgeGiantWalksAcrossAndStopsOrPacesToAndFro()
	{
		SelraRaZombieIsland level = Level(15, mode: 2);
		Host.Step();
		CountDown();
		EnterTile(level, WorldTileMap.TRACK_ZC_DOWN_LEFT); // the teaser bridge is next
		TileZombieGiantMove bridge = level.trackCurrent[2].GetComponent<TileZombieGiantMove>();
		Host.Run(4f);
		// 4 s brings the bridge giant within 3 units of its end point, and 3 s more leaves it
		// stopped with bridgeWalkStatus at 3.
		Assert.InRange(Vector3.Distance(bridge.giantGO.transform.position, bridge.endPointGO.transform.position), 0f, 3f);
		Host.Run(3f);
		Assert.Equal(0f, bridge.giantMC.speed);
		Assert.Equal(3, bridge.zombieAnim.bridgeWalkStatus);

		EnterTile(level, WorldTileMap.TRACK_ZC_UP_RIGHT); // the giant's own tile is next
		bridge = level.trackCurrent[2].GetComponent<TileZombieGiantMove>();
		Host.Run(4f);
		// On the giant's own tile, heading is 1 after 4 s and 0 four seconds later.
		Assert.Equal(1, bridge.heading);
		Host.Run(4f);
		Assert.Equal(0, bridge.heading);
		AssertNoErrors();
	}
}
