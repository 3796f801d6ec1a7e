using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Tests that build a scene from its inspector fields, filled with blank objects under an inactive root.
/// A world says how deep to fill, how long an array of objects is, which types are per field, and what a blank
/// scene object and blank plain data are.
/// </summary>
public abstract class SceneTest : GameTest
{
	readonly Dictionary<Type, Component> shared = new Dictionary<Type, Component>();
	// Types a scene holds several of (one per field), so they are not shared by type.
	readonly HashSet<Type> perField;
	readonly int maxDepth, objectArrayLength;
	readonly bool fillEmptyArrays;
	protected GameObject root;

	// A profile as the Locker Room leaves it: eye and hair colours count from 1.
	protected SceneTest(int maxDepth, int objectArrayLength, bool fillEmptyArrays, params Type[] perField)
	{
		this.maxDepth = maxDepth;
		this.objectArrayLength = objectArrayLength;
		this.fillEmptyArrays = fillEmptyArrays;
		this.perField = new HashSet<Type>(perField);
		PlayerProfiles.SetEyesId(PlayerProfiles.GetCurrentPlayer(), 1);
		PlayerProfiles.SetHairColId(PlayerProfiles.GetCurrentPlayer(), 1);
	}

	protected T Scene<T>(string scene) where T : Component
	{
		shared.Clear();
		root = Inactive(scene);
		return Add<T>(scene);
	}

	protected T Add<T>(string name) where T : Component { return (T)Add(typeof(T), name); }

	protected Component Add(Type type, string name)
	{
		var go = new GameObject(name);
		go.transform.SetParent(root.transform, false);
		Component c = go.AddComponent(type);
		if (type.Assembly == typeof(SelraRaGameScript).Assembly && !perField.Contains(type)) shared[type] = c;
		return c;
	}

	/// <summary>Fills the unset inspector fields (public or [SerializeField]) of c and of what it creates, depth first.</summary>
	protected void Fill(object c, int depth = 0)
	{
		if (depth > maxDepth) return;
		for (Type t = c.GetType(); t != null && t.Assembly == typeof(SelraRaGameScript).Assembly; t = t.BaseType)
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				if (f.IsLiteral || f.IsInitOnly || (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null)) continue;
				object v = f.GetValue(c);
				if (f.FieldType.IsArray && (v == null || (fillEmptyArrays && ((Array)v).Length == 0)))
				{
					Type e = f.FieldType.GetElementType();
					bool isObject = typeof(UnityEngine.Object).IsAssignableFrom(e);
					var arr = Array.CreateInstance(e, isObject ? objectArrayLength : 200);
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

	/// <summary>A blank value for a field of the given type; null leaves the field unset.</summary>
	protected virtual object New(Type type, string name, int depth)
	{
		if (type == typeof(GameObject)) return Prop(name);
		if (typeof(Component).IsAssignableFrom(type) && !type.IsAbstract)
		{
			if (shared.TryGetValue(type, out Component s)) return s;
			Component c = Add(type, name);
			Fill(c, depth + 1);
			return c;
		}
		if (type == typeof(GUIStyle)) return new GUIStyle();
		if (type == typeof(Material)) return new Material((Shader)null);
		if (typeof(UnityEngine.Object).IsAssignableFrom(type) && !type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null)
			return Activator.CreateInstance(type);
		if (type.IsValueType) return Activator.CreateInstance(type);
		return Data(type, depth);
	}

	/// <summary>A blank scene object under the root; a world adds the parts its scripts look up on one.</summary>
	protected virtual GameObject Prop(string name)
	{
		var go = new GameObject(name);
		go.transform.SetParent(root.transform, false);
		return go;
	}

	/// <summary>Plain data (neither a Unity object nor a value) for a field, or null to leave it unset.</summary>
	protected abstract object Data(Type type, int depth);

	/// <summary>Mat presses, one a frame.</summary>
	protected static void Mat(params BT_MAT_CODE[] codes)
	{
		foreach (BT_MAT_CODE code in codes)
		{
			Host.Mat.Queue((int)code);
			Host.Step();
		}
	}

	/// <summary>The mat drops out mid-race: the next 5 s check pauses the race and shows the reconnect popup.</summary>
	protected static void AssertALostMatPausesTheRace(GameData data, AchievementManager popup, LanguageText language)
	{
		Button close = Get<Button>(popup, "_centerConfirmButton"); // its label and rect, as the scene holds them
		close.gameObject.AddComponent<UguiActions>().textStrings = new[] { close.gameObject.AddComponent<Text>() };
		close.gameObject.AddComponent<RectTransform>();
		Host.Mat.Connected = 0;
		Host.Run(5.1f);
		Assert.True(data.isPaused);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(language.blueToothConnectivityMessages[4], Get<Text>(popup, "_centerTitleText").text);
	}

	protected static void SetField(object target, string field, object value)
	{
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
	}

	protected static T Get<T>(object target, string field)
	{
		return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
	}
}
