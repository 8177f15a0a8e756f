using UnityEngine;
using System.Collections;

/// <summary>
/// Helpers shared by the scripts.
/// </summary>
public static class UtilityScript {

	public static void debugLog(string message) {
		Debug.Log(message);
	}

	/// <summary>
	/// Waits on unscaled time, so it also ends while the game is paused.
	/// </summary>
	public static IEnumerator WaitForRealSeconds(float time) {
		float end = Time.realtimeSinceStartup + time;
		while (Time.realtimeSinceStartup < end) {
			yield return null;
		}
	}
}
