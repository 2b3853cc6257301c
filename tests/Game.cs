using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as a fresh launch (the statics that start-up initialises set back) and plays it by
/// the example's commands.
/// </summary>
static class Game
{
	/// <summary>With this seed, the first level played from a fresh launch and left to fall straight lands on the treasure.</summary>
	public const int Winning = 4;

	public static string Launch(string prefs = null, int seed = 1)
	{
		GV.appstore = GV.STORE.google;
		GV.state = GV.STATE.play;
		GV.spd_scale = 1;
		typeof(AdMobManager).GetField("hidden", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, true);
		Engine.SetScreen(1080, 1920);
		prefs = prefs ?? Path.GetTempFileName();
		Player.Launch(prefs, seed);
		return prefs;
	}

	/// <summary>Launch, wait out the splash, tap it, and arrive at Intro.</summary>
	public static string Intro(string prefs = null, int seed = 1)
	{
		prefs = Launch(prefs, seed);
		Do("wait 1.1", "tap Splash", "wait 0.5");
		return prefs;
	}

	/// <summary>From a fresh launch, the first level through Level select and the tutorial, left to fall to its end.</summary>
	public static string FirstLevel(int seed = Winning, string prefs = null)
	{
		prefs = Intro(prefs, seed);
		Do("tap Play", "wait 0.5", "tap Level Menu 0", "wait 4", "tap Tutorial", "wait 1", "tap Tutorial", "wait 25");
		return prefs;
	}

	/// <summary>Starts a level at once, the tutorial taken as seen, and runs until the lizard falls.</summary>
	public static void Play(int level)
	{
		GV.tutorial_on = 0;
		GV.level = level;
		Application.LoadLevel("Play");
		Do("wait 3");
	}

	/// <summary>Puts the falling lizard on the chest, which stands at the ground's height.</summary>
	public static void Land()
	{
		GameObject.Find("Iguana").transform.position = GameObject.Find("Treasure").transform.position;
		Do("wait 1.5");
	}

	public static void Do(params string[] lines)
	{
		foreach (var line in lines) Player.Do(line);
	}

	public static GameObject Find(params string[] path)
	{
		var t = GameObject.Find(path[0]).transform;
		foreach (var name in path.Skip(1)) t = t.Find(name);
		return t.gameObject;
	}

	public static string Text(params string[] path) { return Find(path).GetComponent<TextMesh>().text; }
	public static string Sprite(params string[] path) { return Find(path).GetComponent<SpriteRenderer>().sprite.name; }
	public static int Count(string line) { return Engine.lines.Count(l => l == line); }
}
