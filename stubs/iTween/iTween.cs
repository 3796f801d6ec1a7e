// Stand-in for the iTween tweening library, written for this project: Hash, MoveTo, RotateTo, RotateAdd,
// ScaleBy and ScaleTo with the keys the callers pass ("x", "y", "z", "amount", "scale", "time", "easetype").
// As in Unity, each tween is an iTween component on its object, stepped by the frame loop and removed
// when it lands; a new tween of the same kind on an object replaces the running one.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	/// <summary>linear is the only ease the callers name.</summary>
	public enum EaseType { linear }

	string kind;
	float time, elapsed;
	Func<Transform, Action<float>> begin;  // takes the start value, gives the step
	Action<float> step;

	/// <summary>Pairs of key and value into a table.</summary>
	public static Hashtable Hash (params object[] args)
	{
		Hashtable h = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2)
			h[args[i]] = args[i + 1];
		return h;
	}

	/// <summary>To the world position in "x", "y", "z" (an axis left out stays).</summary>
	public static void MoveTo (GameObject target, Hashtable args)
	{
		Launch (target, "move", args, t => { Vector3 a = t.position, b = Axes (args, a); return k => t.position = Lerp (a, b, k); });
	}

	/// <summary>To the world Euler angles in "x", "y", "z", the short way round.</summary>
	public static void RotateTo (GameObject target, Hashtable args)
	{
		Launch (target, "rotate", args, t => {
			Vector3 a = t.eulerAngles, to = Axes (args, a);
			Vector3 b = new Vector3 (Near (a.x, to.x), Near (a.y, to.y), Near (a.z, to.z));
			return k => t.eulerAngles = k >= 1f ? to : a + (b - a) * k;
		});
	}

	/// <summary>Adds the angles in "x", "y", "z" to the Euler angles.</summary>
	public static void RotateAdd (GameObject target, Hashtable args)
	{
		Launch (target, "rotate", args, t => { Vector3 a = t.eulerAngles, b = a + Axes (args, Vector3.zero); return k => t.eulerAngles = Lerp (a, b, k); });
	}

	/// <summary>Multiplies the local scale by "amount", axis by axis.</summary>
	public static void ScaleBy (GameObject target, Hashtable args)
	{
		Launch (target, "scale", args, t => { Vector3 a = t.localScale, b = Vector3.Scale (a, (Vector3)args["amount"]); return k => t.localScale = Lerp (a, b, k); });
	}

	/// <summary>To the local scale "scale".</summary>
	public static void ScaleTo (GameObject target, Hashtable args)
	{
		Launch (target, "scale", args, t => { Vector3 a = t.localScale, b = (Vector3)args["scale"]; return k => t.localScale = Lerp (a, b, k); });
	}

	static void Launch (GameObject target, string kind, Hashtable args, Func<Transform, Action<float>> begin)
	{
		foreach (iTween old in target.GetComponents<iTween> ()) {
			if (old.kind == kind) {
				old.enabled = false;
				Destroy (old);
			}
		}
		iTween tw = target.AddComponent<iTween> ();
		tw.kind = kind;
		tw.time = args.Contains ("time") ? Convert.ToSingle (args["time"]) : 1f;
		tw.begin = begin;
	}

	void Update ()
	{
		if (step == null)
			step = begin (transform);
		elapsed += Time.deltaTime;
		float k = time > 0f ? Mathf.Clamp01 (elapsed / time) : 1f;
		step (k);
		if (k >= 1f) {
			enabled = false;
			Destroy (this);
		}
	}

	static Vector3 Axes (Hashtable args, Vector3 keep)
	{
		return new Vector3 (Axis (args, "x", keep.x), Axis (args, "y", keep.y), Axis (args, "z", keep.z));
	}
	static float Axis (Hashtable args, string key, float keep) { return args.Contains (key) ? Convert.ToSingle (args[key]) : keep; }
	static Vector3 Lerp (Vector3 a, Vector3 b, float k) { return k >= 1f ? b : a + (b - a) * k; }
	static float Near (float from, float to)
	{
		float d = (to - from) % 360f;
		return from + (d > 180f ? d - 360f : d < -180f ? d + 360f : d);
	}
}
