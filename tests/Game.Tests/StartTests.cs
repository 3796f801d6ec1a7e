/*
 * Checks the splash and loading scripts: first-launch preferences and volumes, the delayed request
 * for the next scene, and the world-specific loading hint. Each scene is built inactive and
 * switched on only after its components are linked.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
	SplashScript Splash()
	{
		// Components are added and linked while the object is inactive, and Unity runs their Awake
		// only on activation, so the splash starts with its language and loading prefab already
		// set.
		GameObject scene = Inactive("Splash");
		LanguageText language = scene.AddComponent<LanguageText>();
		SplashScript splash = scene.AddComponent<SplashScript>();
		splash.language = language;
		splash.loadPrefab = Loading(language, scene.transform);
		scene.SetActive(true);
		return splash;
	}

	[Fact]
	public void SplashSetsFirstLaunchDefaultsAndAsksForTheMatSceneAfterTwoAndAHalfSeconds()
	{
		PlayerPrefs.SetInt("firstTime", 1);
		Splash();
		Host.Step();
		Assert.Equal(0, PlayerPrefs.GetInt("firstTime", -1));
		Assert.Equal(1, PlayerPrefs.GetInt("firstTimeVolumeAdjustment"));
		Assert.Equal(0.5f, PlayerProfiles.GetMusicVolume());
		Assert.Equal(0.5f, PlayerProfiles.GetSfxVolume());

		// 2.4 s falls short of the 2.5 s wait, and the added 0.15 s brings the total to 2.55 s,
		// just past it.
		Host.Run(2.4f);
		Assert.Null(Host.RequestedScene);
		Host.Run(0.15f);
		Assert.Equal("BluetoothConnectivity", Host.RequestedScene);
	}

	[Fact]
	public void SecondLaunchKeepsAChangedVolume()
	{
		PlayerPrefs.SetInt("firstTimeVolumeAdjustment", 1);
		PlayerProfiles.SetMusicVolume(0.8f);
		Splash();
		Host.Step();
		Assert.Equal(0.8f, PlayerProfiles.GetMusicVolume());
	}

	[Fact]
	public void LoadingShowsAHintOfTheWorldAndAsksForTheScene()
	{
		GameObject scene = Inactive("Scene");
		LanguageText language = scene.AddComponent<LanguageText>();
		LoadingScript loading = Loading(language, scene.transform);
		scene.SetActive(true);
		language.SetUpLanguage();
		loading.SetUpLoading();
		Assert.False(loading.loadingScreenGO.activeSelf);

		loading.DisplayLoading("World 3 Zombie Island", 3);
		Assert.True(loading.loadingScreenGO.activeSelf);
		Assert.Contains(loading.hintTitleText.text, language.loadingHintTitleZombie);
		Assert.Equal("World 3 Zombie Island", Host.RequestedScene);
	}
}
