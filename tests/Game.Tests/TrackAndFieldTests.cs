/*
 * Builds the track meet and relay race scenes by hand under inactive roots, then plays them
 * through Host with keys, mat codes, touches and hand-sent trigger events. TrackMeet wires the
 * race script, its UI, the player and seven computer runners, and lets Fill give every still-empty
 * engine-typed field a blank object. It then runs an optional wire callback and wakes the scene.
 * ChooseAndPlay, StartRace and RunToFinish take a race from event choice to the finish, and the
 * tests check the rankings, long-jump distances, hurdles, coins, medals, tutorial stages, the
 * lost-mat pause and a gear change.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TrackAndFieldTests : GameTest
{
	/// <summary>
	/// Instance fields of either visibility, so Fill and Get can reach private inspector fields.
	/// </summary>
	const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
	/// <summary>
	/// Runners face +z from z = 0. RunToFinish sends each runner's finish trigger once it reaches
	/// this z, which lies beyond the last waypoint at z = 40.
	/// </summary>
	const float FinishZ = 60f;

	// ---- the scene's objects ----

	/// <summary>A scene object as the prefabs hold them: image, label, canvas group, scaling and button actions, a three-slot renderer.</summary>
	static GameObject Part(string name, Transform parent)
	{
		// Every part carries the same set of components, so Make can hand out an Image, Text,
		// CanvasGroup or renderer with GetComponent instead of making one object per type.
		var go = new GameObject(name);
		go.transform.SetParent(parent, false);
		go.AddComponent<Image>();
		Text label = go.AddComponent<Text>();
		go.AddComponent<CanvasGroup>();
		go.AddComponent<BlindScaleProfile>().profileGO = go;
		UguiActions actions = go.AddComponent<UguiActions>();
		actions.startAtFromPosition = false;
		actions.textStrings = new[] { label };
		Renderer r = go.AddComponent<SkinnedMeshRenderer>();
		r.materials = new[] { r.material, r.material, r.material };
		return go;
	}

	/// <summary>Gives every empty inspector field of an engine kind an object of its own under the owner.</summary>
	static T Fill<T>(T owner) where T : Component
	{
		// Reads the runtime type's public and private fields. A field is filled when it is public
		// or marked SerializeField and its value is a null reference; this is object equality, so
		// a destroyed object still counts as set. When Make returns null, the field stays null.
		foreach (FieldInfo f in owner.GetType().GetFields(Fields))
			if ((f.IsPublic || f.IsDefined(typeof(SerializeField))) && f.GetValue(owner) == null)
				f.SetValue(owner, Make(f.FieldType, f.Name, owner.transform));
		return owner;
	}

	static object Make(Type type, string name, Transform parent)
	{
		// Arrays get eight entries: number arrays are left zeroed, and engine elements are each
		// made under the parent. An element type Make cannot supply leaves the whole array unset.
		if (type.IsArray)
		{
			Type element = type.GetElementType();
			if (element == typeof(float) || element == typeof(int)) return Array.CreateInstance(element, 8);
			// A probe with no parent: it returns null for a type that cannot be made, and a
			// non-null marker for a component or GameObject without creating anything.
			if (Make(element, name, null) == null) return null;
			Array items = Array.CreateInstance(element, 8);
			for (int i = 0; i < items.Length; i++) items.SetValue(Make(element, name + i, parent), i);
			return items;
		}
		// Only types whose namespace starts with UnityEngine are made, UnityEngine.UI included.
		// The game's own types return null and must be wired by the caller.
		bool engine = type.Namespace != null && type.Namespace.StartsWith("UnityEngine");
		if (!engine) return null;
		if (type == typeof(GUIStyle)) return new GUIStyle();
		if (type == typeof(Material)) return new Material((Shader)null);
		// A non-component engine type is created only through a public parameterless constructor;
		// abstract types, or types without one, stay null.
		if (!typeof(Component).IsAssignableFrom(type) && type != typeof(GameObject))
			return type.IsAbstract || type.GetConstructor(Type.EmptyTypes) == null ? null : Activator.CreateInstance(type);
		if (parent == null) return "";
		GameObject go = Part(name, parent);
		if (type == typeof(GameObject)) return go;
		// Reuses a component Part already added or adds the requested one; a Text field, for
		// example, gets the label Part made.
		return go.GetComponent(type) ?? go.AddComponent(type);
	}

	/// <summary>A runner with every body part it dresses and outfit data for every part.</summary>
	static RunnerGetDressed Dress(GameObject go)
	{
		return DressableRunner(go, name => Part(name, go.transform));
	}

	/// <summary>A lane's waypoints: four markers along the lane at x, the last one short of the finish.</summary>
	static WayPointsFollow Path(string name, Transform parent, float x)
	{
		WayPointsFollow path = Child<WayPointsFollow>(name, parent);
		// Markers at z = 10, 20, 30 and 40 for i = 1 to 4, all at the lane's x.
		path.waypoints = Enumerable.Range(1, 4).Select(i => Marker("WP" + i, parent, new Vector3(x, 0, 10 * i))).ToArray();
		return path;
	}

	static GameObject Marker(string name, Transform parent, Vector3 position)
	{
		var go = new GameObject(name);
		go.transform.SetParent(parent, false);
		go.transform.position = position;
		return go;
	}

	class Scene
	{
		public GameObject root, player;
		public SelraRaTrackMeet meet;
		public UITrackAndField ui;
		public GameObject[] ai;
	}

	/// <summary>
	/// The track meet scene: the race script, its UI, the player in lane 4 and seven computer runners, all
	/// facing +z with the finish line at FinishZ; extra wiring (the tutorial, the input) before it wakes.
	/// </summary>
	static Scene TrackMeet(Action<Scene> wire = null)
	{
		PlayerProfiles.SetName(0, "Sam");
		PlayerProfiles.SetGender(0, 1);
		PlayerProfiles.SetEyesId(0, 1);
		PlayerProfiles.SetHairColId(0, 1);
		PlayerProfiles.SetHairStyleId(0, 1);
		// The root stays inactive until the end, so no script wakes before its references are set.
		var s = new Scene { root = Inactive("World 1 Track and Field") };
		Transform t = s.root.transform;
		LanguageText language = Child<LanguageText>("Language", t);
		StadiumCam stadiumCam = Fill(Child<StadiumCam>("Stadium Cam", t));
		s.meet = Child<SelraRaTrackMeet>("Track Meet", t);
		s.ui = Child<UITrackAndField>("UI", t);
		SelraRaTrackMeet m = s.meet;
		m.language = language;
		m.loadPrefab = Loading(language, t);
		m.uiTandF = s.ui;
		s.ui.trackMeet1 = m;
		// One SFXManager is shared by the race script and the UI.
		m.sFX = s.ui.sFX = Fill(Child<SFXManager>("SFX", t));
		s.ui.sfxTrackMusic = Fill(Child<SFXManagerTrackMusic>("Music", t));
		m.commentator = Fill(Child<CommentatorManager>("Commentator", t));
		m.camDirector = Child<CamDirector>("Cam Director", t);
		// Ten camera markers at the origin; the long-jump foul test watches for the game camera
		// being parented to marker 8.
		m.camDirector.camPosition = Enumerable.Range(0, 10).Select(i => Marker("Cam " + i, t, Vector3.zero)).ToArray();
		Fill(m.camDirector);
		m.cineCamera = stadiumCam;
		m.matLeft = Fill(Child<Button2D>("Mat Left", t));
		m.matRight = Fill(Child<Button2D>("Mat Right", t));
		m.modularTutorial = Fill(Child<ModularTutorial>("Modular Tutorial", t));
		m.achievementManager = Fill(Child<AchievementManager>("Achievements", t));
		((Animator)typeof(AchievementManager).GetField("_topPanelAnim", Fields).GetValue(m.achievementManager)).Play("Base Layer.TopAchievementPopdown_offscreen");
		m._runnerCustomization = Child<CustomizationMaterials>("Customization", t);
		m.gameData = Fill(Child<GameData>("Game Data", t));
		m.gameData.achievementManager = m.achievementManager;

		s.player = new GameObject("Player");
		s.player.transform.SetParent(t, false);
		m.athleteAnimGO = s.player;
		m.runnerRB = s.player.AddComponent<Rigidbody>();
		m.runnerOutfit = Dress(s.player);
		m.playerRMC = m.gameData.playerRMC = s.player.AddComponent<RunnerMoveControl>();
		m.playerRMC.airborneState = s.player.AddComponent<AirborneScript>();
		m.athleteAnim = s.player.AddComponent<AthleteAnimation>();
		m.athleteAnim.athleteAnim = s.player.AddComponent<Animation>();
		m.athleteAnim.labelFont = new GUIStyle();
		m.markerLongjumpAthlete = Marker("Athlete Marker", s.player.transform, Vector3.zero);
		m.runnerProfile = Child<SelectProfileGroup>("Profile", t);
		m.runnerProfile.runnerOutfit = Dress(new GameObject("Profile Runner"));
		m.runnerProfile.nameTextField = Child<Text>("Name", Part("Name Panel", t).transform);
		m.runnerProfile.nameTextField.gameObject.AddComponent<ContentSizeFitter>();

		// AI runners are indexed 0 to 6 alike in aiRMC, aiAnim and aiAnimGO; in the finish results
		// the player is runner 7.
		s.ai = new GameObject[7];
		m.aiRMC = new RunnerAiMoveControl[7];
		m.aiAnim = new AthleteAnimationTrackAndField[7];
		for (int i = 0; i < 7; i++)
		{
			GameObject a = s.ai[i] = new GameObject("AI " + i);
			a.transform.SetParent(t, false);
			m.aiRMC[i] = a.AddComponent<RunnerAiMoveControl>();
			m.aiRMC[i].airborneState = a.AddComponent<AirborneScript>();
			m.aiAnim[i] = a.AddComponent<AthleteAnimationTrackAndField>();
			m.aiAnim[i].athleteAnim = a.AddComponent<Animation>();
			Dress(a);
		}
		m.aiAnimGO = s.ai;
		foreach (string start in new[] { "100m", "200m", "400m", "110mHurdles" })
		{
			// For every event the player starts at the origin and AI i starts at x = (i + 1) * 2,
			// that is 2 to 14, matching the lane paths below.
			typeof(SelraRaTrackMeet).GetField("runnerStartPos" + start).SetValue(m, Marker("Start " + start, t, new Vector3(0, 0, 0)));
			typeof(SelraRaTrackMeet).GetField("aiStartPos" + start).SetValue(m, Enumerable.Range(0, 7).Select(i => Marker("AI Start " + start + i, t, new Vector3((i + 1) * 2, 0, 0))).ToArray());
		}
		m.wP200m = Path("WP 200m", t, 0);
		m.wP400m = Path("WP 400m", t, 0);
		m.wP200mLaneAI = Enumerable.Range(0, 7).Select(i => Path("WP 200m AI", t, (i + 1) * 2)).ToArray();
		m.wP400mLaneAI = Enumerable.Range(0, 7).Select(i => Path("WP 400m AI", t, (i + 1) * 2)).ToArray();
		// Eight filled hurdles per lane, each its own object; the hurdle test hits the first two
		// in lane 4.
		Func<HurdleKnockOver[]> lane = () => Enumerable.Range(0, 8).Select(i => Fill(Child<HurdleKnockOver>("Hurdle Hit", t))).ToArray();
		m.hurdlesLane2 = lane(); m.hurdlesLane4 = lane(); m.hurdlesLane6 = lane(); m.hurdlesLane8 = lane();
		m.coin1Prefab = Host.NewPrefab("Coin");
		Fill(m.coin1Prefab.AddComponent<CoinCollectAmazon>());
		m.coin1Prefab.AddComponent<BlindScaleProfile>().profileGO = m.coin1Prefab;
		// All events share a top speed of 14; the podium test raises maxSpeed to 20 in its wire
		// callback.
		m.maxSpeed = m.maxSpeedHurdles = m.maxSpeedLongJump = 14f;
		m.slowDownFactor = 5f;
		// Fill runs after the explicit wiring because it only sets fields that are still null, so
		// it cannot replace these objects.
		Fill(m);
		Fill(s.ui);
		// The test's extra wiring runs after Fill and before activation, so it can move filled
		// objects and the scene wakes with them in place.
		wire?.Invoke(s);
		s.root.SetActive(true);
		Host.Step();
		return s;
	}

	static void Hold(KeyCode key) { Host.Key(key, true); }
	static void Lift(KeyCode key) { Host.Key(key, false); }

	/// <summary>Clicks an event on the select-event screen and the play button, as the scene's buttons call them.</summary>
	static void ChooseAndPlay(Scene s, Action click)
	{
		click();
		// Choosing an event must bring gameState to 3 within 300 frames before play is clicked.
		Assert.True(Host.StepUntil(() => s.meet.gameState == 3, 300));
		s.ui.OnClickPlayButton();
		Host.Step();
	}

	/// <summary>Both feet down until the gun.</summary>
	static void StartRace(Scene s)
	{
		Hold(KeyCode.LeftArrow); Hold(KeyCode.RightArrow);
		// Both arrows stay held while the loop waits up to 600 frames for raceStatus 2.
		Assert.True(Host.StepUntil(() => s.meet.raceStatus == 2, 600));
	}

	/// <summary>
	/// Runs by lifting and putting down the feet in turn every `gap` frames; the host delivers the "Finish Line"
	/// trigger to each runner that reaches FinishZ, as the physics would.
	/// </summary>
	static void RunToFinish(Scene s, int gap = 12, int maxFrames = 3000)
	{
		// One finish collider is reused for every runner's trigger.
		var line = new GameObject("Finish Line").AddComponent<BoxCollider>();
		var done = new bool[8];
		KeyCode foot = KeyCode.LeftArrow;
		// Stops at maxFrames or when gameState leaves 4. With gap 12, frame 0 lifts the left foot,
		// frame 1 puts it down and switches to the right, and frame 12 lifts the right, so one
		// foot is up for a single frame in every 12.
		for (int f = 0; f < maxFrames && s.meet.gameState == 4; f++)
		{
			if (f % gap == 0) { Lift(foot); }
			if (f % gap == 1) { Hold(foot); foot = foot == KeyCode.LeftArrow ? KeyCode.RightArrow : KeyCode.LeftArrow; }
			// AI runners first and the player last, so index i is the runner number used in
			// posFinished. done makes each runner's trigger fire only once.
			GameObject[] runners = s.ai.Concat(new[] { s.player }).ToArray();
			for (int i = 0; i < 8; i++)
				if (!done[i] && runners[i].transform.position.z >= FinishZ) { done[i] = true; Host.Trigger(runners[i], "OnTriggerEnter", line); }
			Host.Step();
		}
	}

	/// <summary>
	/// Only log lines naming both an exception and SelraRaTrackMeet fail the test.
	/// </summary>
	static void NoErrors() { Assert.DoesNotContain(Host.Log, l => l.Contains("Exception") && l.Contains("SelraRaTrackMeet")); }

	// ---- jobs ----

	[Fact]
	public void Choosing_the_100m_and_running_it_ranks_all_eight_by_time_from_the_gun()
	{
		// Key input is set in the wire callback so it is in place when the scene wakes.
		Scene s = TrackMeet(x => x.meet.gameData.usingKeyInput = true);
		Assert.Equal(1, s.meet.gameState);

		ChooseAndPlay(s, s.ui.OnClick100MeterEvent);
		Assert.Equal(GameData.EVT_100M, s.meet.gameData.eventId);
		Assert.Equal(4, s.meet.gameState);
		StartRace(s);
		RunToFinish(s);

		Assert.Equal(5, s.meet.gameState);
		float[] times = s.meet.aiRaceTime;
		// Every time must lie between 3 and 20 s, and the list must not decrease, so it runs in
		// finishing order.
		Assert.All(times, time => Assert.InRange(time, 3f, 20f));
		Assert.True(times.Zip(times.Skip(1), (a, b) => a <= b).All(x => x));
		// Each runner number 0 to 7 must appear exactly once in the finish order.
		Assert.Equal(Enumerable.Range(0, 8), s.meet.posFinished.OrderBy(p => p));
		Host.Run(2.5f);
		// The time at the player's place. For 9.5 s the UI must read "09:50": (int)9.5 gives 09,
		// and 9.5 * 100 % 100 gives 50.
		float playerTime = times[Array.IndexOf(s.meet.posFinished, 7)];
		Assert.Equal(string.Format("{0:00}:{1:00}", (int)playerTime, (int)(playerTime * 100 % 100)), s.ui.raceTimeData[3].text);
		NoErrors();
	}

	[Theory]
	[InlineData(GameData.EVT_200M)]
	[InlineData(GameData.EVT_400M)]
	public void The_200m_and_400m_follow_the_bend_waypoints_to_the_finish(int eventId)
	{
		Scene s = TrackMeet(x => x.meet.gameData.usingKeyInput = true);
		ChooseAndPlay(s, eventId == GameData.EVT_200M ? s.ui.OnClick200MeterEvent : s.ui.OnClick400MeterEvent);
		Assert.Equal(eventId, s.meet.gameData.eventId);
		StartRace(s);
		RunToFinish(s);

		Assert.Equal(5, s.meet.gameState);
		WayPointsFollow player = eventId == GameData.EVT_200M ? s.meet.wP200m : s.meet.wP400m;
		WayPointsFollow[] ai = eventId == GameData.EVT_200M ? s.meet.wP200mLaneAI : s.meet.wP400mLaneAI;
		// The player's path must end with currentWp equal to its four markers, and every AI lane
		// must reach at least that.
		Assert.Equal(4, player.currentWp);
		Assert.All(ai, lane => Assert.True(lane.currentWp >= 4));
		Assert.All(s.meet.aiRaceTime, time => Assert.InRange(time, 3f, 20f));
		Assert.Equal(Enumerable.Range(0, 8), s.meet.posFinished.OrderBy(p => p));
		NoErrors();
	}

	[Fact]
	public void Lifting_a_foot_after_set_is_a_false_start_and_the_start_is_run_again()
	{
		Scene s = TrackMeet(x => x.meet.gameData.usingKeyInput = true);
		ChooseAndPlay(s, s.ui.OnClick100MeterEvent);
		Hold(KeyCode.LeftArrow); Hold(KeyCode.RightArrow);
		// Both feet down must bring raceStatus 1. Lifting one must then give raceStatus 10 within
		// three frames with readSetGoGO[3] shown. After 2.1 s the status is 0 and that object
		// hidden, and holding the foot again leads on to status 2.
		Assert.True(Host.StepUntil(() => s.meet.raceStatus == 1, 600));
		Lift(KeyCode.LeftArrow);
		Host.Step(3);
		Assert.Equal(10, s.meet.raceStatus);
		Assert.True(s.ui.readSetGoGO[3].activeSelf);
		Host.Run(2.1f);
		Assert.Equal(0, s.meet.raceStatus);
		Assert.False(s.ui.readSetGoGO[3].activeSelf);
		Hold(KeyCode.LeftArrow);
		Assert.True(Host.StepUntil(() => s.meet.raceStatus == 2, 600));
	}

	[Fact]
	public void A_mat_step_reaches_the_runner_through_the_detector()
	{
		Host.SetPlatform(RuntimePlatform.Android);
		Host.Mat.Connected = 1;
		PlayerPrefs.SetInt("useMat", 1);
		Scene s = TrackMeet();
		// Android, a connected mat and useMat saved as 1 must make the meet use mat input.
		Assert.True(s.meet.gameData.usingGARNORENMatInput);
		ChooseAndPlay(s, s.ui.OnClick100MeterEvent);
		Host.Run(0.6f);
		Host.Mat.Queue((int)BT_MAT_CODE.LEFT_PRESSED);
		Host.Mat.Queue((int)BT_MAT_CODE.RIGHT_PRESSED);
		Assert.True(Host.StepUntil(() => s.meet.raceStatus == 2, 600));
		// Just after the gun, with both pads still pressed, the player must not be in RUN_START.
		// One LEFT_RELEASED code puts it there within two frames, and BTGetInput must appear among
		// the mat calls.
		Assert.Equal(0, s.meet.playerRMC.runStatus == RunnerMoveControl.RUN_START ? 1 : 0);
		Host.Mat.Queue((int)BT_MAT_CODE.LEFT_RELEASED);
		Host.Step(2);
		Assert.Equal(RunnerMoveControl.RUN_START, s.meet.playerRMC.runStatus);
		Assert.Contains("BTGetInput", Host.Mat.Calls);
	}

	[Fact]
	public void A_long_jump_taken_off_past_the_board_is_a_foul_with_no_distance()
	{
		Scene s = TrackMeet(x =>
		{
			x.meet.gameData.usingKeyInput = true;
			// Turning the start 90° about y makes the run-up head along +x, with marker02 at x = 1
			// and the board at x = 10.
			x.meet.runnerStartPosLongJump.transform.rotation = Quaternion.Euler(0, 90, 0);
			x.meet.markerLongjumpBoard.transform.position = new Vector3(10, 0, 0);
			x.meet.marker02.transform.position = new Vector3(1, 0, 0);
		});
		ChooseAndPlay(s, s.ui.OnClickLongJumpEvent);
		Assert.Equal(GameData.EVT_LONG_JUMP, s.meet.gameData.eventId);
		Host.Run(0.6f);
		KeyCode foot = KeyCode.LeftArrow;
		bool slowMo = false, both = false;
		// Steps every 18 frames until x = 9.5, then presses both feet once and lifts them only at
		// x >= 10.05, so the take-off comes past the board.
		for (int f = 0; f < 1500 && s.meet.gameState == 4; f++)
		{
			float x = s.player.transform.position.x;
			// The Slow Mo trigger is sent once, when x first reaches 5.
			if (!slowMo && x >= 5) { slowMo = true; Host.Trigger(s.player, "OnTriggerEnter", new GameObject("Slow Mo").AddComponent<BoxCollider>()); }
			if (x < 9.5f)
			{
				if (f % 18 == 0) Lift(foot);
				if (f % 18 == 1) { Hold(foot); foot = foot == KeyCode.LeftArrow ? KeyCode.RightArrow : KeyCode.LeftArrow; }
			}
			else if (!both) { both = true; Hold(KeyCode.LeftArrow); Hold(KeyCode.RightArrow); }
			else if (x >= 10.05f) { Lift(KeyCode.LeftArrow); Lift(KeyCode.RightArrow); }
			// The landing trigger is sent once the player is not airborne and the game camera
			// hangs from camera marker 8.
			if (s.player.GetComponent<AirborneScript>().isAirborne == false && s.meet.camDirector.gameCam.transform.parent == s.meet.camDirector.camPosition[8].transform)
				Host.Trigger(s.player, "OnTriggerEnter", new GameObject("Landing Jump").AddComponent<BoxCollider>());
			Host.Step();
		}
		Assert.Equal(5, s.meet.gameState);
		// One attempt only, with distance 0, and the first long-jump status object shown.
		Assert.Equal(1, s.meet.numberOfJumps);
		Assert.Equal(0f, s.meet.longJumpDistance[0]);
		Assert.True(s.ui.longJumpStatusGO[0].activeSelf);
		NoErrors();
	}

	[Fact]
	public void A_hurdle_is_cleared_by_both_feet_down_then_up_in_the_zone_and_a_hit_one_falls_and_slows_the_runner()
	{
		Scene s = TrackMeet(x => x.meet.gameData.usingKeyInput = true);
		ChooseAndPlay(s, s.ui.OnClick110MeterHurdlesEvent);
		StartRace(s);
		// A run cut to 120 frames builds speed, later checked to be above 6, before the hurdle
		// triggers are sent by hand.
		RunToFinish(s, 12, 120);
		Animation legs = s.meet.athleteAnim.athleteAnim;
		// Entering the jump zone with both feet down and then lifting both must clear the zone
		// flag and play a Hurdle Take Off clip.
		Host.Trigger(s.player, "OnTriggerEnter", new GameObject("Hurdle Jump Zone").AddComponent<BoxCollider>());
		Host.Step(2);
		Lift(KeyCode.LeftArrow); Lift(KeyCode.RightArrow);
		Host.Step(4);
		Assert.False(s.meet.playerRMC.airborneState.isInHurdleJumpZone);
		Assert.Contains(legs.Played, clip => clip.StartsWith("Hurdle Take Off"));

		// in the air over the first hurdle, its bar is not hit
		Host.SetPlaying(legs, "Hurdle Take Off Left Leg", true);
		Host.Step();
		HurdleKnockOver first = s.meet.hurdlesLane4[0], second = s.meet.hurdlesLane4[1];
		Host.Trigger(s.player, "OnTriggerEnter", first.gameObject.AddComponent<BoxCollider>());
		Host.SetPlaying(legs, "Hurdle Take Off Left Leg", false);
		Host.Step();
		Assert.False(first.isHit);

		// running into the next one knocks it over and slows the runner
		float speed = s.meet.playerRMC.speed;
		// Speed is above 6 before the hit, so the drop to exactly 6 shows the slowdown; the hit
		// hurdle must also play Take 001.
		Assert.True(speed > 6f);
		Host.Trigger(s.player, "OnTriggerEnter", second.gameObject.AddComponent<BoxCollider>());
		Host.Step();
		Assert.True(second.isHit);
		Assert.Equal("Take 001", second.hurdleAnim.Current);
		Assert.Equal(6f, s.meet.playerRMC.speed);
		NoErrors();
	}

	/// <summary>One long-jump attempt: runs up, takes off with both feet a width before the board, and lands at landX (the host's physics).</summary>
	static void LongJumpAttempt(Scene s, float landX)
	{
		Host.Run(0.6f);
		KeyCode foot = KeyCode.LeftArrow;
		bool slowMo = false;
		// Same run-up as the foul test, but both feet go down between x = 8.6 and 9 and lift from
		// x = 9, before the board at 10. The loop ends as soon as the long-jump animation starts.
		for (int f = 0; f < 1500 && !s.meet.athleteAnim.isLongJump; f++)
		{
			float x = s.player.transform.position.x;
			if (!slowMo && x >= 5) { slowMo = true; Host.Trigger(s.player, "OnTriggerEnter", new GameObject("Slow Mo").AddComponent<BoxCollider>()); }
			if (x < 8.6f)
			{
				if (f % 18 == 0) Lift(foot);
				if (f % 18 == 1) { Hold(foot); foot = foot == KeyCode.LeftArrow ? KeyCode.RightArrow : KeyCode.LeftArrow; }
			}
			else if (x < 9f) { Hold(KeyCode.LeftArrow); Hold(KeyCode.RightArrow); }
			else { Lift(KeyCode.LeftArrow); Lift(KeyCode.RightArrow); }
			Host.Step();
		}
		Assert.True(s.meet.athleteAnim.isLongJump);
		// Rather than simulating the flight, the player is placed at landX and the landing trigger
		// is sent.
		s.player.transform.position = new Vector3(landX, 0, 0);
		Host.Trigger(s.player, "OnTriggerEnter", new GameObject("Landing Jump").AddComponent<BoxCollider>());
		Host.Step();
		Assert.Equal(5, s.meet.gameState);
		Host.Run(2.5f);
	}

	/// <summary>
	/// The long-jump layout of the foul test, plus any extra wiring.
	/// </summary>
	static Scene LongJumpScene(Action<Scene> wire = null)
	{
		return TrackMeet(x =>
		{
			x.meet.gameData.usingKeyInput = true;
			x.meet.runnerStartPosLongJump.transform.rotation = Quaternion.Euler(0, 90, 0);
			x.meet.markerLongjumpBoard.transform.position = new Vector3(10, 0, 0);
			x.meet.marker02.transform.position = new Vector3(1, 0, 0);
			wire?.Invoke(x);
		});
	}

	[Fact]
	public void The_long_jump_measures_three_attempts_from_the_board_and_ranks_the_best()
	{
		Scene s = LongJumpScene();
		ChooseAndPlay(s, s.ui.OnClickLongJumpEvent);
		// Landings at 15, 20 and 17 measured from the board at 10 give 5, 10 and 7 m. The best, 10
		// m, must be in slot 0 and in the player's slot 7 of aiJumpDist, the player must rank
		// first, and the UI must read "10.00m".
		float[] lands = { 15f, 20f, 17f };
		for (int jump = 0; jump < 3; jump++)
		{
			LongJumpAttempt(s, lands[jump]);
			Assert.Equal(jump + 1, s.meet.numberOfJumps);
			Assert.Equal(lands[jump] - 10f, s.meet.currentJumpDist, 3);
			// Next after each attempt starts the following one; after the third, gameState must be
			// 6.
			s.ui.OnClickNextButton();
			Host.Step();
		}

		Assert.Equal(10f, s.meet.longJumpDistanceBest[0], 3);
		Assert.Equal(10f, s.meet.aiJumpDist[7], 3);
		Assert.Equal(7, s.meet.posFinished[0]);
		Assert.True(s.meet.standingsLongJump.Zip(s.meet.standingsLongJump.Skip(1), (a, b) => a >= b).All(x => x));
		Assert.Equal("10.00m", s.ui.raceTimeData[3].text);
		Assert.Equal(6, s.meet.gameState);
		NoErrors();
	}

	[Fact]
	public void The_first_runner_to_a_coin_group_takes_it_and_the_players_coins_are_saved()
	{
		// Starting from 5 coins, the player's first pickup must store 6 in player0CoinCount and
		// show "6".
		PlayerProfiles.SetCoinCount(0, 5);
		Scene s = TrackMeet(x => x.meet.gameData.usingKeyInput = true);
		ChooseAndPlay(s, s.ui.OnClick100MeterEvent);
		StartRace(s);
		CoinCollectAmazon mine1 = s.meet.coins1[7].GetComponent<CoinCollectAmazon>(), theirs2 = s.meet.coins2[2].GetComponent<CoinCollectAmazon>(), mine2 = s.meet.coins2[7].GetComponent<CoinCollectAmazon>();
		Host.Trigger(s.player, "OnTriggerEnter", s.meet.coins1[7].AddComponent<BoxCollider>());
		Host.Step();
		Assert.Equal(6, PlayerPrefs.GetInt("player0CoinCount"));
		Assert.Equal("6", s.ui.coinData.text);
		Assert.True(mine1.isCollected);
		Assert.Equal(1, PlayerPrefs.GetInt("player0_ACHIEVEMENT_COINS_1000"));

		// AI 2 touches group 2 first, so the player's later touch on coin 7 of the same group must
		// not collect it, and the count stays at 6.
		Host.Trigger(s.ai[2], "OnTriggerEnter", s.meet.coins2[2].AddComponent<BoxCollider>());
		Host.Step();
		Host.Trigger(s.player, "OnTriggerEnter", s.meet.coins2[7].AddComponent<BoxCollider>());
		Host.Step();
		Assert.True(theirs2.isCollected);
		Assert.False(mine2.isCollected);
		Assert.Equal(6, PlayerPrefs.GetInt("player0CoinCount"));
		NoErrors();
	}

	[Fact]
	public void A_win_puts_the_top_three_on_the_podium_counts_a_gold_and_the_end_menu_leads_on()
	{
		Scene s = TrackMeet(x =>
		{
			x.meet.gameData.usingKeyInput = true;
			x.meet.maxSpeed = 20f;
			// With maxSpeed 20 the test expects the player, runner 7, to finish first; the three
			// podium spots are moved to x = 100, 101 and 102.
			for (int i = 0; i < 3; i++) x.meet.medalPodiumPos[i].transform.position = new Vector3(100 + i, 0, 0);
		});
		ChooseAndPlay(s, s.ui.OnClick100MeterEvent);
		StartRace(s);
		RunToFinish(s);
		Assert.Equal(7, s.meet.posFinished[0]);
		Host.Run(2.5f);
		s.ui.OnClickNextButton();
		Host.Step();

		Assert.Equal(6, s.meet.gameState);
		Assert.Equal(new Vector3(100, 0, 0), s.player.transform.position);
		// Second and third place go to the runners at places 1 and 2, looked up in s.ai by their
		// runner number.
		for (int medal = 1; medal < 3; medal++)
			Assert.Equal(new Vector3(100 + medal, 0, 0), s.ai[s.meet.posFinished[medal]].transform.position);
		Assert.Equal(1, PlayerPrefs.GetInt("player0_ACHIEVEMENT_GOLD_MEDALS_1"));
		Assert.Equal(1, PlayerPrefs.GetInt("player0_ACHIEVEMENT_GOLD_MEDALS_5"));

		// Retry must return gameState to 3, select event must return it to 1, and select profile
		// must request Locker Room within 600 frames.
		s.ui.OnClickRetryButton();
		Assert.Equal(3, s.meet.gameState);
		s.ui.OnClickSelectEventButton();
		Assert.Equal(1, s.meet.gameState);
		s.ui.OnClickSelectProfileButton();
		Assert.True(Host.StepUntil(() => Host.RequestedScene != null, 600));
		Assert.Equal("Locker Room", Host.RequestedScene);
		NoErrors();
	}

	[Fact]
	public void The_end_menu_select_world_goes_to_select_world()
	{
		Scene s = TrackMeet(x => x.meet.gameData.usingKeyInput = true);
		s.ui.OnClickSelectWorldButton();
		Assert.True(Host.StepUntil(() => Host.RequestedScene != null, 600));
		Assert.Equal("Select World", Host.RequestedScene);
	}

	static T Get<T>(object o, string field) { return (T)o.GetType().GetField(field, Fields).GetValue(o); }

	/// <summary>Clicks a Button2D where it is drawn (its rect is measured from the top of the screen).</summary>
	static void Press(Button2D button)
	{
		// Button2D's y counts from the top of the screen and the mouse's from the bottom: a button
		// at y 50 on a 600 px screen is clicked at 550. The press and the release each get a
		// frame.
		var at = new Vector3(button.buttonX, Screen.height - button.buttonY, 0);
		Host.Mouse(at, true);
		Host.Step();
		Host.Mouse(at, false);
		Host.Step();
	}

	[Theory]
	[InlineData("keys")]
	[InlineData("mat")]
	[InlineData("touch")]
	public void The_relay_race_is_run_and_its_replay_feeds_back_the_recorded_presses(string input)
	{
		var root = Inactive("World 1 RELAY");
		Transform t = root.transform;
		SelraRaRelayRace r = Child<SelraRaRelayRace>("Relay", t);
		r.usingKeyInput = input == "keys";
		if (input == "mat") { Host.SetPlatform(RuntimePlatform.Android); PlayerPrefs.SetInt("useMat", 1); }
		// Touches gather over a frame and are sent whole each time Foot adds one; the race loop
		// clears them at the start of every frame.
		var touches = new System.Collections.Generic.List<Touch>();
		void Foot(KeyCode key, bool down)
		{
			bool left = key == KeyCode.LeftArrow;
			Button2D pad = left ? r.matLeft : r.matRight;
			// One press or release goes out through the chosen input: a key, the matching mat
			// code, or a touch at the pad's position.
			if (input == "keys") Host.Key(key, down);
			else if (input == "mat") Host.Mat.Queue((int)(left ? (down ? BT_MAT_CODE.LEFT_PRESSED : BT_MAT_CODE.LEFT_RELEASED) : (down ? BT_MAT_CODE.RIGHT_PRESSED : BT_MAT_CODE.RIGHT_RELEASED)));
			else
			{
				touches.Add(new Touch { position = new Vector2(pad.buttonX, Screen.height - pad.buttonY), phase = down ? TouchPhase.Began : TouchPhase.Ended });
				Host.Touches(touches.ToArray());
			}
		}
		// Every public Button2D field of the relay, play and replay included, gets its own filled
		// button.
		foreach (FieldInfo f in typeof(SelraRaRelayRace).GetFields().Where(f => f.FieldType == typeof(Button2D)))
			f.SetValue(r, Fill(Child<Button2D>(f.Name, t)));
		r.cineCamera = Fill(Child<StadiumCam>("Stadium Cam", t));
		r.commentator = Fill(Child<CommentatorManager>("Commentator", t));
		r.camDirector = Child<CamDirector>("Cam Director", t);
		r.camDirector.camPosition = Enumerable.Range(0, 10).Select(i => Marker("Cam " + i, t, Vector3.zero)).ToArray();
		Fill(r.camDirector);
		r.athleteReplayData = Child<ReplayData>("Replay", t);
		r.athleteReplayData.buttonPress = new int[500];
		r.athleteReplayData.replayTime = new float[500];
		GameObject player = r.athleteAnimGO = new GameObject("Player");
		player.transform.SetParent(t, false);
		r.runnerRB = player.AddComponent<Rigidbody>();
		r.runnerOutfit = Dress(player);
		r.playerRMC = player.AddComponent<RunnerMoveControl>();
		r.playerRMC.airborneState = player.AddComponent<AirborneScript>();
		r.playerRMC.maxSpeed = 14f;
		r.athleteAnim = player.AddComponent<AthleteAnimation>();
		r.athleteAnim.athleteAnim = player.AddComponent<Animation>();
		r.athleteAnim.labelFont = new GUIStyle();
		r.aiAnimGO = new GameObject[7];
		r.aiRMC = new RunnerAiMoveControl[7];
		r.aiAnim = new AthleteAnimation[7];
		for (int i = 0; i < 7; i++)
		{
			GameObject a = r.aiAnimGO[i] = new GameObject("AI " + i);
			a.transform.SetParent(t, false);
			r.aiRMC[i] = a.AddComponent<RunnerAiMoveControl>();
			r.aiRMC[i].airborneState = a.AddComponent<AirborneScript>();
			r.aiAnim[i] = a.AddComponent<AthleteAnimation>();
			r.aiAnim[i].athleteAnim = a.AddComponent<Animation>();
			r.aiAnim[i].labelFont = new GUIStyle();
		}
		r.runnerStartPos400m = Marker("Start", t, Vector3.zero);
		r.aiStartPos400m = Enumerable.Range(0, 7).Select(i => Marker("AI Start" + i, t, new Vector3((i + 1) * 2, 0, 0))).ToArray();
		r.wP400m = Path("WP 400m", t, 0);
		r.wP400mLaneAI = Enumerable.Range(0, 7).Select(i => Path("WP 400m AI", t, (i + 1) * 2)).ToArray();
		Fill(r);
		root.SetActive(true);
		Host.Step();

		Press(r.playBtn);
		// gameState is private and read by reflection, as replayCount is later.
		Assert.Equal(4, Get<int>(r, "gameState"));
		Foot(KeyCode.LeftArrow, true); Foot(KeyCode.RightArrow, true);
		Assert.True(Host.StepUntil(() => r.raceStatus == 2, 600));
		var line = new GameObject("Finish Line").AddComponent<BoxCollider>();
		var runners = r.aiAnimGO.Concat(new[] { player }).ToArray();
		var done = new bool[8];
		KeyCode foot = KeyCode.LeftArrow;
		for (int f = 0; f < 3000 && Get<int>(r, "gameState") == 4; f++)
		{
			touches.Clear();
			if (f % 12 == 0) Foot(foot, false);
			if (f % 12 == 1) { Foot(foot, true); foot = foot == KeyCode.LeftArrow ? KeyCode.RightArrow : KeyCode.LeftArrow; }
			for (int i = 0; i < 8; i++)
				if (!done[i] && runners[i].transform.position.z >= FinishZ) { done[i] = true; Host.Trigger(runners[i], "OnTriggerEnter", line); }
			Host.Step();
		}
		Assert.Equal(5, Get<int>(r, "gameState"));
		Assert.Equal(Enumerable.Range(0, 8), r.posFinished.OrderBy(p => p));
		int presses = r.athleteReplayData.count;
		Assert.True(presses > 20);

		// Replay must set gameState 8 and put the player back at z = 0. While Get Set plays, 30
		// frames pass with no press replayed. After that every recorded press is fed back within
		// 3000 frames, and the player ends beyond z = 40.
		Press(r.replayBtn);
		Assert.Equal(8, Get<int>(r, "gameState"));
		Assert.Equal(0f, player.transform.position.z);
		Host.SetPlaying(r.athleteAnim.athleteAnim, "Get Set", true);
		Host.Step(30);
		Assert.Equal(0, Get<int>(r, "replayCount"));
		Host.SetPlaying(r.athleteAnim.athleteAnim, "Get Set", false);
		Assert.True(Host.StepUntil(() => Get<int>(r, "replayCount") == presses, 3000));
		Host.Run(1f);
		Assert.True(player.transform.position.z > 40f);
		Assert.DoesNotContain(Host.Log, l => l.Contains("Exception"));
	}

	[Fact]
	public void The_tutorial_runs_its_stages_in_order_saves_each_and_leaving_unlocks_runner_in_training()
	{
		GARNORENTrackMeetTutorialHelper help = null;
		Scene s = TrackMeet(x =>
		{
			x.meet.gameData.usingKeyInput = true;
			help = Child<GARNORENTrackMeetTutorialHelper>("Tutorial", x.root.transform);
			typeof(GARNORENTrackMeetTutorialHelper).GetField("speechBubble", Fields).SetValue(help, Fill(Part("Speech Bubble", x.root.transform).AddComponent<SpeechBubbleBehaviour>()));
			help.trackMeet = x.meet;
			help.uiTrackMeet = x.ui;
			x.ui.tutorialHelper = Fill(help);
			foreach (FieldInfo f in typeof(GARNORENTrackMeetTutorialHelper).GetFields().Where(f => f.FieldType == typeof(Button)))
				((Button)f.GetValue(help)).gameObject.SetActive(false);
		});
		Button[] buttons = { help.buttonContinue, help.buttonPlay, help.buttonNext, help.buttonEvents, help.buttonSelectWorld, help.button100Meter, help.button200Meter, help.buttonHurdles };
		var stages = new System.Collections.Generic.List<int> { PlayerPrefs.GetInt("tutorialStage") };
		var line = new GameObject("Finish Line").AddComponent<BoxCollider>();
		var done = new bool[8];
		KeyCode foot = KeyCode.LeftArrow;
		// Plays the tutorial for up to 40000 frames, until a scene is requested. Every 20 frames
		// the first visible button in the list is clicked. Feet are up outside a race or while
		// input is off, held until the gun, and alternated while racing.
		for (int f = 0; f < 40000 && Host.RequestedScene == null; f++)
		{
			Button shown = buttons.FirstOrDefault(b => b.gameObject.activeSelf);
			if (shown != null && f % 20 == 0) shown.onClick.Invoke();
			// Resetting done lets the finish triggers fire again in the next race.
			if (s.meet.gameState != 4 || help.disableInput) { Lift(KeyCode.LeftArrow); Lift(KeyCode.RightArrow); done = new bool[8]; }
			else if (s.meet.raceStatus < 2) { Hold(KeyCode.LeftArrow); Hold(KeyCode.RightArrow); }
			else
			{
				if (f % 12 == 0) Lift(foot);
				if (f % 12 == 1) { Hold(foot); foot = foot == KeyCode.LeftArrow ? KeyCode.RightArrow : KeyCode.LeftArrow; }
				GameObject[] runners = s.ai.Concat(new[] { s.player }).ToArray();
				for (int i = 0; i < 8; i++)
					if (!done[i] && runners[i].transform.position.z >= FinishZ) { done[i] = true; Host.Trigger(runners[i], "OnTriggerEnter", line); }
			}
			Host.Step();
			// A tutorialStage value is appended only when it changes, so the list must come out as
			// 0 to 16 with none skipped or repeated.
			if (PlayerPrefs.GetInt("tutorialStage") != stages[stages.Count - 1]) stages.Add(PlayerPrefs.GetInt("tutorialStage"));
		}

		Assert.Equal(Enumerable.Range(0, 17), stages);
		Assert.Equal("Select World", Host.RequestedScene);
		Assert.Equal(1, PlayerPrefs.GetInt("player0_ACHIEVEMENT_RUNNER_IN_TRAINING"));
		NoErrors();
	}

	[Fact]
	public void A_lost_mat_pauses_the_race_with_the_bluetooth_popup_and_closing_it_checks_again_every_5s()
	{
		Host.SetPlatform(RuntimePlatform.Android);
		Host.Mat.Connected = 1;
		PlayerPrefs.SetInt("useMat", 1);
		Scene s = TrackMeet();
		ChooseAndPlay(s, s.ui.OnClick100MeterEvent);
		Host.Run(0.6f);
		Host.Mat.Queue((int)BT_MAT_CODE.LEFT_PRESSED);
		Host.Mat.Queue((int)BT_MAT_CODE.RIGHT_PRESSED);
		Assert.True(Host.StepUntil(() => s.meet.raceStatus == 2, 600));
		Host.Run(5f);
		// Five connected seconds of racing must leave the time scale at 1.
		Assert.Equal(1f, Time.timeScale);

		AchievementManager popup = s.meet.achievementManager;
		Text title = Get<Text>(popup, "_centerTitleText");
		Button close = Get<Button>(popup, "_centerConfirmButton");
		Host.Mat.Connected = 0;
		// After 5.1 s with the mat gone, the game must pause at time scale 0, with message 4 as
		// the title and no cancel button.
		Host.Run(5.1f);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(s.meet.language.blueToothConnectivityMessages[4], title.text);
		Assert.False(Get<Button>(popup, "_centerCancelButton").gameObject.activeSelf);

		close.onClick.Invoke();
		Assert.Equal(1f, Time.timeScale);
		// Clearing the title shows that the next check writes it again, and that check must fall
		// between 4.9 and 5.1 s after closing.
		title.text = "";
		Host.Run(4.9f);
		Assert.Equal(1f, Time.timeScale);
		Host.Run(0.2f);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(s.meet.language.blueToothConnectivityMessages[4], title.text);

		// With the mat back, closing the popup keeps the race running through the next check.
		Host.Mat.Connected = 1;
		close.onClick.Invoke();
		Host.Run(5.1f);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void A_runner_in_top_gear_asked_for_gear_0_drops_one_gear()
	{
		var rmc = new GameObject("Runner").AddComponent<RunnerMoveControl>();
		rmc.currentGear = 5;
		// A runner in gear 5 asked for gear 0 must target gear 4.
		rmc.ChangeGear(0);
		Assert.Equal(4, rmc.changeGearTo);
	}
}
