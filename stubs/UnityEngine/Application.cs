// Stand-in for Unity's engine API, not the engine: scene loading, time and PlayerPrefs kept in a plain text file.
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>The load happens at the end of the frame; an unknown name is printed and nothing loads.</summary>
		public static void LoadLevel(string name) { Engine.RequestLoad(Engine.SceneIndex(name), name); }
		public static void LoadLevel(int index) { Engine.RequestLoad(index, "#" + index); }
		public static void Quit() { Engine.Quit(); }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale = 1;
	}

	/// <summary>Ints, floats and strings kept in a text file; a missing key reads 0 or "".</summary>
	public static class PlayerPrefs
	{
		/// <summary>The host or a test may point it elsewhere.</summary>
		public static string path = "playerprefs.txt";
		private static Dictionary<string, string> values;
		private static string loadedFrom;

		static Dictionary<string, string> Values()
		{
			if (values == null || loadedFrom != path)
			{
				values = new Dictionary<string, string>();
				loadedFrom = path;
				if (File.Exists(path))
					foreach (string line in File.ReadAllLines(path))
					{
						int tab = line.IndexOf('\t');
						if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1);
					}
			}
			return values;
		}

		static string Get(string key, string kind)
		{
			string v;
			return Values().TryGetValue(key, out v) && v.StartsWith(kind + ":") ? v.Substring(kind.Length + 1) : null;
		}

		public static void SetInt(string key, int value) { Values()[key] = "i:" + value.ToString(CultureInfo.InvariantCulture); }
		public static void SetFloat(string key, float value) { Values()[key] = "f:" + value.ToString("R", CultureInfo.InvariantCulture); }
		public static void SetString(string key, string value) { Values()[key] = "s:" + value; }
		public static int GetInt(string key) { string v = Get(key, "i"); return v == null ? 0 : int.Parse(v, CultureInfo.InvariantCulture); }
		public static float GetFloat(string key) { string v = Get(key, "f"); return v == null ? 0 : float.Parse(v, CultureInfo.InvariantCulture); }
		public static string GetString(string key) { return Get(key, "s") ?? ""; }

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> entry in Values()) lines.Add(entry.Key + "\t" + entry.Value);
			File.WriteAllLines(path, lines);
		}
	}
}
