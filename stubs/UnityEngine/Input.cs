// Stand-in for Unity's engine API, not the engine: buttons, keys and axes as the host sets them.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { P, Y }

	/// <summary>A press is down only in the frame it happens; a held button stays down until released.</summary>
	public static class Input
	{
		private static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		private static readonly HashSet<string> held = new HashSet<string>();
		private static HashSet<string> down = new HashSet<string>();
		private static HashSet<string> downNext = new HashSet<string>();
		private static readonly HashSet<string> releaseAfterFrame = new HashSet<string>();
		private static float[] click;

		public static float GetAxis(string axisName) { float v; return axes.TryGetValue(axisName, out v) ? v : 0; }
		public static bool GetButton(string buttonName) { return held.Contains(buttonName); }
		public static bool GetButtonDown(string buttonName) { return down.Contains(buttonName); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key.ToString()); }

		// Host side: what the player does, applied from the next frame.
		public static void Press(string name) { Hold(name); releaseAfterFrame.Add(name); }
		public static void Hold(string name) { held.Add(name); downNext.Add(name); }
		public static void Release(string name) { held.Remove(name); releaseAfterFrame.Remove(name); }
		public static void SetAxis(string name, float value) { axes[name] = value; }
		public static void Click(float x, float y) { click = new[] { x, y }; }

		public static void Clear()
		{
			axes.Clear(); held.Clear(); down.Clear(); downNext.Clear(); releaseAfterFrame.Clear(); click = null;
		}

		internal static void BeginFrame()
		{
			down = downNext;
			downNext = new HashSet<string>();
			GUI.clicked = click != null;
			if (click != null) { GUI.clickX = click[0]; GUI.clickY = click[1]; }
			click = null;
		}

		internal static void EndFrame()
		{
			held.ExceptWith(releaseAfterFrame);
			releaseAfterFrame.Clear();
			down.Clear();
			GUI.clicked = false;
		}
	}
}
