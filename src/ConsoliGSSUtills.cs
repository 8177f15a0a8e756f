using UnityEngine;

/// <summary>
/// The game's wrapper of the ad SDK and its screen log. Ad 4 is the rewarded video; a watched video
/// is handed to the shop while it is moved in (in the menu or in a level), else to the gameplay's
/// GameManager.
/// </summary>
public static class ConsoliGSSUtills {

	static ConsoliGSSUtills() {
		ConsoliAds.onRewardedVideoAdCompleted += onRewardedVideoCompleted;
	}

	public static void logScreen(string screenName) {
		Debug.Log("Screen : " + screenName);
	}

	public static void showAd(int sceneIndex) {
		if (sceneIndex == 4) {
			ConsoliAds.Instance.ShowRewardedVideo(sceneIndex);
		} else {
			ConsoliAds.Instance.ShowInterstitial(sceneIndex);
		}
	}

	public static void showBanner() {
		ConsoliAds.Instance.ShowBanner();
	}

	public static void hideBanner() {
		ConsoliAds.Instance.HideBanner();
	}

	public static void SendEmail(string subject) {
		Application.OpenURL("mailto:" + PlayerPrefsTags.emailID + "?subject=" + System.Uri.EscapeDataString(subject));
	}

	static void onRewardedVideoCompleted() {
		if (GameManager.instance != null && !GameManager.instance.storeScreen.m_MoveIn.Began) {
			GameManager.instance.incentivizeUsers();
		} else if (StoreScreenScript.instance != null) {
			StoreScreenScript.instance.incentivizeUsers();
		}
	}
}
