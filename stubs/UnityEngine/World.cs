// Stand-in for the Unity engine, written for this project so the game's scripts run headless:
// the loaded objects and the frame loop (Start, FixedUpdate, Update, coroutines, Invoke, LateUpdate, OnGUI,
// end of frame, destruction and scene loads), run by the host through Host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	static class World
	{
		public enum Phase { Start, Frame, EndOfFrame }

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
		static readonly object endOfFrame = new object();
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
			foreach (GameObject go in objects.ToList()) go.destroyed = true;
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
				mb.StopAllCoroutines();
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
			Time.frameCount++;
			Time.unscaledDeltaTime = step;
			Time.realtimeSinceStartup += step;
			Time.deltaTime = step * Time.timeScale;
			Time.time += Time.deltaTime;

			RunStarts();
			fixedAccumulator += Time.deltaTime;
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
			ResumeCoroutines(Phase.Frame);
			Send("LateUpdate");
			GUI.BeginPass();
			Send("OnGUI");
			GUI.EndPass();
			ResumeCoroutines(Phase.EndOfFrame);
			foreach (Object o in destroyQueue.ToList()) DestroyNow(o);
			destroyQueue.Clear();
			Input.EndFrame();
			if (pendingScene != null) LoadPendingScene();
		}

		static void LoadPendingScene()
		{
			string scene = pendingScene;
			pendingScene = null;
			foreach (GameObject go in Objects().Where(g => g.transform.parent == null && !g.keepOnLoad)) DestroyNow(go);
			activeScene = scene;
			SceneManagement.SceneManager.Loaded();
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

		static void ResumeCoroutines(Phase phase)
		{
			foreach (MonoBehaviour mb in Live())
			{
				foreach (Coroutine co in mb.coroutines.ToList())
				{
					if (co.done) continue;
					bool ready;
					if (co.waiting == endOfFrame) ready = phase == Phase.EndOfFrame;
					else if (phase == Phase.EndOfFrame) ready = false;
					else if (co.waiting is Coroutine inner) ready = inner.done;
					else if (co.waiting is AsyncOperation op) ready = op.isDone;
					else ready = co.realtime ? Time.realtimeSinceStartup >= co.waitUntil : Time.time >= co.waitUntil;
					if (ready && co.readyFrame <= Time.frameCount) Resume(co, phase);
				}
			}
		}

		public static void Resume(Coroutine co, Phase phase)
		{
			co.waiting = null;
			co.waitUntil = 0f;
			co.realtime = false;
			while (!co.done)
			{
				IEnumerator top = co.stack.Peek();
				bool moved;
				try { moved = top.MoveNext(); }
				catch (Exception e)
				{
					Debug.LogException(e);
					moved = false;
					co.stack.Clear();
				}
				if (!moved)
				{
					if (co.stack.Count > 0) co.stack.Pop();
					if (co.stack.Count == 0) { co.done = true; co.owner.coroutines.Remove(co); }
					continue;
				}
				object y = top.Current;
				co.readyFrame = Time.frameCount + 1;
				if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
				if (y is Coroutine c) { co.waiting = c; co.readyFrame = 0; }
				else if (y is WaitForSeconds w) co.waitUntil = Time.time + w.seconds;
				else if (y is WaitForSecondsRealtime r) { co.waitUntil = Time.realtimeSinceStartup + r.seconds; co.realtime = true; }
				else if (y is WaitForEndOfFrame) { co.waiting = endOfFrame; co.readyFrame = phase == Phase.EndOfFrame ? Time.frameCount + 1 : Time.frameCount; }
				else if (y is AsyncOperation op) co.waiting = op;
				return;
			}
		}
	}
}
