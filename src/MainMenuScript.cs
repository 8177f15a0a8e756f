/*
 * Runs the main menu scene: restores the sound and music settings, starts the Soomla store, and
 * slides NGUI panels in and out through GUIAnimNGUI. The panel on screen is kept in lastMenu, so
 * the next load routine can move it out before moving its own panel in. Start opens the panel
 * named by the WhatToLoad preference through whatToShowRoutine, which also shows purchase offers.
 * OnDisable and pausing reset that preference to the main menu. Store events grant bundle contents
 * after a purchase and then check the perfect kitchen achievement. isSettingsOn tracks the
 * settings panel, so most transitions close it first.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using Soomla.Store;

public class MainMenuScript : MonoBehaviour {

	public UISprite femaleEyes ;
	public UISprite maleEyes ;

	public UILabel chefsName ;
	public UILabel ordersServed ;
	public UILabel levelAchieved ;
	public UILabel coinsEarned ;

	public GUIAnimNGUI levelSelection;
	public GUIAnimNGUI mainMenu;
	public GUIAnimNGUI worldSelection;
	public GUIAnimNGUI ShopMenu;
	/// <summary>
	/// Panel currently shown by a load routine; null until the first one runs, so each routine
	/// checks it before calling MoveOut.
	/// </summary>
	public GUIAnimNGUI lastMenu;
	public GUIAnimNGUI chefsHelperPack ;
	public GUIAnimNGUI limitedTimeOffer ;
	public GUIAnimNGUI unlockEverything ;

	private int fastFoodTotalLevels ;

	private int breafastTotalLevels ;

	public GUIAnimNGUI settings ;
	public GUIAnimNGUI chefsProfile;

	public UISprite SocialBtn;

	/// <summary>
	/// Level buttons refreshed through checkLevelNow each time level selection opens.
	/// </summary>
	public LevelsInfoScript[] levelInfoScript ;
	private bool isMusicOn;
	private bool isSoundOn;
	
	private bool isSettingsOn ;

	public UISprite musicSprite ;
	public UISprite soundSprite ;
	public AudioClip purchasedClip;
	public AudioClip invalidClip;
	public GameObject sceneBlocker;
	public AudioSource musicSource;
	/// <summary>
	/// Offer names that match cases in whatToShowRoutine; one is picked at random when an offer is
	/// due.
	/// </summary>
	string[] listOfThingsToShow = {"chefshelp" , "unlockeverything" , "starterpack"};

	public static MainMenuScript instance ;

	/// <summary>
	/// Set when the main menu opens through whatToShowRoutine; Close consumes it once to prompt for
	/// a chef name.
	/// </summary>
	bool showProfileBool;

	/// <summary>
	/// Never assigned or read.
	/// </summary>
	static Dictionary<string, int> iu;

	/// <summary>
	/// Handlers are removed again in OnDisable, so a destroyed menu gets no store callbacks.
	/// </summary>
	void OnEnable()
	{
		StoreEvents.OnSoomlaStoreInitialized += onStoreInitialized;
		StoreEvents.OnItemPurchased += onItemPurchased;
		 
	}
	void OnDisable()
	{
		StoreEvents.OnSoomlaStoreInitialized -= onStoreInitialized;
		StoreEvents.OnItemPurchased -= onItemPurchased;

		// Start reads this preference, so the next load of this scene opens the main menu unless
		// something else rewrites it first.
		PlayerPrefs.SetString(PlayerPrefsTags.WhatToLoad, PlayerPrefsTags.MAINMENU);
	}

	/// <summary>
	/// Runs for every completed purchase; bundle items are granted here, and each offer panel is
	/// moved out once it has been bought.
	/// </summary>
	void onItemPurchased(PurchasableVirtualItem pvi, string s)
	{
		if (pvi.ItemId == Assets.UNLOCK_EVERYTHING_ID)
		{
			unlockEverything.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);

			// Unlock everything grants the level 3 plate, the all-pan level 3 item, each pan's
			// level 3 item and pans 2 to 6.
			StoreInventory.GiveItem(Assets.PlATE_LEVEL_3_ID, 1);

			StoreInventory.GiveItem(Assets.LEVEL_3_ALL_PAN_ID, 1);
			StoreInventory.GiveItem(Assets.LEVEL_3_PAN1_ID, 1);
			StoreInventory.GiveItem(Assets.LEVEL_3_PAN2_ID, 1);
			StoreInventory.GiveItem(Assets.LEVEL_3_PAN3_ID, 1);
			StoreInventory.GiveItem(Assets.LEVEL_3_PAN4_ID, 1);
			StoreInventory.GiveItem(Assets.LEVEL_3_PAN5_ID, 1);
			StoreInventory.GiveItem(Assets.LEVEL_3_PAN6_ID, 1);

			StoreInventory.GiveItem(Assets.PAN2_ITEM_ID, 1);
			StoreInventory.GiveItem(Assets.PAN3_ITEM_ID, 1);
			StoreInventory.GiveItem(Assets.PAN4_ITEM_ID, 1);
			StoreInventory.GiveItem(Assets.PAN5_ITEM_ID, 1);
			StoreInventory.GiveItem(Assets.PAN6_ITEM_ID, 1);
		}

		else if (pvi.ItemId == Assets.CHEF_HELPER_PACK_ID)
		{
			chefsHelperPack.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
		}
		
		else if (pvi.ItemId == Assets.LIMITED_TIME_OFFER_ID)
		{
			StoreInventory.GiveItem(Assets.COINS_ITEM_ID, 500);

			// The 500 coins are also added to the coinsEarned stat that the profile panel shows.
			PlayerPrefs.SetInt(PlayerPrefsTags.coinsEarned , PlayerPrefs.GetInt(PlayerPrefsTags.coinsEarned , 0 ) + 500) ;

			// For the plate and for pans 1 to 6 the next upgrade is granted if one remains; a good
			// at upgrade level 1 with 3 upgrades receives upgrades[1], and one at level 3 receives
			// nothing.
			int currentUpgradeLevelPlateLimited = StoreInventory.GetGoodUpgradeLevel(Assets.PLATE_ID);
			List<UpgradeVG> upgradesPlateLimited = StoreInfo.GetUpgradesForVirtualGood(Assets.PLATE_ID);
			
			if (currentUpgradeLevelPlateLimited < upgradesPlateLimited.Count)
			{
				StoreInventory.GiveItem(upgradesPlateLimited[currentUpgradeLevelPlateLimited].ItemId, 1);
			}



			int currentUpgradeLevelPan1Limited = StoreInventory.GetGoodUpgradeLevel(Assets.PAN1_ITEM_ID);
			List<UpgradeVG> upgradesPan1Limited = StoreInfo.GetUpgradesForVirtualGood(Assets.PAN1_ITEM_ID);
			
			if (currentUpgradeLevelPan1Limited < upgradesPan1Limited.Count)
			{
				StoreInventory.GiveItem(upgradesPan1Limited[currentUpgradeLevelPan1Limited].ItemId, 1);
			}



			int currentUpgradeLevelPan2Limited = StoreInventory.GetGoodUpgradeLevel(Assets.PAN2_ITEM_ID);
			List<UpgradeVG> upgradesPan2Limited = StoreInfo.GetUpgradesForVirtualGood(Assets.PAN2_ITEM_ID);
			
			if (currentUpgradeLevelPan2Limited < upgradesPan2Limited.Count)
			{
				StoreInventory.GiveItem(upgradesPan2Limited[currentUpgradeLevelPan2Limited].ItemId, 1);
			}

			

			int currentUpgradeLevelPan3Limited = StoreInventory.GetGoodUpgradeLevel(Assets.PAN3_ITEM_ID);
			List<UpgradeVG> upgradesPan3Limited = StoreInfo.GetUpgradesForVirtualGood(Assets.PAN3_ITEM_ID);
			
			if (currentUpgradeLevelPan3Limited < upgradesPan3Limited.Count)
			{
				StoreInventory.GiveItem(upgradesPan3Limited[currentUpgradeLevelPan3Limited].ItemId, 1);
			}

			

			int currentUpgradeLevelPan4Limited = StoreInventory.GetGoodUpgradeLevel(Assets.PAN4_ITEM_ID);
			List<UpgradeVG> upgradesPan4Limited = StoreInfo.GetUpgradesForVirtualGood(Assets.PAN4_ITEM_ID);
			
			if (currentUpgradeLevelPan4Limited < upgradesPan4Limited.Count)
			{
				StoreInventory.GiveItem(upgradesPan4Limited[currentUpgradeLevelPan4Limited].ItemId, 1);
			}
			

			int currentUpgradeLevelPan5Limited = StoreInventory.GetGoodUpgradeLevel(Assets.PAN5_ITEM_ID);
			List<UpgradeVG> upgradesPan5Limited = StoreInfo.GetUpgradesForVirtualGood(Assets.PAN5_ITEM_ID);
			
			if (currentUpgradeLevelPan5Limited < upgradesPan5Limited.Count)
			{
				StoreInventory.GiveItem(upgradesPan5Limited[currentUpgradeLevelPan5Limited].ItemId, 1);
			}
			
			
			
			int currentUpgradeLevelPan6Limited = StoreInventory.GetGoodUpgradeLevel(Assets.PAN6_ITEM_ID);
			List<UpgradeVG> upgradesPan6Limited = StoreInfo.GetUpgradesForVirtualGood(Assets.PAN6_ITEM_ID);
			
			if (currentUpgradeLevelPan6Limited < upgradesPan6Limited.Count)
			{
				StoreInventory.GiveItem(upgradesPan6Limited[currentUpgradeLevelPan6Limited].ItemId, 1);
			}



			// Only the first missing pan from 2 to 6 is granted; with pan 2 owned and pan 3
			// missing, pan 3 is given and pans 4 to 6 are left as they are.
			if(StoreInventory.GetItemBalance( Assets.PAN2_ITEM_ID ) == 0)
			{
				StoreInventory.GiveItem(Assets.PAN2_ITEM_ID , 1);
			}
			else if(StoreInventory.GetItemBalance( Assets.PAN3_ITEM_ID ) == 0)
			{
				StoreInventory.GiveItem(Assets.PAN3_ITEM_ID , 1);
			}
			else if(StoreInventory.GetItemBalance( Assets.PAN4_ITEM_ID ) == 0)
			{
				StoreInventory.GiveItem(Assets.PAN4_ITEM_ID , 1);
			}
			else if(StoreInventory.GetItemBalance( Assets.PAN5_ITEM_ID ) == 0)
			{
				StoreInventory.GiveItem(Assets.PAN5_ITEM_ID , 1);
			}
			else if(StoreInventory.GetItemBalance( Assets.PAN6_ITEM_ID ) == 0)
			{
				StoreInventory.GiveItem(Assets.PAN6_ITEM_ID , 1);
			}

			limitedTimeOffer.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
		}
		// Checked after every purchase, since any purchase may complete the set of items the
		// achievement needs.
		checkPerfectKitchen();
	}

	/// <summary>
	/// Needs the level 3 plate, the all-pan level 3 item and pans 2 to 6, and the achievement must
	/// not already be recorded in PlayerPrefs.
	/// </summary>
	void checkPerfectKitchen()
	{
		// The flag is set only once the achievement is unlocked, so when not signed in a later check
		// unlocks it.
		if(PlayerPrefs.GetInt(PlayerPrefsTags.perfectKitchenAchievement , 0) == 0 && StoreInventory.GetItemBalance(Assets.PlATE_LEVEL_3_ID) > 0 && StoreInventory.GetItemBalance(Assets.LEVEL_3_ALL_PAN_ID) > 0 && StoreInventory.GetItemBalance(Assets.PAN2_ITEM_ID) > 0 && StoreInventory.GetItemBalance(Assets.PAN3_ITEM_ID) > 0 && StoreInventory.GetItemBalance(Assets.PAN4_ITEM_ID) > 0 && StoreInventory.GetItemBalance(Assets.PAN5_ITEM_ID) > 0 && StoreInventory.GetItemBalance(Assets.PAN6_ITEM_ID) > 0)
		{
			string achievementID = AchievementsTags.achievement_perfect_kitchen;
			if (GooglePlayCenterWrapper.isSignedIn())
			{
				GooglePlayCenterWrapper.unlockAchievement(achievementID );
				PlayerPrefs.SetInt(PlayerPrefsTags.perfectKitchenAchievement, 1);
				
			}
			else 
			{
				GooglePlayCenterWrapper.beginSignIn();
			}
		}
	}
	/// <summary>
	/// The "given" flag grants pan 1 and the three power items once; on each later store
	/// initialization a random offer is shown instead.
	/// </summary>
	void giveInitialItems()
	{
		if(PlayerPrefs.GetInt("given" , 0) == 0)
		{
			StoreInventory.GiveItem(Assets.PAN1_ITEM_ID , 1);
			StoreInventory.GiveItem(Assets.AUTO_SHUTDOWN_ID , 1);
			StoreInventory.GiveItem(Assets.AUTO_TRASH_ID , 1);
			StoreInventory.GiveItem(Assets.TIME_STOP_ID , 1);
			PlayerPrefs.SetInt("given" , 1);
		}
		else
		{
			StartCoroutine(whatToShowRoutine(listOfThingsToShow[UnityEngine.Random.Range(0 , listOfThingsToShow.Length)]))  ;
		}
	}
	
/// <summary>
/// Fires after SoomlaStore.Initialize completes; the inventory calls in giveInitialItems depend on
/// it.
/// </summary>
void onStoreInitialized()
{
	giveInitialItems();
	ConsoliGSSUtills.logScreen("MainMenu");
}
	void Update()
	{
		// Escape shows an ad only when the main menu's second child widget is visible, that is,
		// when its alpha is not 0.
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			if(mainMenu.gameObject.transform.GetChild(1).GetComponent<UIWidget>().alpha != 0)
			{
				ConsoliGSSUtills.showAd(0);
			}
		}
	}

	void Start () {
		
		Debug.Log("in start");
		
		// Restores normal speed, since a time scale of 0 would stall the WaitForSeconds used by
		// the menu coroutines.
		Time.timeScale = 1;
		
		// The settings are stored as bool.ToString strings, "True" or "False", and a missing key
		// counts as on.
		if(PlayerPrefs.GetString("sound" , "True") == "True")
		{
			isSoundOn = true ;
			AudioListener.volume = 1;
			soundSprite.spriteName = "main sound";
		}
		else
		{
			isSoundOn = false;
			AudioListener.volume =0 ;
			soundSprite.spriteName = "main no sound";
		}
		
		if(PlayerPrefs.GetString("music" , "True") == "True")
		{
			isMusicOn = true ;
			musicSource.volume = 1;
			musicSprite.spriteName = "mainmusic";
		}
		else
		{
			isMusicOn = false;
			musicSource.volume = 0 ;
			musicSprite.spriteName = "mainno music";
		}

		instance = this ;
		
		Debug.Log("before initialize soomla");
		// Initialization is skipped when the store is already set up, for example when the scene
		// is entered again.
		if (!SoomlaStore.Initialized)
		{
			
			SoomlaStore.Initialize(new Assets());
			
			
		}
		
		StartCoroutine(whatToShowRoutine(PlayerPrefs.GetString(PlayerPrefsTags.WhatToLoad , PlayerPrefsTags.MAINMENU )));
		
		
		StartCoroutine(blinkEyes()) ;
	}
	
	
	/// <summary>
	/// Runs for the life of the menu; each cycle lasts 2.25 s: a 1 s wait, the female sprite for
	/// 0.5 s, a 0.25 s gap, then the male sprite for 0.5 s.
	/// </summary>
	IEnumerator blinkEyes() 
	{
		while(true)
		{
			
			yield return new WaitForSeconds(1f);
			femaleEyes.enabled = true ;
			yield return new WaitForSeconds(0.5f);
			femaleEyes.enabled = false;
			
			
			
			yield return new WaitForSeconds(0.25f);
			
			maleEyes.enabled = true ;
			yield return new WaitForSeconds(0.5f);
			maleEyes.enabled = false;
		}
	}
		
	
	void loadLevel()
	{
		
		Application.LoadLevel ("gameplay1");
	}
	
	public void ToggleMusic()
	{
		if(!isMusicOn)
		{
			musicSource.volume = 1;
			
			musicSprite.spriteName = "mainmusic";
			isMusicOn = true ;
			
			PlayerPrefs.SetString("music" , isMusicOn.ToString());
		}
		else
		{
			musicSource.volume = 0f;
			musicSprite.spriteName = "mainno music";
			isMusicOn = false ;
			
			PlayerPrefs.SetString("music" , isMusicOn.ToString());
		}
	}
	public void ToggleSound()
	{
		if(!isSoundOn)
		{
			AudioListener.volume = 1;
			soundSprite.spriteName = "main sound";
			isSoundOn = true ;
			
			PlayerPrefs.SetString("sound" , isSoundOn.ToString());
		}
		else
		{
			AudioListener.volume = 0f;
			soundSprite.spriteName = "main no sound";
			isSoundOn = false ;
			
			
			PlayerPrefs.SetString("sound" , isSoundOn.ToString());
		}
	}


	/// <summary>
	/// sceneBlocker stays active from the start until 0.5 s after the chosen case, so taps cannot
	/// land during a transition; an unknown name changes no panel but still blocks input for 0.5 s.
	/// </summary>
	IEnumerator whatToShowRoutine (string menuName)
	{
		sceneBlocker.SetActive(true);
		
	
		
		switch (menuName) {
		case "mainmenu" :
			showProfileBool = true;
			loadMenu();
			UtilityScript.debugLog("loading Main Menu");			break;
		case "shop" :
			loadShopMenu();
			UtilityScript.debugLog("loading Shop");
			break;
			
		case "worldselection":
			loadWorldSelection();
			UtilityScript.debugLog("loading world selection");
			
			break;
			
		case "levelselection":
			
			
			loadLevelSelection();
			UtilityScript.debugLog("loading level selection");			break;
			
		case "rate":
			UtilityScript.debugLog("loading Rate");			break;
		case "chefshelp":
			
			// An offer is shown, after a 0.5 s delay, only while its item balance is 0, so a
			// bought offer never reappears.
			if(StoreInventory.GetItemBalance( Assets.CHEF_HELPER_PACK_ID ) == 0)
			{
				yield return new WaitForSeconds(0.5f);
				chefsHelperPack.MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
				
				
			}
			
			UtilityScript.debugLog("loading chefs helper pack");
			
			break;
			
			
			
			
		case "unlockeverything":
			
			
			if(StoreInventory.GetItemBalance( Assets.UNLOCK_EVERYTHING_ID ) == 0)
			{
				yield return new WaitForSeconds(0.5f);
				
				unlockEverything.MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
				
				
			}
			
			
			UtilityScript.debugLog("loading unlock everything");
			
			break;
			
			
			
			
			
			
		case "starterpack":
			
			if(StoreInventory.GetItemBalance( Assets.LIMITED_TIME_OFFER_ID ) == 0)
			{
				yield return new WaitForSeconds(0.5f);

				limitedTimeOffer.MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
				
				
			}
			
			UtilityScript.debugLog("loading starter pack");
			
			break;
			
			
			
			
		}
		yield return new WaitForSeconds(0.5f);
		sceneBlocker.SetActive(false);
	}


	/// <summary>
	/// Same as loadMainMenu without the ad; used when whatToShowRoutine opens the main menu.
	/// </summary>
	void loadMenu()
	{
		StartCoroutine(loadMainMenuSelection());
	}

	public void loadMainMenu ()
	{
		StartCoroutine(loadMainMenuSelection());
		ConsoliGSSUtills.showAd(1);
	}

	/// <summary>
	/// The 0.2 s wait lets the outgoing panel begin moving out before the main menu moves in; the
	/// world and level routines use the same order.
	/// </summary>
	IEnumerator loadMainMenuSelection()
	{
		ConsoliGSSUtills.showBanner();
		
		
		
		if(lastMenu != null)
		{
			lastMenu.MoveOut (GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
		}
		yield return new WaitForSeconds (0.2f);
		mainMenu.MoveIn (GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
		lastMenu = mainMenu;
		
		if(isSettingsOn)
		{
			settings.MoveOut(GUIAnimSystemNGUI.eGUIMove.Children); 
			isSettingsOn = false;
		}
	}
	
	public void loadWorldSelection ( )
	{
		ConsoliGSSUtills.logScreen("World Selection");
		StartCoroutine(loadWorldSelectionRoutine());
		
		if(!GooglePlayCenterWrapper.isSignedIn()) 
		{
			GooglePlayCenterWrapper.beginSignIn();
			Debug.Log ("Unity ***  Signing In ");
		}
	}
	
	IEnumerator loadWorldSelectionRoutine()
	{
		
		
		
		if(lastMenu != null)
		{
			lastMenu.MoveOut (GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
		}
		yield return new WaitForSeconds (0.2f);
		worldSelection.MoveIn (GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
		lastMenu = worldSelection;
		
		if(isSettingsOn)
		{
			settings.MoveOut(GUIAnimSystemNGUI.eGUIMove.Children); 
			isSettingsOn = false;
		}
	}
	
	void loadLevelSelection ()
	{
		StartCoroutine(loadLevelSelectionRoutine());
	}

	/// <summary>
	/// Buttons are refreshed before the panel moves in, so they show the mode that onWorldSelection
	/// has just saved.
	/// </summary>
	IEnumerator loadLevelSelectionRoutine ()
	{
		

		
		for(int i = 0 ; i < levelInfoScript.Length ; i ++)
		{
			levelInfoScript[i].checkLevelNow() ;
			
		}

		
		
		if(lastMenu != null)
		{
			lastMenu.MoveOut (GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
		}
		yield return new WaitForSeconds (0.2f);
		levelSelection.MoveIn (GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
		lastMenu = levelSelection;
		
		if(isSettingsOn)
		{
			settings.MoveOut(GUIAnimSystemNGUI.eGUIMove.Children); 
			isSettingsOn = false;
		}
		
		yield return new WaitForSeconds (0.5f);
		// Counts level selection visits, starting from 1: the counts run 1, 2, 3, so an offer
		// appears on the third visit, then on the sixth, and so on.
		int fullScreen = PlayerPrefs.GetInt("fullscreen" , 1);
		if(fullScreen%3 == 0)
		{
			StartCoroutine(whatToShowRoutine(listOfThingsToShow[UnityEngine.Random.Range(0 , listOfThingsToShow.Length)]));
		}
		
		
		fullScreen ++ ;
		PlayerPrefs.SetInt("fullscreen" , fullScreen);
		
		
	}
	
	public void LoadMainMenu ()
	{
	}

	/// <summary>
	/// The shop moves in over the current panel and is not stored in lastMenu, so the next load
	/// routine leaves it in place.
	/// </summary>
	public void loadShopMenu ()
	{
		ConsoliGSSUtills.logScreen("Store Open");
		ShopMenu.MoveIn (GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
		ShopMenu.GetComponent<StoreScreenScript>().OpenDefaultStore();
		
		if(isSettingsOn)
		{
			settings.MoveOut(GUIAnimSystemNGUI.eGUIMove.Children); 
			isSettingsOn = false;
		}
	}

	/// <summary>
	/// A clicked object named neither "Breakfast" nor "FastFood" keeps the previously saved mode,
	/// which level selection then reads.
	/// </summary>
	public void onWorldSelection (GameObject go)
	{
		go.GetComponent<Animation>().Play();
		
		if(go.name == "Breakfast")
		{
			ConsoliGSSUtills.logScreen("Breakfast level Selection");
			PlayerPrefs.SetInt(PlayerPrefsTags.GAMEMODE , (int)GameManager.GameMode.BreakFast );
			UtilityScript.debugLog(go.name);
		}
		else
			if(go.name == "FastFood")
		{
			ConsoliGSSUtills.logScreen("FastFood level Selection");
			PlayerPrefs.SetInt(PlayerPrefsTags.GAMEMODE , (int)GameManager.GameMode.FastFood );
			UtilityScript.debugLog(go.name);
		}
		
		loadLevelSelection();
	}

	public void toggleSettings ()
	{
		if(isSettingsOn)
		{
			settings.MoveOut(GUIAnimSystemNGUI.eGUIMove.Children);
			isSettingsOn = false; 
		}
		else
		{
			settings.MoveIn(GUIAnimSystemNGUI.eGUIMove.Children);
			isSettingsOn = true;
		}
	}

	
	/// <summary>
	/// Overlays a panel without changing lastMenu; Close moves it out again.
	/// </summary>
	public void Show (GUIAnimNGUI animGui)
	{
		if (isSettingsOn) {
			settings.MoveOut (GUIAnimSystemNGUI.eGUIMove.Children); 
			isSettingsOn = false;
		}
		animGui.MoveIn (GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
		
	}
	public void achievementButtonOnClickListener()
	{
		if (GooglePlayCenterWrapper.isSignedIn()) 
		{
			GooglePlayCenterWrapper.showAcievements();
			Debug.Log (" Unity *** showLeaderboard   ");
		} 
		
		else 
		{
			GooglePlayCenterWrapper.beginSignIn();
			Debug.Log ("Unity ***  Signing In ");
		}
	}

	public void leaderboardButtonOnClickListener()
	{
		if (GooglePlayCenterWrapper.isSignedIn()) 
		{
			GooglePlayCenterWrapper.showLeaderboard(AchievementsTags.leaderboard_no_of_customers_served);
			
		} 
		
		else 
		{
			GooglePlayCenterWrapper.beginSignIn();
		}
	}
	/// <summary>
	/// The typed name is saved only from a panel whose name contains "Chef", and only when the
	/// label is not empty.
	/// </summary>
	public void Close (GUIAnimNGUI animGui)
	{
		animGui.MoveOut (GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
		if(animGui.gameObject.name.Contains("Chef") && chefsName.text.Length > 0)
		{
			PlayerPrefs.SetString(PlayerPrefsTags.chefsName , chefsName.text);
		}
		
		if(showProfileBool)
		{
			showProfileBool = false;
			// The default "Enter Your Name Here..." contains "Name", so a player with no saved
			// name sees the profile after the first close; a saved name containing "Name" triggers
			// it as well.
			if(PlayerPrefs.GetString(PlayerPrefsTags.chefsName , "Enter Your Name Here...").Contains("Name"))
			{
				showProfile();
			}
		}
	}
	/// <summary>
	/// Each call plays on a new GameObject that is destroyed after the clip's length, so clips can
	/// overlap.
	/// </summary>
	public void playClip(AudioClip _clip)
	{
		GameObject clip = new GameObject("clip");
		AudioSource aud = clip.AddComponent<AudioSource>();
		aud.bypassEffects = true;
		aud.bypassListenerEffects = true;
		aud.bypassReverbZones = true;
		aud.clip = _clip;
		aud.Play();
		Destroy(clip, _clip.length);
	}
	
	/// <summary>
	/// Only starts the purchase; items are granted later in onItemPurchased when the store reports
	/// success.
	/// </summary>
	public void Purchase(string itemID)
	{
		StoreInventory.BuyItem(itemID);
		ConsoliGSSUtills.logScreen("Inter" + itemID);
		
	}
	
	public void showProfile()
	{
		ConsoliGSSUtills.logScreen("Chef's Profile");
		if (isSettingsOn) {
			settings.MoveOut (GUIAnimSystemNGUI.eGUIMove.Children); 
			isSettingsOn = false;
		}
		
		chefsProfile.MoveIn (GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
		
		chefsName.text = PlayerPrefs.GetString(PlayerPrefsTags.chefsName , "Enter Your Name Here...");
		ordersServed.text = PlayerPrefs.GetInt( PlayerPrefsTags.ordersServed , 0 ).ToString();
		// Without a saved value the level shows 1 and the counters show 0.
		levelAchieved.text = PlayerPrefs.GetInt( PlayerPrefsTags.levelAchieved , 1 ).ToString() ;
		coinsEarned.text = PlayerPrefs.GetInt( PlayerPrefsTags.coinsEarned , 0 ).ToString() ;
		
		
	}
	
	/// <summary>
	/// Only pausing writes the preference; resuming leaves it as it is.
	/// </summary>
	void OnApplicationPause(bool pauseStatus)
	{
		if(pauseStatus)
		{
			PlayerPrefs.SetString(PlayerPrefsTags.WhatToLoad , PlayerPrefsTags.MAINMENU);
		}
	}
	
	
}
