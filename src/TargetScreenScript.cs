using UnityEngine;

/// <summary>
/// Level start panel with the time, the customers to serve and the level; Play starts the game.
/// </summary>
public class TargetScreenScript : ScreenScript {

	public UILabel timeLabel;
	public UILabel customersLabel;
	public UILabel level;
	public GameObject watchVideoBtn;

	public void play() {
		hidePanel();
		GameManager.instance.gameplayScreenScript.showPanel();
		GameManager.instance.startGame();
	}

	/// <summary>
	/// The finished video gives 30 more seconds through GameManager.incentivizeUsers.
	/// </summary>
	public void watchVideo() {
		GameManager.instance.watchVideoString = "time";
		ConsoliGSSUtills.showAd(4);
		ConsoliGSSUtills.logScreen("WatchVideoTarget");
	}
}
