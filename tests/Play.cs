using System.IO;
using UnityEngine;

// The game keeps its state in statics, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the example's scenes with PlayerPrefs in a temporary file and plays them with the example's commands.</summary>
static class Play
{
	static readonly StringWriter printed = new StringWriter();

	static Play()
	{
		Scenes.Register();
		Engine.output = printed;
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "tests-playerprefs.txt");
	}

	/// <summary>A fresh save with a new game in it, then the scene.</summary>
	public static void Start(string scene)
	{
		File.Delete(PlayerPrefs.path);
		Static_Game.NewGame();
		Restart(scene);
	}

	/// <summary>The scene again, with what was saved so far.</summary>
	public static void Restart(string scene)
	{
		printed.GetStringBuilder().Clear();
		Engine.Start(scene);
	}

	/// <summary>Runs the commands and gives what they printed.</summary>
	public static string Run(params string[] commands)
	{
		int from = printed.GetStringBuilder().Length;
		foreach (string command in commands) Host.Execute(command);
		return printed.ToString().Substring(from);
	}

	/// <summary>One push of an axis and back to rest.</summary>
	public static string Push(string axis, int value, int times = 1)
	{
		string printedNow = "";
		for (int i = 0; i < times; i++)
			printedNow += Run("axis " + axis + " " + value, "wait 0.1", "axis " + axis + " 0", "wait 0.1");
		return printedNow;
	}

	public static string Gui { get { return string.Join("\n", Engine.guiLines); } }
	public static GameObject Find(string name) { return GameObject.Find(name); }
}
