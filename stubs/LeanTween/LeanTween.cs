// Stand-in for the LeanTween tweening library, written for this project: the calls the game makes
// (move, moveLocal, moveLocalX/Z, rotate, rotateLocal, scale, scaleX/Y/Z, alphaCanvas, delayedCall,
// cancel, reset). Tweens are linear (the callers name no ease) and run over the engine's frame loop
// on a hidden runner object; each takes its start value on its first frame and lands on its end value.
using System.Collections.Generic;
using UnityEngine;

public static class LeanTween
{
	class Tween
	{
		public GameObject owner;           // cancel(owner) ends it; null for a delayed call tied to no object
		public UnityEngine.Object target;  // once destroyed, the tween is dropped
		public float time, elapsed;
		public System.Func<System.Action<float>> begin;  // takes the start value, gives the step
		public System.Action<float> step;
		public System.Action done;
	}

	class Runner : MonoBehaviour
	{
		public readonly List<Tween> tweens = new List<Tween> ();

		void Update ()
		{
			foreach (Tween tw in tweens.ToArray ()) {
				if (!tweens.Contains (tw))
					continue;  // cancelled earlier this frame
				if ((object)tw.target != null && tw.target == null) {
					tweens.Remove (tw);
					continue;
				}
				tw.elapsed += Time.deltaTime;
				float k = tw.time > 0f ? Mathf.Clamp01 (tw.elapsed / tw.time) : 1f;
				if (tw.begin != null) {
					if (tw.step == null)
						tw.step = tw.begin ();
					tw.step (k);
				}
				if (k >= 1f) {
					tweens.Remove (tw);
					if (tw.done != null)
						tw.done ();
				}
			}
		}
	}

	static Runner runner;

	static void Add (GameObject owner, UnityEngine.Object target, float time, System.Func<System.Action<float>> begin, System.Action done)
	{
		if (runner == null) {  // first use, or a scene reset destroyed it
			GameObject go = new GameObject ("~LeanTween");
			UnityEngine.Object.DontDestroyOnLoad (go);
			runner = go.AddComponent<Runner> ();
		}
		runner.tweens.Add (new Tween { owner = owner, target = target, time = time, begin = begin, done = done });
	}

	static float Lerp (float a, float b, float k) { return k >= 1f ? b : a + (b - a) * k; }
	static Vector3 Lerp (Vector3 a, Vector3 b, float k) { return k >= 1f ? b : a + (b - a) * k; }

	// Euler tweens turn the short way round: each angle's goal is moved by whole turns to lie within 180 degrees.
	static float Near (float from, float to)
	{
		float d = (to - from) % 360f;
		return from + (d > 180f ? d - 360f : d < -180f ? d + 360f : d);
	}
	static System.Action<float> Turn (Vector3 a, Vector3 to, System.Action<Vector3> set)
	{
		Vector3 b = new Vector3 (Near (a.x, to.x), Near (a.y, to.y), Near (a.z, to.z));
		return k => set (k >= 1f ? to : a + (b - a) * k);
	}

	static void On (GameObject go, float time, System.Func<Transform, System.Action<float>> begin)
	{
		Add (go, go, time, () => begin (go.transform), null);
	}

	public static void move (GameObject go, Vector3 to, float time)
	{
		On (go, time, t => { Vector3 a = t.position; return k => t.position = Lerp (a, to, k); });
	}
	public static void moveLocal (GameObject go, Vector3 to, float time)
	{
		On (go, time, t => { Vector3 a = t.localPosition; return k => t.localPosition = Lerp (a, to, k); });
	}
	public static void moveLocalX (GameObject go, float to, float time)
	{
		On (go, time, t => { float a = t.localPosition.x; return k => { Vector3 p = t.localPosition; p.x = Lerp (a, to, k); t.localPosition = p; }; });
	}
	public static void moveLocalZ (GameObject go, float to, float time)
	{
		On (go, time, t => { float a = t.localPosition.z; return k => { Vector3 p = t.localPosition; p.z = Lerp (a, to, k); t.localPosition = p; }; });
	}
	public static void rotate (GameObject go, Vector3 to, float time)
	{
		On (go, time, t => Turn (t.eulerAngles, to, e => t.eulerAngles = e));
	}
	public static void rotateLocal (GameObject go, Vector3 to, float time)
	{
		On (go, time, t => Turn (t.localEulerAngles, to, e => t.localEulerAngles = e));
	}
	public static void scale (RectTransform rt, Vector3 to, float time)
	{
		Add (rt.gameObject, rt, time, () => { Vector3 a = rt.localScale; return k => rt.localScale = Lerp (a, to, k); }, null);
	}
	public static void scaleX (GameObject go, float to, float time)
	{
		On (go, time, t => { float a = t.localScale.x; return k => { Vector3 s = t.localScale; s.x = Lerp (a, to, k); t.localScale = s; }; });
	}
	public static void scaleY (GameObject go, float to, float time)
	{
		On (go, time, t => { float a = t.localScale.y; return k => { Vector3 s = t.localScale; s.y = Lerp (a, to, k); t.localScale = s; }; });
	}
	public static void scaleZ (GameObject go, float to, float time)
	{
		On (go, time, t => { float a = t.localScale.z; return k => { Vector3 s = t.localScale; s.z = Lerp (a, to, k); t.localScale = s; }; });
	}
	public static void alphaCanvas (CanvasGroup group, float to, float time)
	{
		Add (group.gameObject, group, time, () => { float a = group.alpha; return k => group.alpha = Lerp (a, to, k); }, null);
	}

	/// <summary>Runs action once, delay seconds of frames from now.</summary>
	public static void delayedCall (float delay, System.Action action)
	{
		Add (null, null, delay, null, action);
	}
	/// <summary>The same, tied to go: cancel(go) ends it, and it is dropped once go is destroyed.</summary>
	public static void delayedCall (GameObject go, float delay, System.Action action)
	{
		Add (go, go, delay, null, action);
	}

	/// <summary>Ends the object's tweens where they stand, without finishing them.</summary>
	public static void cancel (GameObject go)
	{
		if (runner != null)
			runner.tweens.RemoveAll (tw => object.ReferenceEquals (tw.owner, go));
	}

	/// <summary>Ends every tween and delayed call.</summary>
	public static void reset ()
	{
		if (runner != null)
			runner.tweens.Clear ();
	}
}
