// Stand-in for the engine's built-in social platform (Game Center on an iOS device), which Social.Active
// holds until another platform is activated: it signs in, keeps unlocked achievements and best scores in
// memory and prints them when their screens are shown.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SocialPlatforms
{
	public class Local : ISocialPlatform, ILocalUser
	{
		private readonly HashSet<string> unlocked = new HashSet<string>();
		private readonly Dictionary<string, long> best = new Dictionary<string, long>();

		public ILocalUser localUser { get { return this; } }

		public void Authenticate(Action<bool> callback) { callback(true); }

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			unlocked.Add(achievementID);
			callback(true);
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			long old;
			if (!best.TryGetValue(board, out old) || score > old) best[board] = score;
			callback(true);
		}

		public void ShowAchievementsUI()
		{
			Debug.Log("achievements unlocked: " + (unlocked.Count == 0 ? "none" : string.Join(", ", unlocked.OrderBy(id => id))));
		}

		public void ShowLeaderboardUI()
		{
			Debug.Log("leaderboards: " + (best.Count == 0 ? "none" : string.Join(", ", best.OrderBy(p => p.Key).Select(p => p.Key + " " + p.Value))));
		}
	}
}
