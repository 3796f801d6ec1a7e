// Stand-in for the Unity engine, written for this project so the game's scripts run headless:
// plain parts that keep what is set and play or draw nothing (animation, audio, particles, rendering,
// cameras, lights), physics without simulation (Raycast tests colliders' bounds), and the attributes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class SpaceAttribute : Attribute { public SpaceAttribute() { } public SpaceAttribute(float height) { } }
	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }

	public class MissingReferenceException : Exception
	{
		public MissingReferenceException() { }
		public MissingReferenceException(string message) : base(message) { }
	}

	public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8, Clamp = 1 }

	public class AnimationState
	{
		public string name { get; internal set; }
		public float speed { get; set; } = 1f;
		public float time { get; set; }
		public float length { get; set; } = 1f;
		public WrapMode wrapMode { get; set; }
		public bool enabled { get; set; }
		public int layer { get; set; }
	}

	/// <summary>Keeps the clips asked for; plays nothing, so IsPlaying answers false unless the host says a clip plays.</summary>
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public readonly List<string> Played = new List<string>();
		public WrapMode wrapMode { get; set; }
		/// <summary>
		/// Fixed at false even after Play; Unity's is true while any animation plays.
		/// </summary>
		public bool isPlaying { get { return false; } }
		public AnimationState this[string name]
		{
			get
			{
				if (!states.TryGetValue(name, out AnimationState s)) states[name] = s = new AnimationState { name = name };
				return s;
			}
		}
		public bool Play() { return true; }
		public bool Play(string animation) { Played.Add(animation); return true; }
		public AnimationState PlayQueued(string animation) { Played.Add(animation); return this[animation]; }
		internal readonly HashSet<string> hostPlaying = new HashSet<string>();
		public bool IsPlaying(string name) { return hostPlaying.Contains(name); }
		/// <summary>
		/// Empty body; Unity's Stop halts every playing animation.
		/// </summary>
		public void Stop() { }
		public void Stop(string name) { }
		public string Current { get { return Played.Count == 0 ? null : Played[Played.Count - 1]; } }
	}

	public struct AnimatorStateInfo
	{
		internal string state;
		/// <summary>
		/// Fixed at one second for every state; Unity gives the current state's length.
		/// </summary>
		public float length { get { return 1f; } }
		public bool IsName(string name) { return state == name; }
	}

	/// <summary>Keeps the state asked for and the parameters set; plays nothing.</summary>
	public class Animator : Behaviour
	{
		internal readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		public readonly List<string> Played = new List<string>();
		public float speed { get; set; } = 1f;
		public void Play(string stateName) { Played.Add(stateName); }
		public void Play(string stateName, int layer) { Played.Add(stateName); }
		public void Play(string stateName, int layer, float normalizedTime) { Played.Add(stateName); }
		public void SetTrigger(string name) { parameters[name] = true; }
		public void ResetTrigger(string name) { parameters.Remove(name); }
		public bool GetBool(string name) { return parameters.TryGetValue(name, out object v) && v is bool b && b; }
		public void SetFloat(string name, float value) { parameters[name] = value; }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			return new AnimatorStateInfo { state = Played.Count == 0 ? null : Played[Played.Count - 1] };
		}
	}

	public class AudioClip : Object { public float length { get; set; } }

	/// <summary>Keeps its clip, volume and playing state; sounds nothing.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public float pitch { get; set; } = 1f;
		public bool loop { get; set; }
		public float time { get; set; }
		/// <summary>
		/// Stays true from Play until Stop; Unity's turns false once a non-looping clip has
		/// finished.
		/// </summary>
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		/// <summary>
		/// The delay is ignored and playing starts at once; Unity waits that many samples first.
		/// </summary>
		public void Play(ulong delay) { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public bool loop { get; set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void Clear() { }
	}

	public class Texture : Object
	{
		public int width { get; set; } = 1;
		public int height { get; set; } = 1;
	}

	public class Sprite : Object
	{
		public Rect rect { get; set; }
	}

	public class Shader : Object { }

	public class Material : Object
	{
		public Material(Shader shader) { this.shader = shader; }
		public Shader shader { get; set; }
		readonly Dictionary<string, object> properties = new Dictionary<string, object>();
		public Color color { get; set; } = Color.white;
		public Texture mainTexture { get; set; }
		public void SetColor(string name, Color value) { properties[name] = value; if (name == "_Color") color = value; }
		public void SetFloat(string name, float value) { properties[name] = value; }
		public float GetFloat(string name) { return properties.TryGetValue(name, out object v) ? (float)v : 0f; }
	}

	/// <summary>Keeps its materials; draws nothing.</summary>
	public class Renderer : Component
	{
		Material[] _materials = { new Material((Shader)null) };
		public bool enabled { get; set; } = true;
		/// <summary>
		/// Gives the stored Material itself, which Instantiate copies share because CloneComponent
		/// copies only the array; Unity's material getter gives each renderer its own instance.
		/// </summary>
		public Material material { get { return _materials.Length > 0 ? _materials[0] : null; } set { if (_materials.Length == 0) _materials = new Material[1]; _materials[0] = value; } }
		public Material[] materials { get { return _materials; } set { _materials = value; } }
		internal override Component CloneComponent()
		{
			var r = (Renderer)base.CloneComponent();
			r._materials = (Material[])_materials.Clone();
			return r;
		}
	}
	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer { }

	public class Camera : Behaviour
	{
		public float fieldOfView { get; set; } = 60f;
		public float orthographicSize { get; set; } = 5f;
		public float depth { get; set; }
		public float aspect { get { return (float)Screen.width / Screen.height; } }

		/// <summary>The ray from the camera through a screen point (pixels, origin bottom left).</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			float nx = 2f * position.x / Screen.width - 1f, ny = 2f * position.y / Screen.height - 1f;
			float t = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			Vector3 dir = transform.rotation * new Vector3(nx * t * aspect, ny * t, 1f);
			return new Ray(transform.position, dir.normalized);
		}
	}

	public static class RenderSettings
	{
		public static Material skybox { get; set; }
		public static Color fogColor { get; set; }
		public static float fogEndDistance { get; set; }
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;

		/// <summary>Distance along the ray to this collider's world bounds, or -1.</summary>
		internal virtual float Hit(Ray ray) { return -1f; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;

		internal override float Hit(Ray ray)
		{
			Vector3 c = transform.TransformPoint(center), s = Vector3.Scale(transform.lossyScale, size);
			Vector3 ext = new Vector3(Mathf.Abs(s.x), Mathf.Abs(s.y), Mathf.Abs(s.z)) * 0.5f;
			// an axis-aligned box around the (possibly rotated) box
			Vector3 half = Vector3.zero;
			// Unity tests the rotated box itself, so a ray through a corner of these wider bounds
			// can hit here yet miss in Unity.
			foreach (Vector3 axis in new[] { transform.right * ext.x, transform.up * ext.y, transform.forward * ext.z })
				half += new Vector3(Mathf.Abs(axis.x), Mathf.Abs(axis.y), Mathf.Abs(axis.z));
			// With tmin starting at zero, a ray starting inside the bounds hits at distance zero;
			// Unity's Raycast skips a collider containing the ray's origin.
			float tmin = 0f, tmax = float.MaxValue;
			for (int i = 0; i < 3; i++)
			{
				float o = ray.origin[i], d = ray.direction[i], lo = c[i] - half[i], hi = c[i] + half[i];
				if (Mathf.Abs(d) < 1e-7f) { if (o < lo || o > hi) return -1f; continue; }
				float t1 = (lo - o) / d, t2 = (hi - o) / d;
				if (t1 > t2) { float tmp = t1; t1 = t2; t2 = tmp; }
				tmin = Mathf.Max(tmin, t1);
				tmax = Mathf.Min(tmax, t2);
				if (tmin > tmax) return -1f;
			}
			return tmin;
		}
	}

	public class SphereCollider : Collider
	{
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;

		internal override float Hit(Ray ray)
		{
			Vector3 s = transform.lossyScale;
			float r = radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Max(Mathf.Abs(s.y), Mathf.Abs(s.z)));
			Vector3 oc = ray.origin - transform.TransformPoint(center);
			float b = Vector3.Dot(oc, ray.direction), c = Vector3.Dot(oc, oc) - r * r;
			float disc = b * b - c;
			if (disc < 0f) return -1f;
			float t = -b - Mathf.Sqrt(disc);
			// From inside the sphere this gives the exit distance; Unity's Raycast skips a
			// collider containing the origin.
			if (t < 0f) t = -b + Mathf.Sqrt(disc);
			return t < 0f ? -1f : t;
		}
	}

	public enum ForceMode { Force = 0, Acceleration = 5, Impulse = 1, VelocityChange = 2 }

	/// <summary>Keeps velocity and the forces applied; there is no simulation.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
		public Vector3 angularVelocity { get; set; }
		public bool useGravity { get; set; } = true;
		public float mass { get; set; } = 1f;
		public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }
		public void AddForce(Vector3 force, ForceMode mode)
		{
			// Force and Acceleration change nothing here; Unity applies them over physics steps.
			if (mode == ForceMode.Impulse) velocity += force / mass;
			else if (mode == ForceMode.VelocityChange) velocity += force;
		}
		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
		/// <summary>
		/// Moves at once; Unity moves the body during the next physics step.
		/// </summary>
		public void MovePosition(Vector3 position) { transform.position = position; }
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Transform transform { get { return collider == null ? null : collider.transform; } }
		public Vector3 point { get; internal set; }
		public float distance { get; internal set; }
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, float.PositiveInfinity); }
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default(RaycastHit);
			float best = float.PositiveInfinity;
			foreach (Collider c in Object.FindObjectsOfType<Collider>())
			{
				if (!c.enabled) continue;
				float t = c.Hit(ray);
				if (t < 0f || t > maxDistance || t >= best) continue;
				best = t;
				hitInfo = new RaycastHit { collider = c, point = ray.GetPoint(t), distance = t };
			}
			return hitInfo.collider != null;
		}
		/// <summary>
		/// layerMask is ignored, so every layer is tested; Unity skips colliders outside the mask.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask) { return Raycast(ray, out hitInfo, maxDistance); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			return Raycast(new Ray(origin, direction), out hitInfo, maxDistance);
		}
		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance)
		{
			return Raycast(new Ray(origin, direction), out _, maxDistance);
		}
	}

	public class TextMesh : Component
	{
		public string text { get; set; }
		public Color color { get; set; } = Color.white;
		public int fontSize { get; set; }
	}

	public class Canvas : Behaviour
	{
	}

	public class CanvasGroup : Component
	{
		public float alpha { get; set; } = 1f;
		public bool blocksRaycasts { get; set; } = true;
	}
}
