// Stand-in for the Play Games plugin's social platform: Activate makes it Social.Active, and its calls go
// to the client that PlayGamesClientFactory gives.
using System;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		private readonly IPlayGamesClient client;

		private PlayGamesPlatform(IPlayGamesClient client)
		{
			this.client = client;
		}

		public static void Activate()
		{
			Social.Active = new PlayGamesPlatform(PlayGamesClientFactory.GetPlatformPlayGamesClient());
		}

		public ILocalUser localUser { get { return this; } }

		public void Authenticate(Action<bool> callback)
		{
			client.Authenticate(callback);
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			client.UnlockAchievement(achievementID, callback);
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			client.SubmitScore(board, score, callback);
		}

		public void ShowAchievementsUI()
		{
			client.ShowAchievementsUI();
		}

		public void ShowLeaderboardUI()
		{
			client.ShowLeaderboardUI();
		}
	}
}
