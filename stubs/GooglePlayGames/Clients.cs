// Stand-in for the Play Games service's clients: the interface PlayGamesPlatform calls, the editor's
// DummyClient that fails every call, and AndroidClient, which signs in and keeps records in memory.
using System;
using UnityEngine.SocialPlatforms;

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
	/// <summary>Signs in and keeps records in memory, as the engine's built-in platform does: it hands on to it.</summary>
	public class AndroidClient : GooglePlayGames.BasicApi.IPlayGamesClient
	{
		private readonly Local records = new Local();

		public void Authenticate(Action<bool> callback) { records.Authenticate(callback); }
		public void UnlockAchievement(string achievementId, Action<bool> callback) { records.ReportProgress(achievementId, 100, callback); }
		public void SubmitScore(string leaderboardId, long score, Action<bool> callback) { records.ReportScore(score, leaderboardId, callback); }
		public void ShowAchievementsUI() { records.ShowAchievementsUI(); }
		public void ShowLeaderboardUI() { records.ShowLeaderboardUI(); }
	}
}
