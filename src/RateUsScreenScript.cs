/*
 * Rate prompt: not now hides it, never stores rated=1, and rate opens feedback.
 */
using UnityEngine;

public class RateUsScreenScript : ScreenScript {

	public void notNow() {
		hidePanel();
	}
	
	public void never() {
		PlayerPrefs.SetInt("rated", 1);
		hidePanel();
	}
	
	public void rate() {
		GameManager.instance.feedbackScreenScript.showPanel();
		hidePanel();
	}
}
