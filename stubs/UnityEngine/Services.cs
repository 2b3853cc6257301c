// Stand-in for Unity's static services: Time, Screen, Input, Application, Resources, PlayerPrefs, Debug, Social.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	/// <summary>
	/// Screen.width and Screen.height here are writable fields that start at 1080 by 1920. In Unity
	/// they are read-only and report the real screen.
	/// </summary>
	public static class Time
	{
		internal static double now;
		public static float time { get { return (float)now; } }
		public static float deltaTime { get { return Engine.frameTime * timeScale; } }
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int width = 1080, height = 1920;
	}

	public enum KeyCode { None, Backspace, Escape }

	public static class Input
	{
		internal static bool held, wasHeld;
		internal static KeyCode key;
		public static Vector3 mousePosition;
		public static bool GetKeyDown(KeyCode k) { return key == k; }
		/// <summary>
		/// The button number is ignored, so every button reads the same held state. Unity tracks
		/// buttons 0, 1 and 2 apart.
		/// </summary>
		public static bool GetMouseButton(int button) { return held; }
		public static bool GetMouseButtonDown(int button) { return held && !wasHeld; }
		public static bool GetMouseButtonUp(int button) { return !held && wasHeld; }
	}

	public static class Application
	{
		public static bool isEditor { get { return false; } }
		public static void LoadLevel(string name) { Engine.nextScene = name; }
		public static void Quit() { Engine.quit = true; }
		/// <summary>
		/// This only logs the address, where Unity opens it in the browser.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("open " + url); }
	}

	/// <summary>Reads the Resources folder copied beside the build: audio files load as AudioClip, images as Sprite.</summary>
	public static class Resources
	{
		static Object Asset(string file)
		{
			Object asset = Path.GetExtension(file) == ".wav" ? new AudioClip() : new Sprite();
			asset.name = Path.GetFileNameWithoutExtension(file);
			return asset;
		}
		static string Root { get { return Path.Combine(AppContext.BaseDirectory, "Resources"); } }

		public static Object Load(string path)
		{
			var dir = Path.Combine(Root, Path.GetDirectoryName(path));
			if (!Directory.Exists(dir)) return null;
			var file = Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault();
			return file == null ? null : Asset(file);
		}
		public static T[] LoadAll<T>(string path) where T : Object
		{
			var dir = Path.Combine(Root, path);
			if (!Directory.Exists(dir)) return new T[0];
			return Directory.GetFiles(dir).OrderBy(f => f).Select(Asset).OfType<T>().ToArray();
		}
	}

	/// <summary>Kept in one file (set by the host), one "key=value" a line, written on each set.</summary>
	public static class PlayerPrefs
	{
		static string file;
		static Dictionary<string, string> values = new Dictionary<string, string>();

		internal static void Open(string path)
		{
			file = path;
			values = File.Exists(path)
				? File.ReadAllLines(path).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1])
				: new Dictionary<string, string>();
		}
		public static string GetString(string key, string defaultValue)
		{
			string v;
			return values.TryGetValue(key, out v) ? v : defaultValue;
		}
		public static void SetString(string key, string value)
		{
			values[key] = value;
			// Unity defers the disk write to PlayerPrefs.Save or quit.
			if (file != null) File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Print(message.ToString()); }
	}

	public static class Social
	{
		/// <summary>
		/// Active is null until the host sets it, so every member throws. Unity falls back to its
		/// local platform.
		/// </summary>
		public static ISocialPlatform Active;
		public static ILocalUser localUser { get { return Active.localUser; } }
		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) { Active.ReportProgress(achievementID, progress, callback); }
		public static void ReportScore(long score, string board, Action<bool> callback) { Active.ReportScore(score, board, callback); }
		public static void ShowAchievementsUI() { Active.ShowAchievementsUI(); }
		public static void ShowLeaderboardUI() { Active.ShowLeaderboardUI(); }
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		void Authenticate(Action<bool> callback);
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportProgress(string achievementID, double progress, Action<bool> callback);
		void ReportScore(long score, string board, Action<bool> callback);
		void ShowAchievementsUI();
		void ShowLeaderboardUI();
	}
}
