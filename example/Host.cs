// The host's part, which the Unity editor and player do for the game: starts at build index 0 or a
// named scene, reads one command a line from standard input and prints what the engine shows.
using System;
using System.Globalization;
using System.Text;
using UnityEngine;

public static class Host
{
	public static void Main(string[] args)
	{
		Scenes.Register();
		if (args.Length > 0 && Array.IndexOf(Scenes.build, args[0]) < 0)
		{
			Console.WriteLine("Scene " + args[0] + " is not in the build: " + string.Join(", ", Scenes.build));
			return;
		}
		if (args.Length > 0) Engine.Start(args[0]); else Engine.Start(0);
		string line;
		while (!Engine.quitting && (line = Console.ReadLine()) != null) Execute(line);
	}

	/// <summary>wait SECONDS, press NAME, hold NAME, release NAME, axis NAME VALUE, click X Y, show.</summary>
	public static void Execute(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (words.Length == 0 ? "" : words[0])
			{
				case "": break;
				case "wait": Engine.Run(Number(words[1])); break;
				case "press": Input.Press(words[1]); Engine.Frame(); break;
				case "hold": Input.Hold(words[1]); break;
				case "release": Input.Release(words[1]); break;
				case "axis": Input.SetAxis(words[1], Number(words[2])); break;
				case "click": Input.Click(Number(words[1]), Number(words[2])); break;
				case "show": Engine.output.Write(Show()); break;
				default: throw new FormatException();
			}
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
		{
			Engine.output.WriteLine("Unknown command: " + line + " (wait SECONDS, press NAME, hold NAME, release NAME, axis NAME VALUE, click X Y, show)");
		}
	}

	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	/// <summary>The GUI lines of the last frame, then each live object and what it shows.</summary>
	public static string Show()
	{
		StringBuilder s = new StringBuilder("GUI:\n");
		foreach (string call in Engine.guiLines) s.Append("  ").Append(call).Append('\n');
		s.Append("Objects:\n");
		foreach (GameObject o in Engine.LiveObjects())
		{
			s.Append("  ").Append(o.name).Append(' ').Append(o.transform.position);
			if (o.renderer != null)
				s.Append(" material ").Append(o.renderer.material == null ? "none" : o.renderer.material.name).Append(o.renderer.enabled ? " shown" : " hidden");
			if (o.animation != null && o.animation.playing != null)
			{
				s.Append(" animation ").Append(o.animation.playing);
				float speed = o.animation[o.animation.playing].speed;
				if (speed != 1) s.Append(" speed ").Append(speed.ToString(CultureInfo.InvariantCulture));
			}
			if (o.audio != null && o.audio.isPlaying) s.Append(" audio ").Append(o.audio.clip.name).Append(o.audio.loop ? " loop" : "");
			if (o.guiTexture != null && o.guiTexture.texture != null) s.Append(" texture ").Append(o.guiTexture.texture.name);
			s.Append('\n');
		}
		return s.ToString();
	}
}
