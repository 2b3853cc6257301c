namespace GooglePlayGames
{
    using GooglePlayGames.BasicApi;
    using UnityEngine;

    /// <summary>
    /// Creates the Play Games client for the current platform.
    /// </summary>
    internal class PlayGamesClientFactory
    {
        /// <summary>
        /// Gets the platform-specific <see cref="IPlayGamesClient"/>.
        /// </summary>
        /// <returns>The platform-specific Play Games client.</returns>
        internal static IPlayGamesClient GetPlatformPlayGamesClient()
        {
            if (Application.isEditor)
            {
                return new DummyClient();
            }
            else
            {
                return new GooglePlayGames.Android.AndroidClient();
            }
        }
    }
}
