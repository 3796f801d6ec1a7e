// Stand-in for the Unity engine, written for this project so the game's scripts run headless.
// Host is the stand-in's own class (not Unity API): the handle through which a host program or a test
// does the engine's part: step frames, set keys, mouse and touches, queue mat codes, register resources,
// set the platform, and read the scenes the game asked for and what it logged.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Host
	{
		public const float FrameTime = 1f / 60f;
		internal static readonly List<string> sceneRequests = new List<string>();
		static readonly List<string> log = new List<string>();

		/// <summary>Echo the log to the console (on by default).</summary>
		public static bool Echo { get; set; } = true;
		public static IReadOnlyList<string> Log { get { return log; } }
		public static IReadOnlyList<string> SceneRequests { get { return sceneRequests; } }
		/// <summary>The scene the game asked for last, or null.</summary>
		public static string RequestedScene { get { return sceneRequests.Count == 0 ? null : sceneRequests[sceneRequests.Count - 1]; } }
		public static readonly MatDevice Mat = new MatDevice();

		internal static void Write(string line)
		{
			log.Add(line);
			if (Echo) Console.WriteLine(line);
		}

		/// <summary>Starts a fresh run: no objects, no input, time at 0, the named scene active, PlayerPrefs kept in the given file.</summary>
		public static void Reset(string scene = "Scene", string playerPrefsFile = null)
		{
			World.Clear();
			World.activeScene = scene;
			sceneRequests.Clear();
			log.Clear();
			Resources.assets.Clear();
			Input.held.Clear();
			Input.mousePosition = Vector3.zero;
			Array.Clear(Input.mouseHeld, 0, 3);
			Input.EndFrame();
			Time.time = Time.realtimeSinceStartup = Time.deltaTime = Time.unscaledDeltaTime = 0f;
			Time.timeScale = 1f;
			Time.frameCount = 0;
			Application.platform = RuntimePlatform.LinuxPlayer;
			Mat.Reset();
			GUI.color = Color.white;
			if (playerPrefsFile != null) PlayerPrefs.Path_ = playerPrefsFile;
		}

		public static void SetPlatform(RuntimePlatform platform) { Application.platform = platform; }
		public static void SetPersistentDataPath(string path) { Application.persistentDataPath = path; }
		public static void RegisterResource(string path, Object asset) { Resources.assets[path] = asset; }

		/// <summary>A prefab: an object kept out of the scene (no messages, not found), copied by Instantiate.</summary>
		public static GameObject NewPrefab(string name)
		{
			var go = new GameObject(name) { isAsset = true };
			return go;
		}

		/// <summary>Runs frames at 60 a second.</summary>
		public static void Step(int frames = 1)
		{
			for (int i = 0; i < frames; i++) World.Frame(FrameTime);
		}
		public static void Run(float seconds) { Step(Mathf.CeilToInt(seconds / FrameTime - 0.001f)); }
		/// <summary>Steps until the condition holds (checked before each frame); false if it never did within maxFrames.</summary>
		public static bool StepUntil(Func<bool> condition, int maxFrames = 6000)
		{
			for (int i = 0; i < maxFrames; i++)
			{
				if (condition()) return true;
				Step();
			}
			return condition();
		}

		/// <summary>A key goes down (or up) for the next frame; it stays held until released.</summary>
		public static void Key(KeyCode key, bool down)
		{
			if (down && Input.held.Add(key)) Input.down.Add(key);
			if (!down && Input.held.Remove(key)) Input.up.Add(key);
		}
		/// <summary>Presses a key for one frame and releases it in the next.</summary>
		public static void TapKey(KeyCode key)
		{
			Key(key, true);
			Step();
			Key(key, false);
			Step();
		}

		/// <summary>The mouse at a screen point (origin bottom left); button 0 goes down or up for the next frame.</summary>
		public static void Mouse(Vector3 position, bool? button0 = null)
		{
			Input.mousePosition = position;
			if (button0 == true && !Input.mouseHeld[0]) { Input.mouseHeld[0] = true; Input.mouseDown[0] = true; }
			if (button0 == false && Input.mouseHeld[0]) { Input.mouseHeld[0] = false; Input.mouseUp[0] = true; }
		}
		/// <summary>A click at a screen point: down in the next frame, up in the one after (GUI.Button answers it).</summary>
		public static void Click(Vector2 position)
		{
			Mouse(position, true);
			Step();
			Mouse(position, false);
			Step();
		}

		/// <summary>
		/// Delivers a trigger as the physics would: calls message ("OnTriggerEnter", "OnTriggerStay", "OnTriggerExit")
		/// with the other collider on every active script of the receiver.
		/// </summary>
		public static void Trigger(GameObject receiver, string message, Collider other)
		{
			foreach (Component c in receiver.components.ToArray())
				if (c is MonoBehaviour mb && mb.isActiveAndEnabled) Messages.Call(mb, message, other);
		}

		/// <summary>The host's animation playback: from now on the animation's IsPlaying(clip) answers playing.</summary>
		public static void SetPlaying(Animation animation, string clip, bool playing)
		{
			if (playing) animation.hostPlaying.Add(clip); else animation.hostPlaying.Remove(clip);
		}

		/// <summary>The touches that Input reports for the next frame.</summary>
		public static void Touches(params Touch[] touches) { Input.touches = touches; }
	}

	/// <summary>
	/// The Bluetooth mat as a device: what the Android activity's mat plug-in answers (BTInit, BTStartMonitoring,
	/// BTStopMonitoring, BTGetInput, BTGetConnected), fed by the host.
	/// </summary>
	public class MatDevice
	{
		readonly Queue<int> codes = new Queue<int>();
		public readonly List<string> Calls = new List<string>();
		public int Connected { get; set; }

		internal void Reset()
		{
			codes.Clear();
			Calls.Clear();
			Connected = 0;
		}

		/// <summary>Queues a code for BTGetInput to answer (NONE, -1, when the queue is empty).</summary>
		public void Queue(int code) { codes.Enqueue(code); }

		internal object Answer(string target, string method, Type result)
		{
			Calls.Add(method);
			switch (method)
			{
				case "BTGetInput": return codes.Count > 0 ? codes.Dequeue() : -1;
				case "BTGetConnected": return Connected;
			}
			return result.IsValueType && result != typeof(void) ? Activator.CreateInstance(result) : null;
		}
	}
}
