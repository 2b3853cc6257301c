// Stand-in for the Play Games service's clients: the interface PlayGamesPlatform calls, the editor's
// DummyClient that fails every call, and AndroidClient, which signs in and keeps records in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace GooglePlayGames.BasicApi
{
	public interface IPlayGamesClient
	{
		void Authenticate(Action<bool> callback);
		void UnlockAchievement(string achievementId, Action<bool> callback);
		void SubmitScore(string leaderboardId, long score, Action<bool> callback);
		void ShowAchievementsUI();
		void ShowLeaderboardUI();
	}

	public class DummyClient : IPlayGamesClient
	{
		public void Authenticate(Action<bool> callback) { callback(false); }
		public void UnlockAchievement(string achievementId, Action<bool> callback) { callback(false); }
		public void SubmitScore(string leaderboardId, long score, Action<bool> callback) { callback(false); }
		public void ShowAchievementsUI() { }
		public void ShowLeaderboardUI() { }
	}
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Invitation
	{
	}
}

namespace GooglePlayGames.Android
{
	public class AndroidClient : GooglePlayGames.BasicApi.IPlayGamesClient
	{
		private readonly HashSet<string> unlocked = new HashSet<string>();
		private readonly Dictionary<string, long> best = new Dictionary<string, long>();

		public void Authenticate(Action<bool> callback) { callback(true); }

		public void UnlockAchievement(string achievementId, Action<bool> callback)
		{
			unlocked.Add(achievementId);
			callback(true);
		}

		public void SubmitScore(string leaderboardId, long score, Action<bool> callback)
		{
			long old;
			if (!best.TryGetValue(leaderboardId, out old) || score > old) best[leaderboardId] = score;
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
