/*
 * Builds the Bluetooth connectivity scene by hand and drives it frame by frame through Host: the
 * coach's three messages, the yes/no popup, and what each answer saves, asks of the mat and
 * requests as the next scene. Further tests check three more things: the menu music stays a single
 * playing instance across a scene load, an FSM change exits the old state before entering the new
 * one, and the mat test screen answers a click in a frame with no physics step.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BluetoothSceneTests : GameTest
{
	/// <summary>The "BluetoothConnectivity" scene as it holds its objects, with the music prefab registered.</summary>
	static BluetoothSceneScript Scene()
	{
		// The music object is registered under its resource path so the scene can load it; the
		// music test builds the scene twice and still expects just one MenuMusic.
		GameObject music = Host.NewPrefab("Audio Source MUSIC");
		music.AddComponent<AudioSource>();
		music.AddComponent<MenuMusic>();
		Host.RegisterResource("Prefabs/Audio Source MUSIC", music);

		// The root stays inactive until every reference below is set, and is only activated at the
		// end.
		GameObject scene = Inactive("BluetoothConnectivity");
		LanguageText language = scene.AddComponent<LanguageText>();
		BluetoothSceneScript script = scene.AddComponent<BluetoothSceneScript>();
		script.language = language;
		script.loadPrefab = Loading(language, scene.transform);

		CoachAnimation coach = Child<CoachAnimation>("Coach", scene.transform);
		coach.coachAnim = coach.gameObject.AddComponent<Animation>();
		script.coachGO = coach.gameObject;

		script.popupAnim = Child<Animator>("Popup", scene.transform);
		script.bodyText = Child<Text>("Body", script.popupAnim.transform);
		script.dontUseBluetoothText = Child<Text>("No", script.popupAnim.transform);
		script.useBluetoothText = Child<Text>("Yes", script.popupAnim.transform);

		GameObject bubble = Inactive("Speech Bubble", scene.transform);
		SpeechBubbleBehaviour speech = bubble.AddComponent<SpeechBubbleBehaviour>();
		speech.speechBubbleText = Child<Text>("Text", bubble.transform);
		speech.textContainer = speech.speechBubbleText.rectTransform;
		speech.contentSizeFitter = bubble.AddComponent<ContentSizeFitter>();
		speech.continueButton = Child<Button>("Continue", bubble.transform);
		speech.finalLocalScale = Vector3.one;
		script.speechBubble = speech;

		scene.SetActive(true);
		return script;
	}

	/// <summary>Runs the scene from its start to the popup, pressing continue through the coach's messages.</summary>
	static void RunToPopup(BluetoothSceneScript script)
	{
		Host.Run(1f);
		string[] messages = script.language.blueToothConnectivityMessages;
		Text bubble = script.speechBubble.speechBubbleText;
		Assert.False(script.speechBubble.gameObject.activeSelf);
		// Messages 0 to 2 must appear in the bubble in turn. Continue is pressed after the first
		// two only, and after the third the continue button must be hidden.
		for (int i = 0; i < 3; i++)
		{
			Assert.True(Host.StepUntil(() => bubble.text == messages[i], 120));
			if (i < 2) script.speechBubble.continueButton.onClick.Invoke();
		}
		Assert.False(script.speechBubble.continueButton.gameObject.activeSelf);
		// Message 3 belongs in the popup's body: it must not be there when the bubble sequence
		// ends, and must arrive within 200 frames.
		Assert.NotEqual(messages[3], script.bodyText.text);
		Assert.True(Host.StepUntil(() => script.bodyText.text == messages[3], 200));
		Assert.Equal(script.language.gameButtonMsgText[33], script.useBluetoothText.text);
		Assert.True(script.coachGO.GetComponent<CoachAnimation>().idleLoop);
	}

	[Fact]
	public void YesInitialisesTheMatOnceStartsMonitoringAndGoesToSelectProfile()
	{
		Host.SetPlatform(RuntimePlatform.Android);
		BluetoothSceneScript script = Scene();
		RunToPopup(script);

		// Yes must save useMat and firstTime as 1 and call the mat in exactly this order. It must
		// request no scene at once or 0.25 s later; the request comes only two frames after that.
		script.HasBluetooth();
		Assert.Equal(1, PlayerPrefs.GetInt("useMat"));
		Assert.Equal(1, PlayerPrefs.GetInt("firstTime"));
		Assert.Equal(new[] { "BTInit", "BTStartMonitoring" }, Host.Mat.Calls);
		Assert.False(script.speechBubble.gameObject.activeSelf);
		Assert.Null(Host.RequestedScene);
		Host.Run(0.25f);
		Assert.Null(Host.RequestedScene);
		Host.Step(2);
		Assert.Equal("Select Profile", Host.RequestedScene);
		Assert.Equal("Select Profile", script.sceneToLoad);
		Assert.DoesNotContain(Host.Log, line => line.StartsWith("Exception"));
	}

	[Fact]
	public void NoSavesNoMatWithoutTouchingTheDevice()
	{
		Host.SetPlatform(RuntimePlatform.Android);
		// useMat starts at 1 so the test can see No overwrite it; reading with a default of -1
		// tells a stored 0 apart from a missing key.
		PlayerPrefs.SetInt("useMat", 1);
		BluetoothSceneScript script = Scene();
		RunToPopup(script);

		script.NoBluetooth();
		Assert.Equal(0, PlayerPrefs.GetInt("useMat", -1));
		Assert.Empty(Host.Mat.Calls);
		Assert.True(Host.StepUntil(() => Host.RequestedScene == "Select Profile", 30));
	}

	[Fact]
	public void MenuMusicIsSpawnedOnceAndPlaysOnAcrossSceneLoads()
	{
		// The volume is set before either build. The first scene's object must be gone after the
		// load, since a destroyed Unity object tests false, and the second build must not add a
		// second MenuMusic.
		PlayerProfiles.SetMusicVolume(0.7f);
		BluetoothSceneScript first = Scene();
		Host.Step();
		UnityEngine.SceneManagement.SceneManager.LoadScene("Select Profile");
		Host.Step();
		Assert.False(first);

		Scene();
		Host.Step();
		MenuMusic[] music = Object.FindObjectsOfType<MenuMusic>();
		Assert.Single(music);
		AudioSource source = music[0].GetComponent<AudioSource>();
		Assert.True(source.isPlaying);
		Assert.Equal(0.7f, source.volume);
	}

	/// <summary>
	/// Logs each callback under its name; Reason moves to next unless next is NONE.
	/// </summary>
	class Recorder : FSMState
	{
		public string name;
		public List<string> log;
		public BluetoothSceneScript.BluetoothSceneStateID next;
		public override void OnEnter() { log.Add(name + " enter"); }
		public override void OnExit() { log.Add(name + " exit"); }
		public override void Reason() { log.Add(name + " reason"); if (next != BluetoothSceneScript.BluetoothSceneStateID.NONE) ChangeState(next); }
		public override void Act() { log.Add(name + " act"); }
	}

	[Fact]
	public void AChangeExitsTheOldStateBeforeEnteringTheNew()
	{
		var log = new List<string>();
		var fsm = new FSM(new GameObject("Owner"));
		fsm.AddState(BluetoothSceneScript.BluetoothSceneStateID.FadeIn, new Recorder { name = "A", log = log, next = BluetoothSceneScript.BluetoothSceneStateID.FadeOut });
		fsm.AddState(BluetoothSceneScript.BluetoothSceneStateID.FadeOut, new Recorder { name = "B", log = log });
		// Choosing a state before Activate must not enter it. One update after Activate runs A's
		// enter and reason, then the change exits A before entering B, and B acts in that same
		// update.
		fsm.ChangeState(BluetoothSceneScript.BluetoothSceneStateID.FadeIn);
		Assert.Empty(log);
		fsm.Activate();
		fsm.UpdateFSM();
		Assert.Equal(new[] { "A enter", "A reason", "A exit", "B enter", "B act" }, log);
	}

	[Fact]
	public void TheMatTestScreenGoesHomeOnAClickInAFrameWithNoPhysicsStep()
	{
		GameObject screen = Inactive("Test Scene");
		TestScene test = screen.AddComponent<TestScene>();
		test.homeBtn = Child<Button2D>("Home", screen.transform);
		test.debugButtonW = test.debugButtonH = 200f;
		screen.SetActive(true);

		// The first frame (1/60 s) is shorter than a physics step (0.02 s), so no FixedUpdate runs in it.
		Host.Click(new Vector2(10f, Screen.height - 10f));
		Assert.Equal("Select World", Host.RequestedScene);
	}
}
