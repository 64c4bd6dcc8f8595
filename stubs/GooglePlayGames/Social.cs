// Sign-in service stand-in, written for this project: UnityEngine.Social and the Play Games
// plug-in's PlayGamesPlatform and PlayGamesClientConfiguration. There are no Play Games services
// here: sign-in answers false, reports answer false, and each request is logged with its values.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }
}

namespace UnityEngine
{
    public static class Social
    {
        class LocalUser : ILocalUser
        {
            public bool authenticated { get { return false; } }

            public void Authenticate(Action<bool> callback)
            {
                Debug.Log("Play Games stand-in: Authenticate answers false");
                callback(false);
            }
        }

        public static ILocalUser localUser { get; } = new LocalUser();

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Debug.Log("Play Games stand-in: ReportScore(" + score + ", " + board + ") answers false");
            callback(false);
        }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Debug.Log("Play Games stand-in: ReportProgress(" + achievementID + ", " + progress + ") answers false");
            callback(false);
        }

        /// <summary>
        /// Only logs; Unity's ShowLeaderboardUI opens the platform's leaderboard view.
        /// </summary>
        public static void ShowLeaderboardUI()
        {
            Debug.Log("Play Games stand-in: ShowLeaderboardUI");
        }
    }
}

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration
    {
        public class Builder
        {
            public PlayGamesClientConfiguration Build()
            {
                return new PlayGamesClientConfiguration();
            }
        }
    }
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static void InitializeInstance(BasicApi.PlayGamesClientConfiguration configuration)
        {
            UnityEngine.Debug.Log("Play Games stand-in: InitializeInstance");
        }

        /// <summary>
        /// Gives a fresh object on each call and changes nothing else, whereas the plug-in's
        /// Activate returns its single instance and makes it Social.Active.
        /// </summary>
        public static PlayGamesPlatform Activate()
        {
            UnityEngine.Debug.Log("Play Games stand-in: Activate");
            return new PlayGamesPlatform();
        }
    }
}
