// Stand-in for the Unity engine, written for this project so the game's scripts run headless:
// the object model (Object, GameObject, Component, Behaviour, MonoBehaviour).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string _name;
		internal bool destroyed;
		public virtual string name { get { return _name; } set { _name = value; } }

		public override string ToString() { return name + " (" + GetType().Name + ")"; }
		/// <summary>
		/// An identity hash code, which two live objects can share; Unity's instance IDs are unique
		/// among loaded objects.
		/// </summary>
		public int GetInstanceID() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object other ? this == other : (o == null && IsNull(this)); }
		public override int GetHashCode() { return GetInstanceID(); }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t)
		{
			if (IsNull(obj)) return;
			if (t <= 0f) World.QueueDestroy(obj);
			else World.Delay(t, () => World.QueueDestroy(obj));
		}
		/// <summary>
		/// allowDestroyingAssets is ignored here; Unity refuses to destroy an asset unless it is
		/// true.
		/// </summary>
		public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) { if (!IsNull(obj)) World.DestroyNow(obj); }
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.keepOnLoad = true;
		}

		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static Object FindObjectOfType(Type type) { return FindObjectsOfType(type).FirstOrDefault(); }
		public static T[] FindObjectsOfType<T>() where T : Object { return FindObjectsOfType(typeof(T)).Cast<T>().ToArray(); }
		public static Object[] FindObjectsOfType(Type type)
		{
			var found = new List<Object>();
			foreach (GameObject go in World.Objects())
			{
				if (!go.activeInHierarchy) continue;
				if (type == typeof(GameObject)) { found.Add(go); continue; }
				foreach (Component c in go.components)
					if (type.IsInstanceOfType(c) && !(c is Behaviour b && !b.enabled)) found.Add(c);
			}
			return found.ToArray();
		}

		public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
		public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Instantiate((Object)original, parent); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Instantiate((Object)original, position, rotation); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = Instantiate(original);
			Transform t = copy is GameObject g ? g.transform : ((Component)copy).transform;
			t.position = position;
			t.rotation = rotation;
			return copy;
		}
		public static Object Instantiate(Object original, Transform parent)
		{
			Object copy = Instantiate(original);
			Transform t = copy is GameObject g ? g.transform : ((Component)copy).transform;
			t.SetParent(parent, false);
			return copy;
		}
		public static Object Instantiate(Object original)
		{
			if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			if (original is GameObject go) return Cloner.Clone(go, out _);
			if (original is Component c)
			{
				Cloner.Clone(c.gameObject, out var map);
				return (Object)map[c];
			}
			var shallow = (Object)original.MemberwiseClone();
			shallow.name = original.name + "(Clone)";
			return shallow;
		}
	}

	/// <summary>Copies a hierarchy as Instantiate does: references inside the copied hierarchy point at the copies.</summary>
	static class Cloner
	{
		public static GameObject Clone(GameObject original, out Dictionary<object, object> map)
		{
			map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject copy = CopyTree(original, null, map);
			copy.name = original.name + "(Clone)";
			foreach (var pair in map.ToList())
				if (pair.Value is Component c && !(c is Transform)) Remap(c, map);
			copy.AwakeTree();
			return copy;
		}

		static GameObject CopyTree(GameObject src, Transform parent, Dictionary<object, object> map)
		{
			var dst = new GameObject(src.name, true) { tag = src.tag, layer = src.layer, activeSelf_ = src.activeSelf };
			map[src] = dst;
			World.Add(dst);
			dst.transform = src.transform is RectTransform ? new RectTransform() : new Transform();
			dst.transform.gameObject = dst;
			dst.components.Add(dst.transform);
			map[src.transform] = dst.transform;
			dst.transform.localPosition = src.transform.localPosition;
			dst.transform.localRotation = src.transform.localRotation;
			dst.transform.localScale = src.transform.localScale;
			if (src.transform is RectTransform rs) ((RectTransform)dst.transform).CopyFrom(rs);
			if (parent != null) { dst.transform.parentInternal = parent; parent.children.Add(dst.transform); }
			foreach (Component c in src.components)
			{
				if (c is Transform) continue;
				var cc = c.CloneComponent();
				cc.gameObject = dst;
				dst.components.Add(cc);
				map[c] = cc;
			}
			foreach (Transform child in src.transform.children.ToList())
				CopyTree(child.gameObject, dst.transform, map);
			return dst;
		}

		static void Remap(Component c, Dictionary<object, object> map)
		{
			for (Type t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.DeclaringType.Assembly == typeof(Object).Assembly && t != c.GetType()) continue;
					object v = f.GetValue(c);
					if (v is Object && map.TryGetValue(v, out object mapped)) f.SetValue(c, mapped);
					else if (v is Array arr && typeof(Object).IsAssignableFrom(arr.GetType().GetElementType()))
					{
						var copy = (Array)arr.Clone();
						for (int i = 0; i < copy.Length; i++)
						{
							object e = copy.GetValue(i);
							if (e != null && map.TryGetValue(e, out object m)) copy.SetValue(m, i);
						}
						f.SetValue(c, copy);
					}
				}
			}
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf_ = true;
		internal bool keepOnLoad;
		internal bool awoken;
		internal bool isAsset;
		public Transform transform { get; internal set; }
		/// <summary>
		/// Any string is kept here; Unity throws when the tag has not been defined in the Tag
		/// Manager.
		/// </summary>
		public string tag { get; set; } = "Untagged";
		/// <summary>
		/// Any int is kept here; Unity only accepts layers 0 to 31 and logs an error otherwise.
		/// </summary>
		public int layer { get; set; }
		public GameObject gameObject { get { return this; } }

		internal GameObject(string name, bool detached) { this.name = name; }
		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, new Type[0]) { }
		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			this.components.Add(transform);
			World.Add(this);
			awoken = true;
			foreach (Type t in components) AddComponent(t);
		}

		public bool activeSelf { get { return activeSelf_; } }
		public bool activeInHierarchy
		{
			get { return !destroyed && activeSelf_ && (transform.parent == null ? !isAsset : transform.parent.gameObject.activeInHierarchy); }
		}
		public void SetActive(bool value)
		{
			if (activeSelf_ == value) return;
			bool was = activeInHierarchy;
			activeSelf_ = value;
			bool now = activeInHierarchy;
			if (!was && now) AwakeTree();
			else if (was && !now) DisableTree();
		}

		internal void AwakeTree()
		{
			if (!activeInHierarchy) return;
			foreach (Component c in components.ToList())
				if (c is Behaviour b) b.Activate();
			awoken = true;
			foreach (Transform child in transform.children.ToList())
				child.gameObject.AwakeTree();
		}
		void DisableTree()
		{
			foreach (Component c in components.ToList())
				if (c is Behaviour b) b.Deactivate();
			foreach (Transform child in transform.children.ToList())
				if (child.gameObject.activeSelf) child.gameObject.DisableTree();
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			if (typeof(Transform).IsAssignableFrom(type) || type.Namespace == "UnityEngine.UI" || type == typeof(Canvas)) UseRectTransform();
			if (typeof(Transform).IsAssignableFrom(type)) return transform;
			var c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			if (c is Behaviour b && activeInHierarchy) b.Activate();
			return c;
		}

		void UseRectTransform()
		{
			if (transform is RectTransform) return;
			var rt = new RectTransform { gameObject = this, localPosition = transform.localPosition, localRotation = transform.localRotation, localScale = transform.localScale };
			rt.parentInternal = transform.parentInternal;
			if (rt.parentInternal != null) rt.parentInternal.children[rt.parentInternal.children.IndexOf(transform)] = rt;
			rt.children.AddRange(transform.children);
			foreach (Transform child in rt.children) child.parentInternal = rt;
			components[components.IndexOf(transform)] = rt;
			transform = rt;
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type type) { return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed); }
		public T[] GetComponents<T>() { return components.Where(c => c is T && !c.destroyed).Cast<T>().ToArray(); }
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			// A tag that is not defined gives an empty array here, unlike Unity, which throws.
			return World.Objects().Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object
	{
		internal GameObject gameObject_;
		public GameObject gameObject { get { return gameObject_; } internal set { gameObject_ = value; } }
		public Transform transform { get { return gameObject_.transform; } }
		public override string name { get { return gameObject_ != null ? gameObject_.name : base.name; } set { if (gameObject_ != null) gameObject_.name = value; else base.name = value; } }

		internal virtual Component CloneComponent() { return (Component)MemberwiseClone(); }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
	}

	public class Behaviour : Component
	{
		bool _enabled = true;
		internal bool awoken, activeNow;
		public bool enabled
		{
			get { return _enabled; }
			set
			{
				if (_enabled == value) return;
				_enabled = value;
				if (gameObject_ == null || !gameObject_.activeInHierarchy) return;
				if (value) Activate(); else Deactivate();
			}
		}
		public bool isActiveAndEnabled { get { return _enabled && gameObject_ != null && gameObject_.activeInHierarchy; } }

		internal override Component CloneComponent()
		{
			var c = (Behaviour)base.CloneComponent();
			c.awoken = false;
			c.activeNow = false;
			c.ResetState();
			return c;
		}
		internal virtual void ResetState() { }

		internal void Activate()
		{
			if (destroyed) return;
			if (!awoken) { awoken = true; OnAwake(); }
			if (_enabled && !activeNow && gameObject_.activeInHierarchy && !destroyed) { activeNow = true; OnEnableInternal(); }
		}
		internal void Deactivate()
		{
			if (!activeNow) return;
			activeNow = false;
			OnDisableInternal();
		}
		internal virtual void OnAwake() { }
		internal virtual void OnEnableInternal() { }
		internal virtual void OnDisableInternal() { }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		internal List<World.Invocation> invokes = new List<World.Invocation>();

		internal override void ResetState()
		{
			started = false;
			invokes = new List<World.Invocation>();
		}
		internal override void OnAwake() { Messages.Call(this, "Awake", null); }
		internal override void OnEnableInternal() { World.Register(this); Messages.Call(this, "OnEnable", null); }
		internal override void OnDisableInternal() { Messages.Call(this, "OnDisable", null); }

		public static void print(object message) { Debug.Log(message); }

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			invokes.Add(new World.Invocation { method = methodName, at = Time.time + time, repeat = repeatRate });
		}
		public void CancelInvoke(string methodName) { invokes.RemoveAll(i => i.method == methodName); }
	}

	/// <summary>Calls a script's message method by name, as the engine does (any visibility, inherited too).</summary>
	static class Messages
	{
		static readonly Dictionary<(Type, string, bool), MethodInfo> cache = new Dictionary<(Type, string, bool), MethodInfo>();

		public static MethodInfo Find(Type type, string name, bool withArg)
		{
			var key = (type, name, withArg);
			if (cache.TryGetValue(key, out MethodInfo found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && (withArg ? m.GetParameters().Length == 1 : m.GetParameters().Length == 0));
			if (found == null && withArg) found = Find(type, name, false);
			cache[key] = found;
			return found;
		}

		/// <summary>Runs the message; an exception is logged and the frame goes on, as in Unity.</summary>
		public static bool Call(MonoBehaviour mb, string name, object arg)
		{
			MethodInfo m = Find(mb.GetType(), name, arg != null);
			if (m == null) return false;
			try
			{
				m.Invoke(mb, m.GetParameters().Length == 1 ? new[] { arg } : null);
			}
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
			return true;
		}
	}
}
