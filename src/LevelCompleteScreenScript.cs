/*
 * Runs the level complete screen. On show, it awards coins from the coins and time fields, grades
 * the level with stars and saves the best star count per level and mode in PlayerPrefs. A separate
 * sequence, started through startCalculations, counts the coin and time labels up from zero with
 * iTween. It then pulses the coin label, and when that pulse ends, counts the total up. Next and
 * home load MainMenu with a PlayerPrefs hint for which screen to open; restart reloads gameplay1.
 */
using UnityEngine;
using System.Collections;
using Soomla.Store;
using System.Timers;

public class LevelCompleteScreenScript : ScreenScript
{

	/// <summary>
	/// A grade of n activates stars 0 to n-1 in index order.
	/// </summary>
	public GameObject[] stars = new GameObject[3];
    /// <summary>
    /// coins and time must be set before showPanel, because the awarded total is computed from them
    /// there.
    /// </summary>
    public int coins,time,total;
    public UILabel coinsLabel,timeLabel,totalCoinsLabel;
    public GameObject NextButton;
    public GUIAnimNGUI FBRewardPanel;
    public GameManager gameManagerHandler;

	// Use this for initialization
    void Start()
    {
        // Checked once in Start, so levels above 40 never show the Next button.
        if(GameManager.instance.levelNo > 40)
        {
            NextButton.SetActive(false);
        }
    }

    public override void showPanel()
    {
        // Music is silenced by setting its volume to zero; nothing here restores it.
        GameManager.instance.musicAudioSource.volume = 0f;
    	StartCoroutine(calculateStars());
    	// Integer division counts time at a quarter, rounded down; for example, coins 50 and time
    	// 87 give 50 + 21 = 71.
    	total = coins + time/4;
		 // Each showPanel call grants the total again, both to the store balance and to the
		 // running sum in PlayerPrefs.
		 StoreInventory.GiveItem (Assets.COINS_ITEM_ID,total);
        PlayerPrefs.SetInt(PlayerPrefsTags.coinsEarned, PlayerPrefs.GetInt(PlayerPrefsTags.coinsEarned, 0) + total);
        base.showPanel();
    }	
		
	private IEnumerator calculateStars(){
		// Levels 1 to 3 always earn three stars, whatever the time.
		if (GameManager.instance.levelNo == 1 || GameManager.instance.levelNo == 2 || GameManager.instance.levelNo == 3) {
			for (int i = 0; i < 3; i++) {					 
				stars [i].SetActive (true);
				stars [i].GetComponent<GUIAnimNGUI> ().MoveIn (GUIAnimSystemNGUI.eGUIMove.Self);
				// Each star's move-in starts half a second after the previous one.
				yield return new WaitForSeconds(0.5f);
			}
            // The key joins the level number, "stars" and the game mode, so level 5 gives "5stars"
            // followed by the mode. The saved value is only raised, never lowered.
            int savedStars = PlayerPrefs.GetInt(GameManager.instance.levelNo + "stars" + GameManager.instance.gameMode , 0);
            if(savedStars <3)
            PlayerPrefs.SetInt(GameManager.instance.levelNo+ "stars"+GameManager.instance.gameMode, 3);
		} else {
			// Trashing anything caps the grade at two stars: a ratio of 10 or more gives two
			// stars, and anything lower gives one.
			if(GameManager.instance.isTrashSomething)
			{
			// The ratio is levelTime divided by totalTime, times 100; with float values 30 and
			// 120, it is 25.
			float temp = GameManager.instance.levelTime/GameManager.instance.totalTime*100;
			UtilityScript.debugLog(temp.ToString());
			if (temp >= 10) {
				for (int i = 0; i < 2; i++) {					 
					stars [i].SetActive (true);
						stars [i].GetComponent<GUIAnimNGUI> ().MoveIn (GUIAnimSystemNGUI.eGUIMove.Self);
					
						yield return new WaitForSeconds(0.5f);
				}
                int savedStars = PlayerPrefs.GetInt(GameManager.instance.levelNo + "stars" + GameManager.instance.gameMode , 0);
                if(savedStars <2)
				PlayerPrefs.SetInt(GameManager.instance.levelNo+ "stars" + GameManager.instance.gameMode, 2);
			} else {
				for (int i = 0; i < 1; i++) {				 
					stars [i].SetActive (true);
						stars [i].GetComponent<GUIAnimNGUI> ().MoveIn (GUIAnimSystemNGUI.eGUIMove.Self);
					
						yield return new WaitForSeconds(0.5f);
				}
                int savedStars = PlayerPrefs.GetInt(GameManager.instance.levelNo + "stars" + GameManager.instance.gameMode , 0);
                if(savedStars <1)
				PlayerPrefs.SetInt(GameManager.instance.levelNo + "stars" + GameManager.instance .gameMode, 1);
				}
				
		}else{
				float temp = GameManager.instance.levelTime/GameManager.instance.totalTime*100;
				UtilityScript.debugLog(temp.ToString());
			
				// Without trash, a ratio above 20 gives three stars, 10 to 20 gives two, and under
				// 10 gives one; for example, 25 gives three and exactly 20 gives two.
				if (temp > 20) {
				for (int i = 0; i < 3; i++) {					 
					stars [i].SetActive (true);
						stars [i].GetComponent<GUIAnimNGUI> ().MoveIn (GUIAnimSystemNGUI.eGUIMove.Self);
					
						yield return new WaitForSeconds(0.5f);
				}
                int savedStars = PlayerPrefs.GetInt(GameManager.instance.levelNo + "stars" + GameManager.instance.gameMode , 0);
                if(savedStars <3)
				PlayerPrefs.SetInt(GameManager.instance.levelNo + "stars" +GameManager.instance.gameMode , 3);
			
			}
				else if (temp >= 10 && temp <= 20) {
				for (int i = 0; i < 2; i++) {					 
					stars [i].SetActive (true);
						stars [i].GetComponent<GUIAnimNGUI> ().MoveIn (GUIAnimSystemNGUI.eGUIMove.Self);
					
						yield return new WaitForSeconds(0.5f);
				}
                int savedStars = PlayerPrefs.GetInt(GameManager.instance.levelNo + "stars" + GameManager.instance.gameMode , 0);
                if(savedStars <2)
				PlayerPrefs.SetInt(GameManager.instance.levelNo + "stars" + GameManager.instance .gameMode, 2);
				
			} else if(temp < 10) {
				for (int i = 0; i < 1; i++) {				 
					stars [i].SetActive (true);
						stars [i].GetComponent<GUIAnimNGUI> ().MoveIn (GUIAnimSystemNGUI.eGUIMove.Self);
					
						yield return new WaitForSeconds(0.5f);
				}
                int savedStars = PlayerPrefs.GetInt(GameManager.instance.levelNo + "stars" + GameManager.instance.gameMode , 0);
                if(savedStars <1)
				PlayerPrefs.SetInt(GameManager.instance.levelNo + "stars" + GameManager.instance .gameMode, 1);
				}
			}
			
				}
    	
    }
    
    /// <summary>
    /// After the delay, the coin and time count-ups are both started at once, so they run side by
    /// side over the same second.
    /// </summary>
    public IEnumerator startCalculations(int delay)
    {
        yield return StartCoroutine(UtilityScript.WaitForRealSeconds(delay));
        calCulateCoins(coins);
        calculateTime(time);
    }
    
    private void calculateTime(float to)
    {
        // iTween calls ontweenUpdateTime and ontweenCompleteTime by name on this GameObject, so
        // renaming those methods stops the callbacks without any error. The upper bound is read
        // from the time field.
        iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", time, "time", 1, "onupdate", "ontweenUpdateTime", "oncomplete", "ontweenCompleteTime"));
    }
    
    private void calCulateCoins(int to)
    {
        iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", coins, "time", 1, "onupdate", "ontweenUpdateCoins", "oncomplete", "ontweenCompleteCoins"));
    }

    /// <summary>
    /// Called on every iTween update, so the coin sound repeats for each step of the one-second
    /// count.
    /// </summary>
    private void ontweenUpdateTime(int newValue)
    {
        GameManager.instance.playeCoinSound();
        timeLabel.text = newValue.ToString();
    }
    
    private void ontweenUpdateCoins(int newValue)
    {
        GameManager.instance.playeCoinSound();
        coinsLabel.text = newValue.ToString();
    }
    
    /// <summary>
    /// Hooks calculateTotal onto the coin label's scale tween, so the total count starts only when
    /// this pulse finishes. Its argument, coins + time/4, is the same total that showPanel awarded.
    /// </summary>
    private void ontweenCompleteCoins()
    {
        EventDelegate onClick = new EventDelegate(this, "calculateTotal");
        onClick.parameters[0].value = coins + (time/4);
        EventDelegate.Add(coinsLabel.GetComponent<TweenScale>().onFinished, onClick);
        coinsLabel.GetComponent<TweenScale>().PlayForward();
        coinsLabel.GetComponent<TweenColor>().PlayForward();
    }

    private void ontweenCompleteTime()
    {
        timeLabel.GetComponent<TweenScale>().PlayForward();
        timeLabel.GetComponent<TweenColor>().PlayForward();
    }

    /// <summary>
    /// Counts the total label from 0 to the given value over one second, using the same name-based
    /// iTween callbacks as the other counts.
    /// </summary>
    private void calculateTotal(float to)
    {
        iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", to, "time", 1, "onupdate", "ontweenUpdateTotal", "oncomplete", "ontweenCompleteTotal"));
    }

    private void ontweenUpdateTotal(int newValue)
    {
        GameManager.instance.playeCoinSound();
        totalCoinsLabel.text = newValue.ToString();
    }
    private void ontweenCompleteTotal()
    {
        totalCoinsLabel.GetComponent<TweenScale>().PlayForward();
        totalCoinsLabel.GetComponent<TweenColor>().PlayForward();
        GameManager.instance.playClip(GameManager.instance.purchaseClip);
    }

    public void Next()
    {
        // Stores the next level number and asks MainMenu to open level selection, then loads that
        // scene.
        PlayerPrefs.SetInt(PlayerPrefsTags.LEVELNO, GameManager.instance.levelNo + 1);

        PlayerPrefs.SetString(PlayerPrefsTags.WhatToLoad, PlayerPrefsTags.LEVELSELECTION);

        Application.LoadLevel("MainMenu");
    }

    public void restart()
    {
        Application.LoadLevel("gameplay1");
    }

    public void home()
    {
        // Orders served and scores are saved before the scene change; Next and restart don't do
        // this.
        gameManagerHandler.saveOrdersServedAndScores();
        PlayerPrefs.SetString(PlayerPrefsTags.WhatToLoad, PlayerPrefsTags.MAINMENU);
        Application.LoadLevel("MainMenu");
    }

    public void ClosePanel(GUIAnimNGUI panel)
    {
        // Slides the given panel out together with its children.
        panel.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
    }
}
