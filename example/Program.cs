// The start: does the engine's part for the game's first scene (the splash) on the engine stand-in,
// runs frames at 60 a second until the game asks for the next scene, and prints that scene's name.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
	static int Main()
	{
		Host.Reset("Splash", Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"));

		// The splash scene, wired as the scene wires it.
		var sceneRoot = new GameObject("Splash");
		sceneRoot.SetActive(false);
		LanguageText language = sceneRoot.AddComponent<LanguageText>();
		var loading = new GameObject("Loading").AddComponent<LoadingScript>();
		loading.transform.SetParent(sceneRoot.transform);
		loading.language = language;
		loading.loadingScreenGO = new GameObject("Loading Screen");
		loading.loadingScreenGO.transform.SetParent(loading.transform);
		loading.loadingText = UIText("Loading Text", loading.loadingScreenGO);
		loading.hintTitleText = UIText("Hint Title", loading.loadingScreenGO);
		loading.hintDescriptionText = UIText("Hint Description", loading.loadingScreenGO);
		SplashScript splash = sceneRoot.AddComponent<SplashScript>();
		splash.language = language;
		splash.loadPrefab = loading;
		sceneRoot.SetActive(true);

		if (!Host.StepUntil(() => Host.RequestedScene != null, 60 * 60))
		{
			Console.WriteLine("The splash asked for no scene.");
			return 1;
		}
		PlayerPrefs.Save();
		Console.WriteLine("Next scene: " + Host.RequestedScene + " (after " + Time.time.ToString("0.00") + " s)");
		return 0;
	}

	static Text UIText(string name, GameObject parent)
	{
		var go = new GameObject(name);
		go.transform.SetParent(parent.transform);
		return go.AddComponent<Text>();
	}
}
