// Stand-in for the GooglePlayGames SDK: no sign-in service here; leaderboards only log.
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi { }

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        public static bool DebugLogEnabled;
        public static void Activate() { Social.Active = new PlayGamesPlatform(); }
        public void ShowLeaderboardUI(string leaderboardId) { Debug.Log("Leaderboard " + leaderboardId); }
    }
}
