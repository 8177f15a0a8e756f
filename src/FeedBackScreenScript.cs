/*
 * Feedback prompt answers: yes opens a web page and no starts an email. Both answers set "rated"
 * to 1 and hide the panel.
 */
using UnityEngine;

public class FeedBackScreenScript : ScreenScript
{
	public void yesClick()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.melrovik.master.cook.kitchen.fever");
		PlayerPrefs.SetInt("rated",1);
		hidePanel();
	}
	public void noClick()
	{
		ConsoliGSSUtills.SendEmail("Issues with Kitchen Fever Master Cook V#"+ConsoliAds.Instance.bundleVersion);
		
		PlayerPrefs.SetInt("rated",1);
		hidePanel();
	}
}
