using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the engine stand-in afresh, with clean PlayerPrefs.</summary>
public abstract class GameTest
{
	protected GameTest()
	{
		Host.Echo = false;
		Host.Reset("Test", Path.Combine(Path.GetTempPath(), "game-tests-playerprefs.txt"));
		PlayerPrefs.DeleteAll();
	}

	/// <summary>An inactive object to wire before it wakes, as a scene's objects are loaded.</summary>
	protected static GameObject Inactive(string name, Transform parent = null)
	{
		var go = new GameObject(name);
		go.SetActive(false);
		if (parent != null) go.transform.SetParent(parent, false);
		return go;
	}

	protected static T Child<T>(string name, Transform parent) where T : Component
	{
		var go = new GameObject(name);
		go.transform.SetParent(parent, false);
		return go.AddComponent<T>();
	}

	/// <summary>A LoadingScript with its screen and texts, as the scenes hold it.</summary>
	protected static LoadingScript Loading(LanguageText language, Transform parent)
	{
		var loading = Child<LoadingScript>("Loading", parent);
		loading.language = language;
		loading.loadingScreenGO = new GameObject("Loading Screen");
		loading.loadingScreenGO.transform.SetParent(loading.transform, false);
		loading.loadingText = Child<Text>("Loading Text", loading.loadingScreenGO.transform);
		loading.hintTitleText = Child<Text>("Hint Title", loading.loadingScreenGO.transform);
		loading.hintDescriptionText = Child<Text>("Hint Description", loading.loadingScreenGO.transform);
		return loading;
	}

	/// <summary>A runner with every body part it dresses (each made by part) and outfit data for every part.</summary>
	protected static RunnerGetDressed DressableRunner(GameObject go, Func<string, GameObject> part)
	{
		RunnerGetDressed runner = go.AddComponent<RunnerGetDressed>();
		runner._runnerCustomization = Child<CustomizationMaterials>("Customization", go.transform);
		foreach (FieldInfo f in typeof(CustomizationMaterials).GetFields())
			f.SetValue(runner._runnerCustomization, Enumerable.Range(0, 40).Select(i => new PurchaseData { itemMaterial = new Material((Shader)null),
				categoryType = i <= 33 ? DressUpScript.SELECTED_CATEGORY.TOPS : DressUpScript.SELECTED_CATEGORY.LYCRA }).ToArray());
		foreach (FieldInfo f in typeof(RunnerGetDressed).GetFields())
		{
			if (f.FieldType == typeof(GameObject)) f.SetValue(runner, part(f.Name));
			if (f.FieldType == typeof(GameObject[])) f.SetValue(runner, Enumerable.Range(0, 30).Select(i => part(f.Name + i)).ToArray());
		}
		return runner;
	}
}
