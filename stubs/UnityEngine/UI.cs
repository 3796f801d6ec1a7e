// Stand-in for the Unity engine, written for this project so the game's scripts run headless:
// immediate-mode GUI (GUI.Button answers the host's click), UnityEvents, the UI components and the event
// system. Nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{

	public class GUIStyle
	{
		public GUIStyle() { }
		public int fontSize { get; set; }
	}

	/// <summary>Draws nothing; Button answers true in the pass of the frame in which the host's click falls in its rect.</summary>
	public static class GUI
	{
		static bool clickConsumed;
		public static Color color { get; set; } = Color.white;
		public static int depth { get; set; }

		internal static void BeginPass() { clickConsumed = false; }
		internal static void EndPass() { }

		/// <summary>
		/// Only the first button drawn in an OnGUI pass whose rect holds the press claims the
		/// click. The mouse y is flipped because GUI rects count from the top of the screen.
		/// </summary>
		static bool Clicked(Rect position)
		{
			if (clickConsumed || !Input.GetMouseButtonDown(0)) return false;
			Vector3 m = Input.mousePosition;
			if (!position.Contains(new Vector2(m.x, Screen.height - m.y))) return false;
			clickConsumed = true;
			return true;
		}

		/// <summary>
		/// Answers true in the frame of a left-button press. Unity's GUI.Button instead reports the
		/// click when the button is released over it.
		/// </summary>
		public static bool Button(Rect position, string text) { return Clicked(position); }
		public static bool Button(Rect position, Texture image) { return Clicked(position); }
		public static bool Button(Rect position, string text, GUIStyle style) { return Clicked(position); }
		public static bool Button(Rect position, Texture image, GUIStyle style) { return Clicked(position); }
		public static void Label(Rect position, string text) { }
		public static void Label(Rect position, string text, GUIStyle style) { }
		public static void Label(Rect position, Texture image) { }
		public static void DrawTexture(Rect position, Texture image) { }
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);

	public enum UnityEventCallState { Off = 0, EditorAndRuntime = 1, RuntimeOnly = 2 }

	public class UnityEventBase
	{
		internal readonly List<UnityEventCallState> persistent = new List<UnityEventCallState>();
		public void SetPersistentListenerState(int index, UnityEventCallState state)
		{
			while (persistent.Count <= index) persistent.Add(UnityEventCallState.RuntimeOnly);
			persistent[index] = state;
		}
	}

	public class UnityEvent : UnityEventBase
	{
		readonly List<UnityAction> calls = new List<UnityAction>();
		public void AddListener(UnityAction call) { calls.Add(call); }
		public void RemoveListener(UnityAction call) { calls.Remove(call); }
		public void RemoveAllListeners() { calls.Clear(); }
		public void Invoke()
		{
			foreach (UnityAction call in calls.ToArray()) call();
		}
	}

	public class UnityEvent<T0> : UnityEventBase
	{
		readonly List<UnityAction<T0>> calls = new List<UnityAction<T0>>();
		public void AddListener(UnityAction<T0> call) { calls.Add(call); }
		public void RemoveListener(UnityAction<T0> call) { calls.Remove(call); }
		public void RemoveAllListeners() { calls.Clear(); }
		public void Invoke(T0 arg0)
		{
			foreach (UnityAction<T0> call in calls.ToArray()) call(arg0);
		}
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem : Behaviour
	{
		public static EventSystem current { get; set; }
		internal override void OnEnableInternal() { current = this; }
		/// <summary>No UI raycasts run headless, so the pointer is never over a UI object.</summary>
		public bool IsPointerOverGameObject() { return false; }
	}
}

namespace UnityEngine.UI
{
	using UnityEngine.Events;

	public class Graphic : Behaviour
	{
		public Color color { get; set; } = Color.white;
		public RectTransform rectTransform { get { return (RectTransform)transform; } }
		public Material material { get; set; }
	}

	public class Image : Graphic
	{
		public Sprite sprite { get; set; }
	}

	public class Text : Graphic
	{
		public string text { get; set; } = "";
		public int fontSize { get; set; } = 14;
		/// <summary>The text's width at a nominal glyph width of half the font size.</summary>
		public float preferredWidth { get { return (text ?? "").Length * fontSize * 0.5f; } }
		public bool resizeTextForBestFit { get; set; }
	}

	public class Selectable : Behaviour
	{
		public Image image { get; set; }
	}

	public class Button : Selectable
	{
		public class ButtonClickedEvent : UnityEvent { }
		public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();

		internal override Component CloneComponent()
		{
			var b = (Button)base.CloneComponent();
			b.onClick = new ButtonClickedEvent();
			return b;
		}
	}

	public class Toggle : Selectable
	{
		public bool isOn { get; set; }
	}

	public class Slider : Selectable
	{
		public class SliderEvent : UnityEvent<float> { }
		float _value;
		public SliderEvent onValueChanged { get; set; } = new SliderEvent();
		public float minValue { get; set; } = 0f;
		public float maxValue { get; set; } = 1f;
		public bool wholeNumbers { get; set; }
		public float value
		{
			get { return _value; }
			set
			{
				float v = Mathf.Clamp(value, minValue, maxValue);
				if (wholeNumbers) v = Mathf.Round(v);
				if (v == _value) return;
				_value = v;
				onValueChanged.Invoke(v);
			}
		}
	}

	public class ScrollRect : Behaviour
	{
		public RectTransform content { get; set; }
		public bool horizontal { get; set; } = true;
		public bool vertical { get; set; } = true;
		public Vector2 velocity { get; set; }
	}

	public class ContentSizeFitter : Behaviour
	{
	}
}

namespace UnityEngine.Advertisements { internal class Unused { } }
namespace UnityEngine.SocialPlatforms { internal class Unused { } }
