// Stand-in for Unity's engine API, not the engine: no renderer; each GUI call of the frame is recorded as one line.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class GUIStyle
	{
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public enum EventType { Repaint }

	/// <summary>The event of an OnGUI call: the frame calls OnGUI once, as the repaint.</summary>
	public class Event
	{
		public static Event current = new Event();
		public EventType type = EventType.Repaint;
	}

	public class GUISkin : Object
	{
		public GUIStyle textField = new GUIStyle();
		public GUIStyle textArea = new GUIStyle();
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
		public static bool showCursor = true;
	}

	public static class GUI
	{
		public static int depth;
		private static GUISkin current;
		private static readonly GUISkin builtinSkin = new GUISkin();
		internal static List<string> lines = new List<string>();
		internal static bool clicked;
		internal static float clickX, clickY;

		/// <summary>Setting null goes back to the built-in skin.</summary>
		public static GUISkin skin
		{
			get { return current ?? builtinSkin; }
			set { current = value; }
		}

		static void Record(string call, Rect position, string content)
		{
			lines.Add(call + " " + position + " " + content + (current != null ? " [" + current.name + "]" : ""));
		}

		/// <summary>A texture without a name shows its pixel colour.</summary>
		static string Shown(Texture image)
		{
			if (image == null) return "null";
			return image.name ?? ((Texture2D)image).shown.ToString();
		}

		static string Quoted(string text) { return "\"" + text.Replace("\n", "\\n") + "\""; }

		public static void DrawTexture(Rect position, Texture image) { Record("DrawTexture", position, Shown(image)); }
		public static void Label(Rect position, Texture image) { Record("Label", position, Shown(image)); }
		public static void Label(Rect position, Texture image, GUIStyle style) { Record("Label", position, Shown(image)); }
		public static void Label(Rect position, string text, GUIStyle style) { Record("Label", position, Quoted(text)); }

		/// <summary>True when this frame's mouse click lies inside the rectangle.</summary>
		public static bool Button(Rect position, string text)
		{
			Record("Button", position, Quoted(text));
			return clicked && position.Contains(clickX, clickY);
		}

		public static string TextField(Rect position, string text)
		{
			Record("TextField", position, Quoted(text));
			return text;
		}

		public static string TextArea(Rect position, string text)
		{
			Record("TextArea", position, Quoted(text));
			return text;
		}

		public static string TextArea(Rect position, string text, int maxLength) { return TextArea(position, text); }
		public static string TextArea(Rect position, string text, GUIStyle style) { return TextArea(position, text); }
	}
}
