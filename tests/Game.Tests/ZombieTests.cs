using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>World 3, Zombie Island: the intro, the course lists, a level run, the finale, dressing a zombie.</summary>
public class ZombieTests : GameTest
{
	// ---- scene building: the scene's inspector fields, filled with blank objects under an inactive root ----

	readonly Dictionary<Type, Component> shared = new Dictionary<Type, Component>();
	// Types a scene holds several of (one per field), so they are not shared by type.
	static readonly HashSet<Type> perField = new HashSet<Type> { typeof(WayPointsFollow), typeof(RunnerGetDressed),
		typeof(Button2D), typeof(GiantMoveControl), typeof(RaceVehicleData), typeof(Rank), typeof(BlindScaleProfile) };
	GameObject root;

	// A profile as the Locker Room leaves it: eye and hair colours count from 1.
	public ZombieTests()
	{
		PlayerProfiles.SetEyesId(PlayerProfiles.GetCurrentPlayer(), 1);
		PlayerProfiles.SetHairColId(PlayerProfiles.GetCurrentPlayer(), 1);
	}

	T Scene<T>(string scene) where T : Component
	{
		root = Inactive(scene);
		return Add<T>(scene);
	}

	T Add<T>(string name) where T : Component { return (T)Add(typeof(T), name); }

	Component Add(Type type, string name)
	{
		var go = new GameObject(name);
		go.transform.SetParent(root.transform, false);
		Component c = go.AddComponent(type);
		if (type.Assembly == typeof(SelraRaZombieIsland).Assembly && !perField.Contains(type)) shared[type] = c;
		return c;
	}

	/// <summary>Fills the unset inspector fields (public or [SerializeField]) of c and of what it creates, depth first.</summary>
	void Fill(object c, int depth = 0)
	{
		if (depth > 3) return;
		for (Type t = c.GetType(); t != null && t.Assembly == typeof(SelraRaZombieIsland).Assembly; t = t.BaseType)
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				if (f.IsLiteral || f.IsInitOnly || (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null)) continue;
				object v = f.GetValue(c);
				if (f.FieldType.IsArray && (v == null || ((Array)v).Length == 0))
				{
					Type e = f.FieldType.GetElementType();
					bool isObject = typeof(UnityEngine.Object).IsAssignableFrom(e);
					var arr = Array.CreateInstance(e, isObject ? 24 : 200);
					for (int i = 0; i < arr.Length; i++) arr.SetValue(e == typeof(string) ? "" : New(e, f.Name + " " + i, depth), i);
					f.SetValue(c, arr);
				}
				else if (v == null || (v is UnityEngine.Object o && !o))
				{
					object n = New(f.FieldType, f.Name, depth);
					if (n != null) f.SetValue(c, n);
				}
			}
	}

	object New(Type type, string name, int depth)
	{
		if (type == typeof(GameObject))
		{
			// Body parts and props carry a renderer in the scene.
			var go = new GameObject(name);
			go.transform.SetParent(root.transform, false);
			go.AddComponent<MeshRenderer>().materials = Enumerable.Range(0, 4).Select(i => new Material((Shader)null)).ToArray();
			return go;
		}
		if (type == typeof(Transform)) return ((GameObject)New(typeof(GameObject), name, depth)).transform;
		if (typeof(Component).IsAssignableFrom(type) && !type.IsAbstract)
		{
			if (shared.TryGetValue(type, out Component s)) return s;
			Component c = Add(type, name);
			Fill(c, depth + 1);
			return c;
		}
		if (type == typeof(GUIStyle)) return new GUIStyle();
		if (type == typeof(Material)) return new Material((Shader)null);
		if (type.Assembly == typeof(SelraRaZombieIsland).Assembly && type.IsClass && type.GetConstructor(Type.EmptyTypes) != null)
			return Activator.CreateInstance(type);
		if (typeof(UnityEngine.Object).IsAssignableFrom(type) && !type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null)
			return Activator.CreateInstance(type);
		return type.IsValueType ? Activator.CreateInstance(type) : null;
	}

	static T Get<T>(object target, string field)
	{
		return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
	}

	void AssertNoErrors()
	{
		Assert.Empty(Host.Log.Where(l => l.Contains("Exception")));
	}

	// ---- the intro ("World 3 Intro Zombie Island") ----

	[Fact]
	public void IntroRunsItsShotsWaitsForTheSpeechThenSavesCourseOneAndGoesToTheIsland()
	{
		PlayerProfiles.SetPlayerCurrentRaceCourse(PlayerProfiles.GetCurrentPlayer(), 7);
		IntroZombieCutScene intro = Scene<IntroZombieCutScene>("World 3 Intro Zombie Island");
		Fill(intro);
		intro.loadPrefab = Loading(intro.language, root.transform);
		root.SetActive(true);

		Host.Run(3.3f);
		Assert.Equal("Zombie_Intro_Shot_02", intro.zombieSceneCamAnim.Current);
		Host.Run(16.4f);
		Assert.Equal(5, intro.cutSceneState);
		Host.Run(10f); // the clock waits while the speech is up
		Assert.Equal(5, intro.cutSceneState);
		Assert.Equal(intro.language.levelStoryIntroZombie[0][0], intro.speechBubble.speechBubbleText.text);
		while (!intro.speechBubble.allMessagesDisplayed) intro.speechBubble.continueButton.onClick.Invoke();
		Host.Step(2);
		Assert.Equal("Zombie_Intro_Shot_06", intro.zombieSceneCamAnim.Current);
		Host.Run(2.5f);
		Assert.Equal("Zombie_Intro_Shot_07", intro.zombieSceneCamAnim.Current);
		Assert.Null(Host.RequestedScene);
		Host.Run(4.1f);
		Assert.Equal("World 3 Zombie Island", Host.RequestedScene);
		Assert.Equal(1, PlayerProfiles.GetPlayerCurrentRaceCourse(PlayerProfiles.GetCurrentPlayer()));
		AssertNoErrors();
	}

	// ---- the finale ("Zombie_Finale_v2") ----

	FinaleZombieCutScene Finale()
	{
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
		foreach (string set in new[] { "shirtMat", "pantsMat", "shoesMat", "headMat", "bodyMat" })
		{
			Material[] mats = Get<Material[]>(zombie, set);
			for (int i = 0; i < mats.Length; i++) mats[i].name = set + i;
		}
		root.SetActive(true);
		Func<string> shirt = () => zombie.bodyGO.GetComponent<Renderer>().materials[0].name;
		Func<string> pants = () => zombie.bodyGO.GetComponent<Renderer>().materials[1].name;
		Func<string> shoes = () => zombie.shoesGO.GetComponent<Renderer>().materials[0].name;

		zombie.DressUpAsType(1, false); // the uniform
		Assert.Equal(new[] { "shirtMat0", "pantsMat0", "shoesMat0" }, new[] { shirt(), pants(), shoes() });
		Assert.DoesNotContain(zombie.hatRenderers, h => h.enabled);

		zombie.DressUpAsType(0, false);
		Assert.InRange(int.Parse(shirt().Substring(8)), 5, 8);
		Assert.InRange(int.Parse(pants().Substring(8)), 5, 6);
		Assert.Equal("shoesMat4", shoes());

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
		PlayerProfiles.SetBestZombieCourseTimeName(9, 83.47f, "Ana");
		Host.RegisterResource("Prefabs/Audio Source MUSIC", Host.NewPrefab("Audio Source MUSIC"));
		UISelectMode mode = Scene<UISelectMode>("Zombie Event Select");
		mode.isZombieWorld = true;
		mode.containsLevelListings = true;
		mode.levelRank = new Rank[21];
		for (int i = 0; i < 21; i++)
		{
			mode.levelRank[i] = Add<Rank>("Rank " + (i + 1));
			mode.levelRank[i].rankGO = Enumerable.Range(0, 4).Select(r => new GameObject("Rank " + r)).ToArray();
		}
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
		var item = new GameObject("Item 18");
		item.transform.SetParent(root.transform, false);
		item.transform.position = new Vector3(0f, 0f, 10f);
		item.AddComponent<BoxCollider>();
		root.SetActive(true);
		Host.Step();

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
}
