using System;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// The player's part: loads the first scene, then reads one command a line from standard input.
/// </summary>
public static class Player
{
	public static void Main(string[] args)
	{
		Launch(args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "prefs.txt"), Environment.TickCount);
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) Do(line);
	}

	public static void Launch(string prefsFile, int seed)
	{
		Scenes.Register();
		Engine.Prefs(prefsFile);
		Engine.Seed(seed);
		Engine.Start("Splash");
	}

	public static void Do(string line)
	{
		string[] word = line.Trim().Split(' ', 2);
		string arg = word.Length > 1 ? word[1] : "";
		try
		{
			switch (word[0])
			{
				case "wait": Engine.Run(Seconds(arg)); break;
				case "tap":
					GameObject target = GameObject.Find(arg);
					if (target == null) Console.WriteLine("no " + arg + " to tap here");
					else Engine.Tap(target);
					break;
				case "hold":
					Engine.Mouse(true, Screen.width / 2f);
					Engine.Run(Seconds(arg));
					Engine.Mouse(false, Screen.width / 2f);
					Engine.Frame();
					break;
				case "swipe":
					if (arg != "left" && arg != "right") throw new FormatException();
					float from = Screen.width * 0.9f, to = Screen.width * 0.1f;
					Engine.Mouse(true, arg == "left" ? from : to);
					Engine.Frame();
					Engine.Mouse(false, arg == "left" ? to : from);
					Engine.Frame();
					break;
				case "key": Engine.Key(Enum.Parse<KeyCode>(arg)); break;
				case "screen":
					string[] size = arg.Split(' ');
					Engine.SetScreen(int.Parse(size[0]), int.Parse(size[1]));
					Engine.Frame();
					break;
				case "show": Engine.Show(); break;
				default: throw new FormatException();
			}
		}
		catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
		{
			Console.WriteLine("unknown command: " + line);
		}
	}

	static float Seconds(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }
}
