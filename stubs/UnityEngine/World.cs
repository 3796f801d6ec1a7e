// Stand-in for the Unity engine, written for this project so the game's scripts run headless:
// the loaded objects and the frame loop (Start, FixedUpdate, Update, InvokeRepeating, LateUpdate, OnGUI,
// destruction and scene loads), run by the host through Host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	static class World
	{
		internal class Invocation
		{
			public string method;
			public float at;
			public float repeat;
		}

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly HashSet<MonoBehaviour> registered = new HashSet<MonoBehaviour>();
		static readonly List<Object> destroyQueue = new List<Object>();
		static readonly List<(float at, Action action)> delayed = new List<(float, Action)>();
		static float fixedAccumulator;
		internal static string pendingScene;
		internal static string activeScene = "Scene";

		public static IEnumerable<GameObject> Objects() { return objects.Where(g => !g.destroyed).ToList(); }
		public static void Add(GameObject go) { objects.Add(go); }
		public static void Register(MonoBehaviour mb) { if (registered.Add(mb)) behaviours.Add(mb); }
		public static void QueueDestroy(Object obj) { if (!destroyQueue.Contains(obj)) destroyQueue.Add(obj); }
		public static void Delay(float seconds, Action action) { delayed.Add((Time.time + seconds, action)); }

		public static void Clear()
		{
			foreach (GameObject go in objects.ToList())
			{
				go.destroyed = true;
				foreach (Component c in go.components) c.destroyed = true;
			}
			objects.Clear();
			behaviours.Clear();
			registered.Clear();
			destroyQueue.Clear();
			delayed.Clear();
			pendingScene = null;
			fixedAccumulator = 0f;
		}

		public static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is GameObject go)
			{
				foreach (Transform child in go.transform.children.ToList()) DestroyNow(child.gameObject);
				foreach (Component c in go.components.ToList()) DestroyComponent(c);
				go.destroyed = true;
				if (go.transform.parentInternal != null) go.transform.parentInternal.children.Remove(go.transform);
				objects.Remove(go);
			}
			else if (obj is Component c)
			{
				if (c is Transform) { DestroyNow(c.gameObject); return; }
				DestroyComponent(c);
				c.gameObject.components.Remove(c);
			}
			else obj.destroyed = true;
		}

		static void DestroyComponent(Component c)
		{
			if (c is MonoBehaviour mb)
			{
				bool awake = mb.awoken;
				mb.Deactivate();
				if (awake) Messages.Call(mb, "OnDestroy", null);
				registered.Remove(mb);
				behaviours.Remove(mb);
			}
			c.destroyed = true;
		}

		static List<MonoBehaviour> Live() { return behaviours.Where(b => !b.destroyed && b.gameObject.activeInHierarchy).ToList(); }

		static void Send(string message)
		{
			foreach (MonoBehaviour mb in Live())
				if (mb.isActiveAndEnabled && mb.started) Messages.Call(mb, message, null);
		}

		static void RunStarts()
		{
			for (int pass = 0; pass < 10; pass++)
			{
				var fresh = Live().Where(b => b.isActiveAndEnabled && !b.started).ToList();
				if (fresh.Count == 0) return;
				foreach (MonoBehaviour mb in fresh)
				{
					if (mb.started || !mb.isActiveAndEnabled) continue;
					mb.started = true;
					Messages.Call(mb, "Start", null);
				}
			}
		}

		public static void Frame(float step)
		{
			Time.unscaledDeltaTime = step;
			Time.realtimeSinceStartup += step;
			Time.deltaTime = step * Time.timeScale;
			Time.time += Time.deltaTime;

			RunStarts();
			fixedAccumulator += Time.deltaTime;
			// There is no cap on the number of fixed steps per frame. A long step runs as many
			// FixedUpdates as fit, where Unity limits the catch-up through Time.maximumDeltaTime.
			while (fixedAccumulator >= Time.fixedDeltaTime && Time.fixedDeltaTime > 0f)
			{
				fixedAccumulator -= Time.fixedDeltaTime;
				float dt = Time.deltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				Send("FixedUpdate");
				Time.deltaTime = dt;
			}
			Send("Update");
			foreach (var d in delayed.Where(d => d.at <= Time.time).ToList())
			{
				delayed.Remove(d);
				try { d.action(); } catch (Exception e) { Debug.LogException(e); }
			}
			RunInvokes();
			Send("LateUpdate");
			GUI.BeginPass();
			Send("OnGUI");
			GUI.EndPass();
			foreach (Object o in destroyQueue.ToList()) DestroyNow(o);
			destroyQueue.Clear();
			Input.EndFrame();
			if (pendingScene != null) LoadPendingScene();
		}

		/// <summary>
		/// Destroys the root objects not kept on load and renames the active scene. No objects of
		/// the named scene are created, unlike Unity, which loads that scene's contents.
		/// </summary>
		static void LoadPendingScene()
		{
			string scene = pendingScene;
			pendingScene = null;
			foreach (GameObject go in Objects().Where(g => g.transform.parent == null && !g.keepOnLoad)) DestroyNow(go);
			activeScene = scene;
		}

		static void RunInvokes()
		{
			foreach (MonoBehaviour mb in Live())
			{
				foreach (Invocation inv in mb.invokes.ToList())
				{
					if (inv.at > Time.time || !mb.invokes.Contains(inv)) continue;
					if (inv.repeat > 0f) inv.at += inv.repeat; else mb.invokes.Remove(inv);
					Messages.Call(mb, inv.method, null);
				}
			}
		}
	}
}
