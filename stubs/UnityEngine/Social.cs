// Stand-in for the Unity engine's Social API and the sign-in service behind it: a local user signs
// in when asked; achievements, scores and the boards asked for are printed.
using System;
using UnityEngine.SocialPlatforms.Impl;

namespace UnityEngine.SocialPlatforms.Impl
{
    public sealed class LocalUser
    {
        public bool authenticated { get; internal set; }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            Engine.Print("Social: signed in");
            callback?.Invoke(true);
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public static class Social
    {
        public static LocalUser localUser { get; private set; } = new LocalUser();

        static Social() { Engine.Resetting += () => localUser = new LocalUser(); }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Engine.Print("Social: achievement " + achievementID + " " + progress + "%");
            callback?.Invoke(true);
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Engine.Print("Social: score " + score + " on " + board);
            callback?.Invoke(true);
        }

        public static void ShowAchievementsUI() { Engine.Print("Social: achievements shown"); }
        public static void ShowLeaderboardUI(string board) { Engine.Print("Social: leaderboard " + board + " shown"); }
    }
}
