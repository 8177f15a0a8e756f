/*
 * Runs one level of the cooking game: it reads the chosen mode and level from PlayerPrefs, derives
 * the time limit and order count, fills ordersList from the food categories unlocked for that
 * level, and enables the matching category buttons. After the start screens, startGame begins a
 * one-second countdown (decreeseTime) and the first order. Each later order comes through
 * nextOrder and startOrders, which place a plate on the first free order slot until
 * remainingOrders reaches zero. The level ends in levelComplete or levelFail, which stop the
 * clock, save progress keys, unlock Google Play achievements and show ads or the rate panel. Other
 * scripts reach this object through the static instance and call its purchase, trash, audio and
 * reward helpers.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms.Impl;
using Soomla.Store;


public class GameManager : MonoBehaviour {
    #region SingleTon Pattern
    /// <summary>
    /// Static access point that other scripts use to reach the scene's manager; it is set in Awake.
    /// </summary>
    public static GameManager instance;

    /// <summary>
    /// Stored in PlayerPrefs as an int and cast back in Start; BreakFast is 1 and FastFood is 2.
    /// </summary>
    public enum GameMode { BreakFast = 1, FastFood };

    public GameMode gameMode;

    public int levelNo;


    #endregion
    #region Public Fields
    public bool isAutoStopActivated;

    public bool isAutoTrashActivated;

    /// <summary>
    /// Makes sure the time-up sound starts only once per level, even though decreeseTime runs every
    /// second once ten or fewer seconds remain.
    /// </summary>
    private bool isTimeSet;

    /// <summary>
    /// Fixed time budget for the level, set in Start; levelTime is the copy that counts down.
    /// </summary>
    public float totalTime;

    public float levelTime;

    public int customersServed;

    /// <summary>
    /// Running total of coins for the level; it is passed whole to AddCoin and to the
    /// level-complete screen.
    /// </summary>
    public int coinsEarned;

    /// <summary>
    /// Upgrade level of the plate good, read in Start; it chooses the coins per item in
    /// coinsBasedOnPlateLevel.
    /// </summary>
    public int platesLevel;

    private int levelads;

    public string watchVideoString;
    #endregion

    #region Screen Manupulators
    public InfoPanelScript infoPanelScript;

    public PurchaseConfirmationScript purchaseConfirmationScript;

    public PauseScreenScript pauseScreenScript;

    public GamePlayScreenScript gameplayScreenScript;

    public LevelCompleteScreenScript levelCompleteScreenScript;

    public LevelFailScreenScript levelFailScreenScript;

    public TargetScreenScript targetScreenScript;

    public RateUsScreenScript rateUsScreenScript;

    public ItemUnlockedScreenScript itemUnlockedScreenScript;

    public FeedBackScreenScript feedbackScreenScript;

    public TipScreenScript[] tipScreenScript;

    public GUIAnimNGUI storeScreen;

    #endregion
    #region Audio Fields
    public AudioSource musicAudioSource;

    public AudioSource timeUpAudioSource;

    public AudioClip[] audioMusics;

    public AudioClip purchaseClip;

    public AudioClip invalidMovementClip;

    public AudioClip cookingCompleteClip;

    public AudioClip cookingBurnClip;

    public AudioClip placeOrderClip;

    public AudioClip placeCookedItemOnPanClip;

    public AudioClip placeOnPlateClip;

    public AudioClip coinSound;

    public AudioClip timeFreezeSound;

    public AudioClip trashClip;

    public AudioClip timeUpSound;
    #endregion

    public GameObject screenBlocker;
    /// <summary>
    /// Set when the level is won so that a countdown tick already queued returns without changing
    /// the time.
    /// </summary>
    public bool isLevelCompleted;

    public bool islevelFailed;

    [HideInInspector]
    public Vector3 returnPosition;

    /// <summary>
    /// Customer order slots; a slot is claimed by clearing isSpotFree before a plate is spawned on
    /// it.
    /// </summary>
    public OrderHolderScript[] orderLocations;

    public StoveScript[] stoveHolder = new StoveScript[6];

    public GameObject breakfastButton;
    public GameObject[] breakfastButtonsArray;

    public GameObject[] breakfastBakeryItems;

    public GameObject[] breakfastBreadItems;

    public GameObject[] breakfastEggAndBaconItems;

    public GameObject[] breakfastJuicesItems;

    public GameObject[] breakfastFruitsItems;


    public GameObject fastFoodButton;
    public GameObject[] fastFoodButtonsArray;

    public GameObject[] fastFoodBakeryItems;

    public GameObject[] fastFoodMeatItems;

    public GameObject[] fastFoodItems;

    public GameObject[] fastFoodSeaFoodItems;

    public GameObject[] fastFoodVegetablesItems;

    /// <summary>
    /// Built in Start by joining the category arrays unlocked for the current level.
    /// </summary>
    public GameObject[] ordersList;

    public GameObject platePrefab;

    public GameObject cookedPrefab;

    public GameObject burnedPrefab;
    public GameObject coinPrefab;

    public int totalOrders;

    /// <summary>
    /// Counts down as plates are spawned; once it is zero, startOrders spawns nothing more.
    /// </summary>
    public int remainingOrders;

    public GameObject smoke;

    public bool isTrashSomething;

    public Transform trashPosition;

    /// <summary>
    /// The item list shown last, kept so the next showItems call can hide it before showing a new
    /// one.
    /// </summary>
    private GameObject lastItems;

    #region tutorialVariables
    public GameObject tutorialPanel;
    public GameObject tutorialBlocker;

    public GameObject tutorial1Button;
    public GameObject tutorial1Item;
    public GameObject tutorial1ItemParent;
    public GameObject tutorial1Plate;
    public GameObject tutorial1ahand;
    public GameObject tutorial1bhand;


    public GameObject tutorial2Button;
    public GameObject tutorial2Item;
    public GameObject tutorial2ItemParent;
    public GameObject tutorial2Plate;
    public GameObject tutorial2Pan;
    public GameObject tutorial2PanParent;
    public GameObject tutorial2ahand;
    public GameObject tutorial2bhand;
    public GameObject tutorial2chand;

    public GameObject tutorial3ahand;
    public GameObject tutorial3bhand;
    public GameObject tutorial3chand;
    public GameObject tutorial3aBtn;
    /// <summary>
    /// Index used by the level-one tutorial; it defaults to 7.
    /// </summary>
    public int lvl1TutOrderIndex = 7;
    #endregion

    #region Achievement variables
    /// <summary>
    /// Achievement id read by UnlockAchievement and UnlockAndShowAchievement, so it must be
    /// assigned before either of them is called.
    /// </summary>
    private string achievement;
    /// <summary>
    /// Cleared when an item-unlocked panel is shown in Start, so a tip does not open on top of that
    /// panel.
    /// </summary>
    private bool showTip = true;
    #endregion
    /// <summary>
    /// Assigned in Awake so other scripts can use instance in their own Start; if two managers
    /// existed, the one that woke last would win.
    /// </summary>
    private void Awake() {
        instance = this;
    }

    // Use this for initialization
    void Start() {

		// Tells the next load to go to the main menu, and puts the time scale back to normal in
		// case a pause or purchase panel left it at 0.
		PlayerPrefs.SetString(PlayerPrefsTags.WhatToLoad, PlayerPrefsTags.MAINMENU); 
		Time.timeScale = 1f;
        gameMode = (GameMode)PlayerPrefs.GetInt(PlayerPrefsTags.GAMEMODE, 0);
        levelNo = PlayerPrefs.GetInt(PlayerPrefsTags.LEVELNO, 1);
        ConsoliGSSUtills.logScreen(gameMode + " " + levelNo + " being played");
        // Both values grow with the level. For level 5: totalTime = 160 + 10 = 170 seconds and
        // totalOrders = 2 + 10 = 12 orders.
        totalTime = 160 + (levelNo * 2);
        totalOrders = 2 + (2 * levelNo);
        remainingOrders = totalOrders;
        levelTime = totalTime;
        targetScreenScript.timeLabel.text = totalTime.ToString();
        targetScreenScript.customersLabel.text = totalOrders.ToString();
        targetScreenScript.level.text = (levelNo).ToString();

        // Each level band joins one more category into ordersList. Every category array is
        // expected to be as long as the bakery array, because that length sets both the buffer
        // size and each copy offset. Levels outside 1–40 match no band and leave ordersList as it
        // was set in the inspector.
        if (gameMode == GameMode.FastFood) {
            fastFoodButton.SetActive(true);
            if (levelNo > 0 && levelNo <= 5) {
                // Levels 1–5 use two categories: meat at offset 0, then bakery at offset
                // meat.Length.
                ordersList = new GameObject[(fastFoodBakeryItems.Length) * 2];
                fastFoodMeatItems.CopyTo(ordersList, 0);
                fastFoodBakeryItems.CopyTo(ordersList, fastFoodMeatItems.Length);
                for (int i = 0; i < 2; i++) {
                    // Enables the collider and turns the UIButton off and on again, so its enable
                    // logic runs once more with the collider now active. One button is enabled per
                    // category in use.
                    fastFoodButtonsArray[i].GetComponent<BoxCollider>().enabled = true;
                    fastFoodButtonsArray[i].GetComponent<UIButton>().enabled = false;
                    fastFoodButtonsArray[i].GetComponent<UIButton>().enabled = true;
                }
            } else if (levelNo >= 6 && levelNo <= 15) {
                // Levels 6–15 add a third block at offset 2 × bakery length.
                ordersList = new GameObject[(fastFoodBakeryItems.Length) * 3];
                fastFoodBakeryItems.CopyTo(ordersList, 0);
                fastFoodMeatItems.CopyTo(ordersList, fastFoodBakeryItems.Length);
                fastFoodItems.CopyTo(ordersList, (fastFoodBakeryItems.Length) * 2);
                // The PlayerPrefs flag shows the unlock panel only the first time this band is
                // reached. It also suppresses the start tip for this load.
                if (PlayerPrefs.GetInt("fastFoodItems", 0) == 0) {
                    itemUnlockedScreenScript.itemSprite.spriteName = "FastFoodbakery icon";
                    itemUnlockedScreenScript.showPanel();
                    PlayerPrefs.SetInt("fastFoodItems", 1);
                    showTip = false;
                }
                for (int i = 0; i < 3; i++) {
                    fastFoodButtonsArray[i].GetComponent<BoxCollider>().enabled = true;
                    fastFoodButtonsArray[i].GetComponent<UIButton>().enabled = false;
                    fastFoodButtonsArray[i].GetComponent<UIButton>().enabled = true;
                }
            } else if (levelNo >= 16 && levelNo <= 30) {
                // Levels 16–30 have four blocks; the last is copied at offset 3 × bakery length.
                ordersList = new GameObject[(fastFoodBakeryItems.Length) * 4];
                fastFoodBakeryItems.CopyTo(ordersList, 0);
                fastFoodMeatItems.CopyTo(ordersList, fastFoodBakeryItems.Length);
                fastFoodItems.CopyTo(ordersList, (fastFoodBakeryItems.Length) * 2);
                fastFoodSeaFoodItems.CopyTo(ordersList, (fastFoodBakeryItems.Length) * 3);
                if (PlayerPrefs.GetInt("fastFoodSeaFoodItems", 0) == 0) {
                    itemUnlockedScreenScript.itemSprite.spriteName = "FastFoodseafood icon";
                    itemUnlockedScreenScript.showPanel();
                    PlayerPrefs.SetInt("fastFoodSeaFoodItems", 1);
                    showTip = false;
                }
                for (int i = 0; i < 4; i++) {
                    fastFoodButtonsArray[i].GetComponent<BoxCollider>().enabled = true;
                    fastFoodButtonsArray[i].GetComponent<UIButton>().enabled = false;
                    fastFoodButtonsArray[i].GetComponent<UIButton>().enabled = true;
                }
            } else if (levelNo >= 31 && levelNo <= 40) {
                // Levels 31–40 have five blocks. With 4 bakery items, ordersList holds 20 entries,
                // and the last block starts at index 16.
                ordersList = new GameObject[(fastFoodBakeryItems.Length) * 5];
                fastFoodBakeryItems.CopyTo(ordersList, 0);
                fastFoodMeatItems.CopyTo(ordersList, fastFoodBakeryItems.Length);
                fastFoodItems.CopyTo(ordersList, (fastFoodBakeryItems.Length) * 2);
                fastFoodSeaFoodItems.CopyTo(ordersList, (fastFoodBakeryItems.Length) * 3);
                fastFoodVegetablesItems.CopyTo(ordersList, (fastFoodBakeryItems.Length) * 4);
                if (PlayerPrefs.GetInt("fastFoodVegetablesItems", 0) == 0) {
                    itemUnlockedScreenScript.itemSprite.spriteName = "FastFoodveges icon";
                    itemUnlockedScreenScript.showPanel();
                    PlayerPrefs.SetInt("fastFoodVegetablesItems", 1);
                    showTip = false;
                }
                for (int i = 0; i < 5; i++) {
                    fastFoodButtonsArray[i].GetComponent<BoxCollider>().enabled = true;
                    fastFoodButtonsArray[i].GetComponent<UIButton>().enabled = false;
                    fastFoodButtonsArray[i].GetComponent<UIButton>().enabled = true;
                }
            }
        } else if (gameMode == GameMode.BreakFast) {
            // Breakfast uses the same bands as fast food. Its order is bakery and juices, then
            // bread, then fruits, then egg and bacon.
            breakfastButton.SetActive(true);
            if (levelNo > 0 && levelNo <= 5) {
                ordersList = new GameObject[(breakfastBakeryItems.Length) * 2];
                breakfastBakeryItems.CopyTo(ordersList, 0);
                breakfastJuicesItems.CopyTo(ordersList, breakfastBakeryItems.Length);
                for (int i = 0; i < 2; i++) {
                    breakfastButtonsArray[i].GetComponent<BoxCollider>().enabled = true;
                    breakfastButtonsArray[i].GetComponent<UIButton>().enabled = false;
                    breakfastButtonsArray[i].GetComponent<UIButton>().enabled = true;
                }
            } else if (levelNo >= 6 && levelNo <= 15) {
                ordersList = new GameObject[(breakfastBakeryItems.Length) * 3];
                breakfastBakeryItems.CopyTo(ordersList, 0);
                breakfastJuicesItems.CopyTo(ordersList, breakfastBakeryItems.Length);
                breakfastBreadItems.CopyTo(ordersList, (breakfastBakeryItems.Length) * 2);
                // As in fast food, this flag shows the unlock panel for this category once and
                // then sets showTip to false.
                if (PlayerPrefs.GetInt("breakfastBreadItems", 0) == 0) {
                    itemUnlockedScreenScript.itemSprite.spriteName = "bread icon";
                    itemUnlockedScreenScript.showPanel();
                    PlayerPrefs.SetInt("breakfastBreadItems", 1);
                    showTip = false;
                }
                for (int i = 0; i < 3; i++) {
                    breakfastButtonsArray[i].GetComponent<BoxCollider>().enabled = true;
                    breakfastButtonsArray[i].GetComponent<UIButton>().enabled = false;
                    breakfastButtonsArray[i].GetComponent<UIButton>().enabled = true;
                }
            } else if (levelNo >= 16 && levelNo <= 30) {
                ordersList = new GameObject[(breakfastBakeryItems.Length) * 4];
                breakfastBakeryItems.CopyTo(ordersList, 0);
                breakfastJuicesItems.CopyTo(ordersList, breakfastBakeryItems.Length);
                breakfastBreadItems.CopyTo(ordersList, (breakfastBakeryItems.Length) * 2);
                breakfastFruitsItems.CopyTo(ordersList, (breakfastBakeryItems.Length) * 3);
                if (PlayerPrefs.GetInt("breakfastFruitsItems", 0) == 0) {
                    itemUnlockedScreenScript.itemSprite.spriteName = "fruits icon";
                    itemUnlockedScreenScript.showPanel();
                    PlayerPrefs.SetInt("breakfastFruitsItems", 1);
                    showTip = false;
                }
                for (int i = 0; i < 4; i++) {
                    breakfastButtonsArray[i].GetComponent<BoxCollider>().enabled = true;
                    breakfastButtonsArray[i].GetComponent<UIButton>().enabled = false;
                    breakfastButtonsArray[i].GetComponent<UIButton>().enabled = true;
                }
            } else if (levelNo >= 31 && levelNo <= 40) {
                ordersList = new GameObject[(breakfastBakeryItems.Length) * 5];
                breakfastBakeryItems.CopyTo(ordersList, 0);
                breakfastJuicesItems.CopyTo(ordersList, breakfastBakeryItems.Length);
                breakfastBreadItems.CopyTo(ordersList, (breakfastBakeryItems.Length) * 2);
                breakfastFruitsItems.CopyTo(ordersList, (breakfastBakeryItems.Length) * 3);
                breakfastEggAndBaconItems.CopyTo(ordersList, (breakfastBakeryItems.Length) * 4);
                if (PlayerPrefs.GetInt("breakfastEggAndBaconItems", 0) == 0) {
                    itemUnlockedScreenScript.itemSprite.spriteName = "eggsAndMeatIcon";
                    itemUnlockedScreenScript.showPanel();
                    PlayerPrefs.SetInt("breakfastEggAndBaconItems", 1);
                    showTip = false;
                }
                for (int i = 0; i < 5; i++) {
                    breakfastButtonsArray[i].GetComponent<BoxCollider>().enabled = true;
                    breakfastButtonsArray[i].GetComponent<UIButton>().enabled = false;
                    breakfastButtonsArray[i].GetComponent<UIButton>().enabled = true;
                }
            }
        }
        
        // The in-game HUD starts at the full time and zero customers served, before the countdown
        // begins.
        gameplayScreenScript.timeLabel.text = totalTime.ToString();
        gameplayScreenScript.totalCustomers.text = totalOrders.ToString();
        gameplayScreenScript.customersServedLabel.text = "0";
        platesLevel = StoreInventory.GetGoodUpgradeLevel(Assets.PLATE_ID);
        // The start screens run as a coroutine, so Start returns before the target panel appears.
        StartCoroutine(showStartUI());

    }

    /// <summary>
    /// Adds Items times a per-item rate to coinsEarned. The rate is 3 at plate level 0 and rises by
    /// one per level up to 6 at level 3. For example, platesLevel 2 and Items 3 add 15. Any other
    /// level only logs a message and adds nothing, but the current total is still sent to the HUD.
    /// </summary>
    public void coinsBasedOnPlateLevel(int Items) {
        switch (platesLevel) {
            case 0:
                //plate level 1 then 3 coins per customer
                coinsEarned += Items * 3;
                break;
            case 1:
                //plate level 2 then 4 coins per customer
                coinsEarned += Items * 4;
                break;
            case 2:
                //plate level 3 then 5 coins per customer
                coinsEarned += Items * 5;
                break;
            case 3:
                //plate level 4 then 6 coins per customer
                coinsEarned += Items * 6;
                break;
            default:
                UtilityScript.debugLog("we are not supposed to be here");
                break;
        }
        gameplayScreenScript.AddCoin(coinsEarned);
    }


    /// <summary>
    /// Waits one second, then shows the target panel. A random tip follows after another half
    /// second, but only when no unlock panel was shown, the chef helper pack is not owned, and the
    /// level is a multiple of 3. The screen blocker is removed only after all of this.
    /// </summary>
    IEnumerator showStartUI() {
        yield return new WaitForSeconds(1f);
        targetScreenScript.showPanel();
        if (showTip && StoreInventory.GetItemBalance(Assets.CHEF_HELPER_PACK_ID) == 0 && levelNo % 3 == 0) {
            yield return new WaitForSeconds(0.5f);
            tipScreenScript[Random.Range(0, tipScreenScript.Length)].showPanel();
        }
        screenBlocker.SetActive(false);
    }

    public void showItems(ItemsList itemsList) {
        StartCoroutine(showItemsRoutine(itemsList));
    }

    /// <summary>
    /// Hides the previous item list after 0.1 s, shows the new one, and pulses each of its items.
    /// The animation curve runs 0 → 1 → 0, so each item grows to 1.3× and returns to normal size in
    /// 0.2 s. itemScaleFinished then removes the tween.
    /// </summary>
    IEnumerator showItemsRoutine(ItemsList itemsList) {
        if (lastItems != null) {
            ItemsList lastItemsList = lastItems.GetComponent<ItemsList>();
            foreach (GameObject item in lastItemsList.items) {
            }
            // This wait happens only when another list was open, so the first list opens without a
            // delay.
            yield return new WaitForSeconds(0.1f);
            lastItems.SetActive(false);
        }
        lastItems = itemsList.gameObject;
        itemsList.gameObject.SetActive(true);
        foreach (GameObject item in itemsList.items) {
            TweenScale ts = item.AddComponent<TweenScale>();
            ts.from = new Vector3(1f, 1f, 1f);
            ts.to = new Vector3(1.3f, 1.3f, 1.3f);
            ts.duration = 0.2f;
            ts.animationCurve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(0.5f, 1), new Keyframe(1, 0));

            EventDelegate ev = new EventDelegate(this, "itemScaleFinished");
            ev.parameters[0].value = ts;
            EventDelegate.Add(ts.onFinished, ev);

            ts.PlayForward();
        }
        // The tutorial steps wait until the pulse animations have had time to finish.
        yield return new WaitForSeconds(0.3f);
        // Code to add hand for tutorial
        if (GameManager.instance.levelNo == 1 && GameManager.instance.gameMode == GameManager.GameMode.FastFood && itemsList.name == "Bakery" && (PlayerPrefs.GetInt("tut1a", 0) == 0)) {
            GameManager.instance.tutorial1ahand.SetActive(false);
            GameManager.instance.tutorial1Item.transform.parent = GameManager.instance.tutorialPanel.transform;
            GameManager.instance.tutorial1Item.GetComponent<UIWidget>().ParentHasChanged();
            GameManager.instance.tutorial1bhand.SetActive(true);
            GameManager.instance.tutorial1Button.transform.parent = GameManager.instance.tutorial2Button.transform.parent;// hardcoded order button fixed from tut 2nd to 1st, be careful while changing it.  
            GameManager.instance.tutorial1Button.GetComponent<UIWidget>().ParentHasChanged();
        } else if (GameManager.instance.levelNo == 1 && GameManager.instance.gameMode == GameManager.GameMode.FastFood && itemsList.name == "Meat" && (PlayerPrefs.GetInt("tut2a", 0) == 0)) {
            GameManager.instance.tutorial2ahand.SetActive(false);
            GameManager.instance.tutorial1Item.transform.parent = tutorial1ItemParent.transform;
            GameManager.instance.tutorial1Item.GetComponent<UIWidget>().ParentHasChanged();
            GameManager.instance.tutorial2Item.transform.parent = GameManager.instance.tutorialPanel.transform;
            GameManager.instance.tutorial2Item.GetComponent<UIWidget>().ParentHasChanged();
            GameManager.instance.tutorial2bhand.SetActive(true);
            GameManager.instance.tutorial2Button.transform.parent = GameManager.instance.tutorialPanel.transform;
            GameManager.instance.tutorial2Button.GetComponent<UIWidget>().ParentHasChanged();
            GameManager.instance.tutorial2Pan.transform.parent = GameManager.instance.tutorialPanel.transform;
            GameManager.instance.tutorial2Pan.GetComponent<UIWidget>().ParentHasChanged();
            GameManager.instance.tutorial2Pan.SetActive(false);
            GameManager.instance.tutorial2Pan.SetActive(true);
        }
    }

    /// <summary>
    /// Removes the pulse tween added in showItemsRoutine, so an item opened again later gets a
    /// fresh tween and not a second one.
    /// </summary>
    void itemScaleFinished(TweenScale ts) {
        NGUITools.Destroy(ts);
    }
    /// <summary>
    /// After 0.3 s the countdown starts ticking once a second, and the first order is placed at the
    /// same moment.
    /// </summary>
    public void startGame() {
        InvokeRepeating("decreeseTime", 0.3f, 1f);
        Invoke("startOrders", 0.3f);
    }

    /// <summary>
    /// Method called by pan stove script to create next order.
    /// </summary>
    public void nextOrder() {
        // The 0.3 s delay gives the previous plate's slot time to be freed before the next order
        // looks for an open spot.
        Invoke("startOrders", 0.3f);
    }

    /// <summary>
    /// Spawns at most one plate per call and lowers remainingOrders only when a plate is actually
    /// placed. The tutorial branches use slot 0 only; if that slot is taken they place nothing and
    /// do not try other slots. The normal branch takes the first free slot, and when none is free
    /// the call does nothing and is not retried. Each plate shows its order panel once its scale
    /// tween finishes.
    /// </summary>
    public void startOrders() {
        if (remainingOrders == 0) {
            return;
        }
        // The first level-one tutorial order; its plate is moved onto the tutorial panel so the
        // hand hints can point at it.
        if (GameManager.instance.levelNo == 1 && GameManager.instance.gameMode == GameMode.FastFood && (PlayerPrefs.GetInt("tut1a", 0) == 0)) {
            if (orderLocations[0].isSpotFree) {
                orderLocations[0].isSpotFree = false;
                GameObject plate = NGUITools.AddChild(orderLocations[0].gameObject, platePrefab);
                GameManager.instance.tutorial1Plate = plate;
                GameManager.instance.tutorial1Plate.transform.parent = GameManager.instance.tutorialPanel.transform;
                GameManager.instance.tutorial1Plate.GetComponent<UIWidget>().ParentHasChanged();
                plate.GetComponent<PlateScript>().usedPosition = orderLocations[0];
                TweenScale ts = plate.GetComponent<TweenScale>();
                EventDelegate ev = new EventDelegate(this, "onPlateScaleFinished");
                ev.parameters[0].value = plate;
                EventDelegate.Add(ts.onFinished, ev);
                ts.PlayForward();
                remainingOrders--;
                return;
            }
        } else if (GameManager.instance.levelNo == 1 && GameManager.instance.gameMode == GameMode.FastFood && (PlayerPrefs.GetInt("tut2a", 0) == 0)) {
            if (orderLocations[0].isSpotFree) {
                orderLocations[0].isSpotFree = false;
                GameObject plate = NGUITools.AddChild(orderLocations[0].gameObject, platePrefab);
                GameManager.instance.tutorial2Plate = plate;
                GameManager.instance.tutorial2Plate.transform.parent = GameManager.instance.tutorialPanel.transform;
                GameManager.instance.tutorial2Plate.GetComponent<UIWidget>().ParentHasChanged();
                plate.GetComponent<PlateScript>().usedPosition = orderLocations[0];
                TweenScale ts = plate.GetComponent<TweenScale>();
                EventDelegate ev = new EventDelegate(this, "onPlateScaleFinished");
                ev.parameters[0].value = plate;
                EventDelegate.Add(ts.onFinished, ev);
                ts.PlayForward();
                remainingOrders--;
                return;
            }
        } else if (GameManager.instance.levelNo == 3 && GameManager.instance.gameMode == GameMode.FastFood && (
            PlayerPrefs.GetInt("tut3a", 0) == 0 && StoreInventory.GetItemBalance(Assets.PAN2_ITEM_ID) == 0)) {
            if (orderLocations[0].isSpotFree) {
                orderLocations[0].isSpotFree = false;
                GameObject plate = NGUITools.AddChild(orderLocations[0].gameObject, platePrefab);
                if (PlayerPrefs.GetInt("tut3a", 0) == 0) {
                    GameManager.instance.tutorialBlocker.SetActive(true);
                    GameManager.instance.stoveHolder[1].transform.parent = GameManager.instance.tutorialPanel.transform;
                    GameManager.instance.stoveHolder[1].GetComponent<UIWidget>().ParentHasChanged();
                    GameManager.instance.stoveHolder[1].transform.GetChild(1).GetComponent<UIWidget>().ParentHasChanged();
                    GameManager.instance.tutorial3ahand.SetActive(true);
                }
                plate.GetComponent<PlateScript>().usedPosition = orderLocations[0];
                TweenScale ts = plate.GetComponent<TweenScale>();
                EventDelegate ev = new EventDelegate(this, "onPlateScaleFinished");
                ev.parameters[0].value = plate;
                EventDelegate.Add(ts.onFinished, ev);
                ts.PlayForward();
                remainingOrders--;
                return;
            }
        } else if (GameManager.instance.levelNo == 3 && GameManager.instance.gameMode == GameMode.FastFood && (
            PlayerPrefs.GetInt("tut3b", 0) == 0 && StoreInventory.GetGoodUpgradeLevel(Assets.PAN1_ITEM_ID) == 0)) {
            if (orderLocations[0].isSpotFree) {
                orderLocations[0].isSpotFree = false;
                GameObject plate = NGUITools.AddChild(orderLocations[0].gameObject, platePrefab);
                if (PlayerPrefs.GetInt("tut3b", 0) == 0) {
                    GameManager.instance.tutorialBlocker.SetActive(true);
                    GameManager.instance.stoveHolder[0].transform.parent = GameManager.instance.tutorialPanel.transform;
                    GameManager.instance.stoveHolder[0].GetComponent<UIWidget>().ParentHasChanged();
                    GameManager.instance.stoveHolder[0].transform.GetChild(0).GetComponent<UIWidget>().ParentHasChanged();
                    GameManager.instance.tutorial3chand.SetActive(true);
                    tutorialPanel.SetActive(true);
                }
                plate.GetComponent<PlateScript>().usedPosition = orderLocations[0];
                TweenScale ts = plate.GetComponent<TweenScale>();
                EventDelegate ev = new EventDelegate(this, "onPlateScaleFinished");
                ev.parameters[0].value = plate;
                EventDelegate.Add(ts.onFinished, ev);
                ts.PlayForward();
                remainingOrders--;
                return;
            }
        }
        else {
            // Normal play fills slots in array order, so lower-index slots are always taken first.
            for (int i = 0; i < orderLocations.Length; i++) {
                if (orderLocations[i].isSpotFree) {
                    orderLocations[i].isSpotFree = false;
                    GameObject plate = NGUITools.AddChild(orderLocations[i].gameObject, platePrefab);
                    plate.GetComponent<PlateScript>().usedPosition = orderLocations[i];
                    TweenScale ts = plate.GetComponent<TweenScale>();
                    EventDelegate ev = new EventDelegate(this, "onPlateScaleFinished");
                    ev.parameters[0].value = plate;
                    EventDelegate.Add(ts.onFinished, ev);
                    ts.PlayForward();
                    remainingOrders--;
                    return;
                }
            }
        }

    }

    public void stopTime() {
        // Cancels only the countdown; orders already queued with Invoke still run.
        CancelInvoke("decreeseTime");
    }

    /// <summary>
    /// Unlike startGame, the clock resumes after a full 1 s delay; a tick already running is
    /// replaced, so the clock never ticks twice a second.
    /// </summary>
    public void resumeTime() {
        stopTime();
        InvokeRepeating("decreeseTime", 1, 1f);
    }

    /// <summary>
    /// One tick per second. Each tick lowers levelTime by 1 and updates the label. From 10 seconds
    /// left, the timer animates on every tick and the time-up sound starts once. At 0 the level
    /// fails, and levelFail stops the countdown before its first yield, so this happens once.
    /// </summary>
    void decreeseTime() {
        if (isLevelCompleted) {
            return;
        }
        levelTime -= 1;
        gameplayScreenScript.timeLabel.text = levelTime.ToString();
        if (levelTime <= 10) {
            gameplayScreenScript.AnimateTime();
            if (!isTimeSet) {
                // The sound plays on its own new object so it is not cut off by other sources, and
                // levelCompleteRoutine can disable it through timeUpAudioSource.
                GameObject clipGameObject = new GameObject("clip");
                timeUpAudioSource = clipGameObject.AddComponent<AudioSource>();
                timeUpAudioSource.bypassEffects = true;
                timeUpAudioSource.bypassListenerEffects = true;
                timeUpAudioSource.bypassReverbZones = true;
                timeUpAudioSource.clip = timeUpSound;
                timeUpAudioSource.Play();
                isTimeSet = true;
            }
        }
        if (levelTime <= 0) {
            levelFail();
        }
    }

    /// <summary>
    /// Runs when the plate's pop-in tween ends, so the order details appear only after the plate
    /// has reached full size.
    /// </summary>
    void onPlateScaleFinished(GameObject plate) {
        PlateScript plateScript = plate.GetComponent<PlateScript>();
        plateScript.orderPanel.SetActive(true);
    }


    public void levelComplete() {
        StartCoroutine(levelCompleteRoutine());
    }

    /// <summary>
    /// Order matters here. isLevelCompleted and stopTime halt the clock first. computeLevelAchieved
    /// must run before the next level's key is set to 1, because it counts the new level only while
    /// that key is still 0. For example, finishing level 7 checks "8completed" plus the mode, and
    /// raises levelAchieved only on the first win.
    /// </summary>
    IEnumerator levelCompleteRoutine() {
        isLevelCompleted = true;
        stopTime();
        ConsoliGSSUtills.logScreen(gameMode + " " + levelNo + " Completed");
        if (timeUpAudioSource != null) {
            timeUpAudioSource.enabled = false;
        }
        musicAudioSource.enabled = false;
        screenBlocker.SetActive(true);
        checkAchievementForCoins();
        if (this.levelNo == 7 || this.levelNo == 15 || this.levelNo == 23 || this.levelNo == 31
            || this.levelNo == 39) {
            computeLevelAchieved(this.levelNo + 1, this.gameMode);
        }
        // Progress keys combine the level, "completed" and the mode name. A value of 2 marks a
        // finished level and 1 marks the next level as unlocked. checkAchievementYouArePerfect
        // reads these same keys.
        PlayerPrefs.SetInt(levelNo + "completed" + gameMode, 2);
        PlayerPrefs.SetInt((levelNo + 1) + "completed" + gameMode, 1);
        // Milestone achievements come at levels 8, 16, 24, 32 and 40.
        if (this.levelNo == 8 || this.levelNo == 16 || this.levelNo == 24 || this.levelNo == 32
            || this.levelNo == 40) {
            showAchievement(this.levelNo, this.gameMode);
        }
        gameplayScreenScript.hidePanel();
        // The level-complete screen receives the remaining seconds, cut down to an int, and the
        // coins earned, and starts its own tally.
        levelCompleteScreenScript.time =(int) levelTime;
        levelCompleteScreenScript.coins = coinsEarned;
        levelCompleteScreenScript.showPanel();
        StartCoroutine(levelCompleteScreenScript.startCalculations(2));
        yield return new WaitForSeconds(1.5f);
		// After 1.5 s, players who have rated get the ad counter. Unrated players see the rate
		// panel on every third level. Otherwise nothing is shown.
		if (PlayerPrefs.GetInt ("rated", 0) == 1) {
			levelCompleteAds ();
		} else if (levelNo % 3 == 0) {
			rateUsScreenScript.showPanel ();
		}
        checkAchievementYouArePerfect();


    }

    /// <summary>
    /// Checks the achievement you are perfect.
    /// </summary>
    void checkAchievementYouArePerfect() {
        // Runs only while the flag is unset. It scans levels 1–40 in both modes and stops at the
        // first level whose key is not 2. The keys "completedBreakFast" and "completedFastFood"
        // match the enum names used when the keys are written.
        if (PlayerPrefs.GetInt(PlayerPrefsTags.youArePerfectAchievement, 0) == 0) {
            bool checkAchievement = true;
            for (int i = 0; i < 40 && checkAchievement; i++) {
                if (PlayerPrefs.GetInt((i + 1) + "completedBreakFast", 0) != 2) {
                    checkAchievement = false;
                }
                if (PlayerPrefs.GetInt((i + 1) + "completedFastFood", 0) != 2) {
                    checkAchievement = false;
                }
            }
            if (checkAchievement) {
                PlayerPrefs.SetInt(PlayerPrefsTags.youArePerfectAchievement, 1);
                achievement = AchievementsTags.achievement_youre_perfect;
                UnlockAchievement();
            }
        }
    }

    /// <summary>
    /// Checks the achievement for coins.
    /// </summary>
    void checkAchievementForCoins() {
        // Adds this level's customers to the saved total, which saveOrdersServedAndScores updates
        // separately. The else-if chain unlocks at most one tier per call. For example, a stored
        // 45 plus 6 served gives 51; if beginner is still locked, only beginner unlocks now, and
        // master waits for a later call.
        int currentOrdersServed = PlayerPrefs.GetInt(PlayerPrefsTags.ordersServed, 0);
        if (currentOrdersServed + customersServed >= 10
            && PlayerPrefs.GetInt(PlayerPrefsTags.beginnerAchievement, 0) == 0) {
            PlayerPrefs.SetInt(PlayerPrefsTags.beginnerAchievement, 1);
            achievement = AchievementsTags.achievement_beginner;
            UnlockAchievement();
        } else if (currentOrdersServed + customersServed >= 50
            && PlayerPrefs.GetInt(PlayerPrefsTags.masterAchievement, 0) == 0) {
            PlayerPrefs.SetInt(PlayerPrefsTags.masterAchievement, 1);
            achievement = AchievementsTags.achievement_master;
            UnlockAchievement();
        } else if (currentOrdersServed + customersServed >= 100
            && PlayerPrefs.GetInt(PlayerPrefsTags.proAchievement, 0) == 0) {
            PlayerPrefs.SetInt(PlayerPrefsTags.proAchievement, 1);
            achievement = AchievementsTags.achievement_professional;
            UnlockAchievement();
        }
    }

    /// <summary>
    /// Saves the orders served  and for leaderBorad
    /// </summary>
    public void saveOrdersServedAndScores() {
        OrdersServed();
        saveLeaderBoardScore();
    }

    /// <summary>
    /// Orderses the served.
    /// </summary>
    void OrdersServed() {
        // Adds this level's customers to the saved total. Calling it twice for one level counts
        // those customers twice.
        PlayerPrefs.SetInt(PlayerPrefsTags.ordersServed, (PlayerPrefs.GetInt(PlayerPrefsTags.ordersServed, 0) + customersServed));
    }

    /// <summary>
    /// Saves the leader board score.
    /// </summary>
    void saveLeaderBoardScore() {
        // The leaderboard gets the saved total, so OrdersServed must run first, as
        // saveOrdersServedAndScores does.
        if (GooglePlayCenterWrapper.isSignedIn()) {
            GooglePlayCenterWrapper
                    .SubmitScore(AchievementsTags.leaderboard_no_of_customers_served,
                            PlayerPrefs.GetInt(PlayerPrefsTags.ordersServed, 0));
        }
    }

    /// <summary>
    /// Shows the achievement.
    /// </summary>
    /// <param name="levelNo">Level no.</param>
    /// <param name="gameMode">Game mode.</param>
    void showAchievement(int levelNo, GameManager.GameMode gameMode) {
        // Maps a milestone level and mode to an achievement id. For any other level, achievement
        // keeps its previous value.
        if (gameMode == GameMode.BreakFast) {
            if (levelNo == 8) {
                achievement = AchievementsTags.achievement_1_Breakfast;
            } else if (levelNo == 16) {
                achievement = AchievementsTags.achievement_2_Breakfast;
            } else if (levelNo == 24) {
                achievement = AchievementsTags.achievement_3_Breakfast;
            } else if (levelNo == 32) {
                achievement = AchievementsTags.achievement_4_Breakfast;
            } else if (levelNo == 40) {
                achievement = AchievementsTags.achievement_5_Breakfast;
            }
        } else if (gameMode == GameMode.FastFood) {
            if (levelNo == 8) {
                achievement = AchievementsTags.achievement_1_FastFood;
            } else if (levelNo == 16) {
                achievement = AchievementsTags.achievement_2_FastFood;
            } else if (levelNo == 24) {
                achievement = AchievementsTags.achievement_3_FastFood;
            } else if (levelNo == 32) {
                achievement = AchievementsTags.achievement_4_FastFood;
            } else if (levelNo == 40) {
                achievement = AchievementsTags.achievement_5_FastFood;
            }
        }
        UnlockAndShowAchievement();
    }

    /// <summary>
    /// Computes the level achieved.
    /// </summary>
    /// <param name="levelNo">Level no.</param>
    /// <param name="gameMode">Game mode.</param>
    void computeLevelAchieved(int levelNo, GameMode gameMode) {
        // Builds the same key format as levelCompleteRoutine; the default of 0 means the level was
        // never unlocked or completed.
        string currentPref = levelNo + "completed" + gameMode;
        Debug.Log("computeLevelAchieved => " + currentPref);
        // levelAchieved starts at 1 when unset, so the first counted milestone stores 2.
        int levelAchieved = PlayerPrefs.GetInt(PlayerPrefsTags.levelAchieved, 1);
        if (PlayerPrefs.GetInt(currentPref, 0) == 0) {
            levelAchieved++;
            PlayerPrefs.SetInt(PlayerPrefsTags.levelAchieved, levelAchieved);
            Debug.Log("computeLevelAchieved => " + PlayerPrefs.GetInt(PlayerPrefsTags.levelAchieved, 0));
        }
    }

    void UnlockAndShowAchievement() {
        // When the player is not signed in, this only starts sign-in, and the achievement is not
        // unlocked on this call.
        if (GooglePlayCenterWrapper.isSignedIn()) {
            GooglePlayCenterWrapper.unlockAchievement(achievement);
            GooglePlayCenterWrapper.showAcievements();
        } else {
            GooglePlayCenterWrapper.beginSignIn();
        }
    }

    void UnlockAchievement() {
        if (GooglePlayCenterWrapper.isSignedIn()) {
            GooglePlayCenterWrapper.unlockAchievement(achievement);
        } else {
            GooglePlayCenterWrapper.beginSignIn();
        }
    }

    public void levelFail() {
        StartCoroutine(levelFailRoutine());
    }

    /// <summary>
    /// Stops the clock and hides the HUD at once, then shows the fail panel after 1 s. A tip
    /// follows on levels that are not multiples of 3, the complement of the start-screen rule. The
    /// ad counter runs last, 1.5 s later.
    /// </summary>
    IEnumerator levelFailRoutine() {
        ConsoliGSSUtills.logScreen(gameMode + " " + levelNo + " Failed");
        musicAudioSource.enabled = false;
        screenBlocker.SetActive(true);
        islevelFailed = true;
        stopTime();
        gameplayScreenScript.hidePanel();
        yield return new WaitForSeconds(1f);
        levelFailScreenScript.showPanel();
        yield return new WaitForSeconds(0.3f);
        if (levelNo % 3 != 0) {
            tipScreenScript[Random.Range(0, tipScreenScript.Length)].showPanel();
        }
        checkAchievementForCoins();
        screenBlocker.SetActive(false);
        yield return new WaitForSeconds(1.5f);
		levelCompleteAds();
    }

    /// <summary>
    /// Offers the first pan, from 1 to 6 in order, whose balance is 0, with its price in coins. If
    /// every pan is owned, the label and purchaseID keep their previous values.
    /// </summary>
    public void showPanPurchase() {
        if (StoreInventory.GetItemBalance(Assets.PAN1_ITEM_ID) == 0) {
            purchaseConfirmationScript.MessageLabel.text = "Do You Want To Unlock One Pan For " + Assets.PAN1.PurchaseType.GetPrice() + " Coins ?";
            purchaseConfirmationScript.purchaseID = Assets.PAN1_ITEM_ID;
        } else if (StoreInventory.GetItemBalance(Assets.PAN2_ITEM_ID) == 0) {
            purchaseConfirmationScript.MessageLabel.text = "Do You Want To Unlock One Pan For " + Assets.PAN2.PurchaseType.GetPrice() + " Coins ?";
            purchaseConfirmationScript.purchaseID = Assets.PAN2_ITEM_ID;
        } else if (StoreInventory.GetItemBalance(Assets.PAN3_ITEM_ID) == 0) {
            purchaseConfirmationScript.MessageLabel.text = "Do You Want To Unlock One Pan For " + Assets.PAN3.PurchaseType.GetPrice() + " Coins ?";
            purchaseConfirmationScript.purchaseID = Assets.PAN3_ITEM_ID;
        } else if (StoreInventory.GetItemBalance(Assets.PAN4_ITEM_ID) == 0) {
            purchaseConfirmationScript.MessageLabel.text = "Do You Want To Unlock One Pan For " + Assets.PAN4.PurchaseType.GetPrice() + " Coins ?";
            purchaseConfirmationScript.purchaseID = Assets.PAN4_ITEM_ID;
        } else if (StoreInventory.GetItemBalance(Assets.PAN5_ITEM_ID) == 0) {
            purchaseConfirmationScript.MessageLabel.text = "Do You Want To Unlock One Pan For " + Assets.PAN5.PurchaseType.GetPrice() + " Coins ?";
            purchaseConfirmationScript.purchaseID = Assets.PAN5_ITEM_ID;
        } else if (StoreInventory.GetItemBalance(Assets.PAN6_ITEM_ID) == 0) {
            purchaseConfirmationScript.MessageLabel.text = "Do You Want To Unlock One Pan For " + Assets.PAN6.PurchaseType.GetPrice() + " Coins ?";
            purchaseConfirmationScript.purchaseID = Assets.PAN6_ITEM_ID;
        }
        purchaseConfirmationScript.headerLabel.text = "Pan";
        purchaseConfirmationScript.isUpgrade = false;
        purchaseConfirmationScript.showPanel();
        // Pauses scaled game time while the confirmation is open; other code must set
        // Time.timeScale back.
        Time.timeScale = 0;
    }

    /// <summary>
    /// During the level-three upgrade tutorial, stove 0 first goes back under stove 3's parent and
    /// hand 3c is hidden. The saved upgrade level is 0-based and compared with the number of
    /// upgrades. With 3 upgrades and level 1, the price shown is read from upgrades[1] under
    /// "purchasableItem" and "pvi_amount"; at level 3 the info panel reports the pan as fully
    /// upgraded.
    /// </summary>
    public void upgradetPan(string panID) {
        if (GameManager.instance.levelNo == 3 && PlayerPrefs.GetInt("tut3b", 0) == 0 && GameManager.instance.gameMode == GameManager.GameMode.FastFood) {
            GameManager.instance.stoveHolder[0].transform.parent = GameManager.instance.stoveHolder[3].transform.parent;
            GameManager.instance.stoveHolder[0].GetComponent<UIWidget>().ParentHasChanged();
            GameManager.instance.stoveHolder[0].transform.GetChild(0).GetComponent<UIWidget>().ParentHasChanged();
            GameManager.instance.tutorial3chand.SetActive(false);

        }
        VirtualGood virtualGood = (VirtualGood)(StoreInfo.GetItemByItemId(panID));
        List<UpgradeVG> upgrades = (StoreInfo.GetUpgradesForVirtualGood(panID));
        int currentUpgrade = StoreInventory.GetGoodUpgradeLevel(panID);// it start with 0
        if (currentUpgrade < upgrades.Count) {
            purchaseConfirmationScript.purchaseID = panID;
            purchaseConfirmationScript.headerLabel.text = "Upgrade";
            purchaseConfirmationScript.isUpgrade = true;
            purchaseConfirmationScript.MessageLabel.text = "Upgrading This Pan Will Decrease Cooking Time . You Need "
            + upgrades[currentUpgrade].toJSONObject().GetField("purchasableItem").GetField("pvi_amount").ToString()
            + " Coins To Upgrade . Are You Sure ?";
            purchaseConfirmationScript.showPanel();
            Time.timeScale = 0;
        } else {
            infoPanelScript.header.text = "Upgrade";
            infoPanelScript.message.text = "This Pan Is Already Fully Upgraded";
            infoPanelScript.showPanel();
        }

    }
    public void playeCoinSound() {
        // Plays the coin clip once at a fixed world point through a temporary source.
        AudioSource.PlayClipAtPoint(coinSound, Vector3.one);
    }

    /// <summary>
    /// Plays a clip on a throwaway source with effects and reverb bypassed, and destroys it once
    /// the clip's length has passed. _clip must not be null, since its length sets that delay.
    /// </summary>
    public void playClip(AudioClip _clip) {
        GameObject clipGameObject = new GameObject("clip");
        AudioSource source = clipGameObject.AddComponent<AudioSource>();
        source.bypassEffects = true;
        source.bypassListenerEffects = true;
        source.bypassReverbZones = true;
        source.clip = _clip;
        source.Play();
        Destroy(clipGameObject, _clip.length);
    }

    /// <summary>
    /// Stops the countdown and freezes scaled time while the pause panel is shown. Resuming goes
    /// through resumeTime.
    /// </summary>
    public void OnPausePress() {
        stopTime();
        gameplayScreenScript.hidePanel();
        Time.timeScale = 0;
        pauseScreenScript.showPanel();
        ConsoliGSSUtills.showAd(3);
        ConsoliGSSUtills.logScreen("Pause Pressed");
    }

    /// <summary>
    /// First of a three-step chain. The item grows to 1.2× over 0.3 s, then moveItemScaleFinished
    /// slides it in world space to trashPosition, then autoTrashReached charges 5 coins and
    /// destroys it.
    /// </summary>
    public void moveItemToTrash(GameObject go) {
        TweenScale ts = go.AddComponent<TweenScale>();
        ts.from = new Vector3(1f, 1f, 1f);
        ts.to = new Vector3(1.2f, 1.2f, 1.2f);
        ts.duration = 0.3f;
        EventDelegate ev = new EventDelegate(this, "moveItemScaleFinished");
        ev.parameters[0].value = go;
        ev.parameters[1].value = ts;
        EventDelegate.Add(ts.onFinished, ev);
        ts.PlayForward();
    }

    void moveItemScaleFinished(GameObject go, TweenScale tweenScale) {
        TweenPosition tp = go.AddComponent<TweenPosition>();
        tp.from = go.transform.position;
        tp.to = trashPosition.position;
        tp.worldSpace = true;
        tp.PlayForward();
        // The handler is added after PlayForward, which still works because onFinished fires only
        // when the tween ends.
        EventDelegate ev = new EventDelegate(this, "autoTrashReached");
        ev.parameters[0].value = go;
        EventDelegate.Add(tp.onFinished, ev);
    }

    /// <summary>
    /// Each item that reaches the trash costs 5 coins and sets isTrashSomething.
    /// </summary>
    void autoTrashReached(GameObject go) {
        gameplayScreenScript.takeCoins(5);
        isTrashSomething = true;
        NGUITools.Destroy(go);
    }

    public void CloseStore() {
        // Restores normal time before the store slides out, undoing a time scale of 0 set while it
        // was open.
        Time.timeScale = 1;
        storeScreen.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
    }

    /// <summary>
    /// watchVideoString selects the reward. "coins" grants 50 coins and adds them to the saved
    /// coinsEarned total. "time" adds 30 seconds to the clock and hides the video button so the
    /// bonus can be claimed once. Any other value grants nothing.
    /// </summary>
    public void incentivizeUsers() {
        Debug.Log("watch video tag : here");
        if (watchVideoString == "coins") {
            Debug.Log("watch video tag : coins");
                StoreInventory.GiveItem(Assets.COINS_ITEM_ID, 50);
                PlayerPrefs.SetInt(PlayerPrefsTags.coinsEarned, PlayerPrefs.GetInt(PlayerPrefsTags.coinsEarned, 0) + 50);
        } else if (watchVideoString == "time") {
            Debug.Log("watch video tag : time");
            instance.levelTime += 30;
            targetScreenScript.timeLabel.text = instance.levelTime.ToString();
            targetScreenScript.watchVideoBtn.SetActive(false);
        }
    }

    public void levelCompleteAds() {

        // The saved counter rises on every call, but an ad shows only when it is even and the
        // no-ads item is not owned. For example, calls with stored values 0, 1, 2 show an ad on
        // the first and third calls only.
        int temp = PlayerPrefs.GetInt("levelcompleteads", 0);
        if (temp % 2 == 0 && StoreInventory.GetItemBalance(Assets.NO_ADS_ID) == 0) {
            ConsoliGSSUtills.showAd(2);
        }
        temp++;

        PlayerPrefs.SetInt("levelcompleteads", temp);
    }
}
