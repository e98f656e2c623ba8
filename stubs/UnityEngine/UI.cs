// Stand-in for Unity's engine (UnityEngine, UnityEngine.UI): immediate-mode GUI and its events, and
// the UI components. They keep their values; the host can click a GUI button and type into a field.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum EventType { MouseDown, MouseUp, MouseMove, MouseDrag, KeyDown, KeyUp, ScrollWheel, Repaint, Layout, Used = 12 }
	public class Event
	{
		public EventType type = EventType.Layout;
		public KeyCode keyCode;
		public char character;
		public Vector2 mousePosition;
		public static Event current { get; internal set; } = new Event();
		public void Use() { type = EventType.Used; }
	}

	/// <summary>
	/// The copy constructor ignores its argument, so the copy keeps default fields, while Unity's
	/// GUIStyle(GUIStyle) copies the given style.
	/// </summary>
	public class GUIStyle { public int fontSize; public Color textColor; public GUIStyle() { } public GUIStyle(GUIStyle o) { } }

	public static class GUI
	{
		internal static List<string> clicks = new List<string>();
		internal static string typed = "";
		static string nextName, focused;
		public static Color color = Color.white;
		public static int depth;
		internal static void BeginFrame()
		{
			KeyCode k = KeyCode.None;
			// Key events come from keyboard keys only, not from mouse or joypad buttons (Mouse0 and after).
			foreach (KeyCode c in System.Enum.GetValues(typeof(KeyCode))) if (c != KeyCode.None && c < KeyCode.Mouse0 && Input.down.Contains(Input.KeyName(c))) { k = c; break; }
			Event.current = k == KeyCode.None ? new Event { type = EventType.Repaint } : new Event { type = EventType.KeyDown, keyCode = k };
		}
		internal static void EndFrame() { clicks.Clear(); typed = ""; Event.current = new Event(); }
		internal static void Reset() { clicks.Clear(); typed = ""; nextName = focused = null; }
		public static bool Button(Rect r, string text) { return clicks.Remove(text); }
		public static bool Button(Rect r, string text, GUIStyle s) { return Button(r, text); }
		public static void Label(Rect r, string text) { }
		public static void Label(Rect r, string text, GUIStyle s) { }
		public static string TextField(Rect r, string text) { return TextField(r, text, int.MaxValue); }
		// The text the host typed this frame goes into the field being drawn.
		public static string TextField(Rect r, string text, int maxLength)
		{
			string s = (text ?? "") + typed;
			typed = "";
			nextName = null;
			return s.Length > maxLength ? s.Substring(0, maxLength) : s;
		}
		public static void SetNextControlName(string n) { nextName = n; }
		public static void FocusControl(string n) { focused = n; }
	}
}

namespace UnityEngine.EventSystems
{
	public class UIBehaviour : MonoBehaviour { }
}

namespace UnityEngine.UI
{
	public class Graphic : EventSystems.UIBehaviour
	{
		public Color color = Color.white;
		public Material material;
		public bool raycastTarget = true;
		/// <summary>
		/// Sets color.a at once and ignores duration and ignoreTimeScale; Unity fades the rendered
		/// alpha over the duration and leaves color unchanged.
		/// </summary>
		public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) { color.a = alpha; }
	}
	public class MaskableGraphic : Graphic { }
	public class Text : MaskableGraphic
	{
		public string text = "";
		public int fontSize = 14;
		public Font font;
		public FontStyle fontStyle;
		public TextAnchor alignment;
		public bool resizeTextForBestFit, supportRichText = true;
	}
	public class Image : MaskableGraphic
	{
		public enum Type { Simple, Sliced, Tiled, Filled }
		public Sprite sprite, overrideSprite;
		public Type type;
		public float fillAmount = 1;
		public bool preserveAspect, fillClockwise = true;
	}
	public class Selectable : EventSystems.UIBehaviour { public bool interactable = true; }
	public class Button : Selectable { }
}

namespace UnityEngine
{
	public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }
	public class Canvas : Behaviour { public RenderMode renderMode; public Camera worldCamera; public int sortingOrder; }
}
