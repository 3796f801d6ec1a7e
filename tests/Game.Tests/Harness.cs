using System.IO;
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
}
