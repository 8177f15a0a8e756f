/*
 * Shows one level button's state and star rating for the current game mode, reading progress from
 * PlayerPrefs keys built from the level number, "completed" or "stars", and the mode.
 * checkLevelNow must run before onPress, since onPress opens the level only when the cached state
 * is 1 or 2.
 */
using UnityEngine;

public class LevelsInfoScript : MonoBehaviour {

	GameManager.GameMode mode ;

	public int levelToLoad ;

	private int stars;
	private int levelState;

	public GameObject completed ;
	public GameObject notCompleted;
	public GameObject locked ;

	public GameObject[] starsobjects = new GameObject[3] ;
	public GameObject levelname ;

	public void checkLevelNow ()
	{
		for (int i = 0; i < 3; i++) {
			starsobjects[i].GetComponent<UISprite>().spriteName = "stardull";
		}

		mode = (GameManager.GameMode) PlayerPrefs.GetInt(PlayerPrefsTags.GAMEMODE , 0);

		// States are 0 locked, 1 unlocked but unfinished, and 2 completed; the enum is appended by
		// name, so level 3 in BreakFast reads "3completedBreakFast".
		levelState = PlayerPrefs.GetInt(levelToLoad + "completed"+mode ,0);
		// Level 1 can never be locked; writing state 1 back means later reads find it unlocked.
		if(levelToLoad == 1 && levelState == 0)
		{
			PlayerPrefs.SetInt(levelToLoad + "completed"+mode,1);
			levelState =1 ;
		}
		stars = PlayerPrefs.GetInt(levelToLoad + "stars"+mode ,0);

		if(levelState == 1)
		{
			completed.SetActive(false);
			notCompleted.SetActive(true);
			locked.SetActive(false);
			levelname.SetActive(true);
		
		}
		else
		if(levelState == 2)
		{
			completed.SetActive(true);
			notCompleted.SetActive(false);
			locked.SetActive(false);
			levelname.SetActive(true);
		}
		else
		if(levelState == 0)
		{
			completed.SetActive(false);
			notCompleted.SetActive(false);
			locked.SetActive(true);
			levelname.SetActive(false);
		

		}
		// Stars light from the left, so 2 stars turns indices 0 and 1 to "star" and leaves index 2
		// dull.
		if(stars > 0)
		{
			for(int i =0;i<stars ; i++ )
			{
				starsobjects[i].GetComponent<UISprite>().spriteName = "star";
			}	

		}
	}


	public void onPress () {

		if(levelState >= 1 && levelState <= 2)
		{
			PlayerPrefs.SetInt(PlayerPrefsTags.LEVELNO,levelToLoad);

			PlayerPrefs.SetInt("load",1);

			Application.LoadLevel("gameplay1");
			ConsoliGSSUtills.hideBanner();

		}
	}
}
