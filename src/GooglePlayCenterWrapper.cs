/*
 * Wraps the engine's Social API in static calls. Sign-in logs its result, an achievement is
 * unlocked by reporting 100 percent progress, and scores are reported with callbacks that ignore
 * the outcome.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

/// <summary>
/// Sign-in, achievements and leaderboard of the games service, over the engine's Social API.
/// </summary>
public static class GooglePlayCenterWrapper {

	public static bool isSignedIn() {
		// This only reports whether the local user is authenticated now; it does not start
		// sign-in.
		return Social.localUser.authenticated;
	}

	public static void beginSignIn() {
		Social.localUser.Authenticate((bool success) => Debug.Log("Signed in : " + success));
	}

	public static void unlockAchievement(string achievementID) {
		Social.ReportProgress(achievementID, 100.0, (bool success) => { });
	}

	public static void showAcievements() {
		Social.ShowAchievementsUI();
	}

	public static void showLeaderboard(string leaderboardID) {
		Social.ShowLeaderboardUI(leaderboardID);
	}

	public static void SubmitScore(string leaderboardID, long score) {
		Social.ReportScore(score, leaderboardID, (bool success) => { });
	}
}
