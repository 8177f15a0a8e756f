/*
 * Builds the gameplay scene in code: a GameManager with its audio source and clips, the kitchen
 * with order spots, stoves, pans, trash and food counters, a hidden holder of template objects,
 * and every overlay screen, each handed to the manager through its fields. Create fixes the order:
 * the holder and manager exist before Kitchen and Screens, since both fill manager fields and
 * Kitchen puts its templates under the holder. Food items come from two tables of five groups of
 * six names, paired by index with their group-name arrays, and each group yields a counter list, a
 * group button and a row of order icons. Buttons are wired by method name, so each string must
 * match a method on its target.
 */
using System.Collections.Generic;
using UnityEngine;
using static Build;

/// <summary>The gameplay1 scene: the kitchen, its screens and the prefabs the scripts copy.</summary>
public static class GameplayScene
{
    /// <summary>
    /// Row g belongs with breakfastGroups[g], so BreakfastBakery is row 0 and EggAndBacon row 4;
    /// Groups and the order-icon loop in Kitchen both depend on that pairing.
    /// </summary>
    static readonly string[][] breakfast =
    {
        new[] { KitchenItemNames.BreakfastCheeseCake, KitchenItemNames.BreakfastCinnamonRoll, KitchenItemNames.BreakfastDonut, KitchenItemNames.BreakfastPancake, KitchenItemNames.BreakfastPastry, KitchenItemNames.BreakfastRollCake },
        new[] { KitchenItemNames.BreakfastAppleJuice, KitchenItemNames.BreakfastGrapeJuice, KitchenItemNames.BreakfastKiwiJuice, KitchenItemNames.BreakfastMelonJuice, KitchenItemNames.BreakfastOrangeJuice, KitchenItemNames.BreakfastPeachJuice },
        new[] { KitchenItemNames.BreakfastBurger, KitchenItemNames.BreakfastCheeseSandwich, KitchenItemNames.BreakfastChoclateBread, KitchenItemNames.BreakfastColdSandwich, KitchenItemNames.BreakfastJamAndButter, KitchenItemNames.BreakfastSimpleSandwich },
        new[] { KitchenItemNames.BreakfastCoconut, KitchenItemNames.BreakfastFruitSalad, KitchenItemNames.BreakfastFruitSticks, KitchenItemNames.BreakfastMixFruit, KitchenItemNames.BreakfastOranges, KitchenItemNames.BreakfastPineApple },
        new[] { KitchenItemNames.BreakfastBrownChunk, KitchenItemNames.BreakfastFryEgg, KitchenItemNames.BreakfastMeatBall, KitchenItemNames.BreakfastOmelette, KitchenItemNames.BreakfastPaprika, KitchenItemNames.BreakfastSteak },
    };
    /// <summary>
    /// Must keep five entries, since Groups and the order loop in Kitchen index groups 0 to 4.
    /// </summary>
    static readonly string[] breakfastGroups = { "BreakfastBakery", "Juices", "Bread", "Fruits", "EggAndBacon" };

    /// <summary>
    /// Same shape as the breakfast table; row g pairs with fastFoodGroups[g], so Meat is row 1 and
    /// SeaFood row 3.
    /// </summary>
    static readonly string[][] fastFood =
    {
        new[] { KitchenItemNames.FastFoodDonuts, KitchenItemNames.FastFoodPastry, KitchenItemNames.FastFoodPie, KitchenItemNames.FastFoodPudding, KitchenItemNames.FastFoodRollCake, KitchenItemNames.FastFoodWaffle },
        new[] { KitchenItemNames.FastFoodBalls, KitchenItemNames.FastFoodChikenFillet, KitchenItemNames.FastFoodDrumStick, KitchenItemNames.FastFoodPatty, KitchenItemNames.FastFoodSteak, KitchenItemNames.FastFoodSusage },
        new[] { KitchenItemNames.FastFoodBurger, KitchenItemNames.FastFoodFries, KitchenItemNames.FastFoodNoodlesBowl, KitchenItemNames.FastFoodPizza, KitchenItemNames.FastFoodRolls, KitchenItemNames.FastFoodHotDog },
        new[] { KitchenItemNames.FastFoodCrab, KitchenItemNames.FastFoodFish, KitchenItemNames.FastFoodFish2, KitchenItemNames.FastFoodFishFillet, KitchenItemNames.FastFoodShrimps, KitchenItemNames.FastFoodSushi },
        new[] { KitchenItemNames.FastFoodPepper, KitchenItemNames.FastFoodCucmber, KitchenItemNames.FastFoodMixSalad, KitchenItemNames.FastFoodMushroom, KitchenItemNames.FastFoodOnion, KitchenItemNames.FastFoodTomato },
    };
    static readonly string[] fastFoodGroups = { "Bakery", "Meat", "FastFoodItems", "SeaFood", "Vegetables" };

    public static void Create()
    {
        var root = Go("UI Root");
        // The holder is inactive, so every template placed under it stays out of the active scene.
        var prefabs = Go("Prefabs", null, false);
        var gm = Go("GameManager", root).AddComponent<GameManager>();

        gm.musicAudioSource = gm.gameObject.AddComponent<AudioSource>();
        // The two music clips are 60 seconds long and the time-up clip 10, while the others keep
        // Build.Clip's default half second.
        gm.audioMusics = new[] { Clip("music1", 60f), Clip("music2", 60f) };
        gm.purchaseClip = Clip("purchase");
        gm.invalidMovementClip = Clip("invalidMovement");
        gm.cookingCompleteClip = Clip("cookingComplete");
        gm.placeOrderClip = Clip("placeOrder");
        gm.placeCookedItemOnPanClip = Clip("placeCookedItemOnPan");
        gm.placeOnPlateClip = Clip("placeOnPlate");
        gm.coinSound = Clip("coin");
        gm.timeFreezeSound = Clip("timeFreeze");
        gm.trashClip = Clip("trash");
        gm.timeUpSound = Clip("timeUp", 10f);

        Kitchen(root, prefabs, gm);
        Screens(root, gm);
        // The blocker is added after every screen, so it is the root's last child.
        gm.screenBlocker = Go("ScreenBlocker", root);
    }

    static void Kitchen(GameObject root, GameObject prefabs, GameManager gm)
    {
        var kitchen = Sprite("Kitchen", root, "kitchen").gameObject;
        kitchen.AddComponent<BoxCollider>();

        // Four order spots, all marked free, spaced 200 units apart at y = 300: x runs 0, 200,
        // 400, 600.
        gm.orderLocations = new OrderHolderScript[4];
        for (int i = 0; i < 4; i++)
        {
            gm.orderLocations[i] = Go("Spot" + (i + 1), kitchen).AddComponent<OrderHolderScript>();
            gm.orderLocations[i].isSpotFree = true;
            gm.orderLocations[i].transform.localPosition = new Vector3(200 * i, 300, 0);
        }

        var stoves = Go("Stoves", kitchen);
        // pans[i] ties stove i to one pan ID, stored on the stove and passed to the pan's click
        // handler, so Pan3 calls upgradetPan with PAN3_ITEM_ID.
        string[] pans = { Assets.PAN1_ITEM_ID, Assets.PAN2_ITEM_ID, Assets.PAN3_ITEM_ID, Assets.PAN4_ITEM_ID, Assets.PAN5_ITEM_ID, Assets.PAN6_ITEM_ID };
        for (int i = 0; i < 6; i++)
        {
            var stove = Sprite("Stove" + (i + 1), stoves, "stove").gameObject.AddComponent<StoveScript>();
            stove.panID = pans[i];
            // Stoves sit 120 units apart at y = -100, from x = 0 for Stove1 to x = 600 for Stove6.
            stove.transform.localPosition = new Vector3(120 * i, -100, 0);
            // The pan is a button tagged as a pan; its BoxCollider is handed to the stove as
            // panCollider.
            var pan = Button("Pan" + (i + 1), stove.gameObject, gm, "upgradetPan", pans[i]);
            pan.tag = KitchenItemNames.PanTag;
            stove.panCollider = pan.GetComponent<BoxCollider>();
            // The buy button on each stove calls showPanPurchase with no argument, so the call
            // itself does not name the pan.
            Button("BuyPan" + (i + 1), stove.gameObject, gm, "showPanPurchase");
            gm.stoveHolder[i] = stove;
        }

        // Tagged as trash and given a collider, it sits left of the stoves at (-200, -100); the
        // manager keeps its transform as the trash position.
        var trash = Sprite("Trash", kitchen, "trash").gameObject;
        trash.tag = KitchenItemNames.Trash;
        trash.AddComponent<BoxCollider>();
        trash.transform.localPosition = new Vector3(-200, -100, 0);
        gm.trashPosition = trash.transform;

        var counter = Go("Counter", kitchen);
        // Both group-button holders start inactive, so neither set of group buttons is visible at
        // first.
        gm.breakfastButton = Go("BreakfastGroups", kitchen, false);
        gm.fastFoodButton = Go("FastFoodGroups", kitchen, false);
        // The trailing numbers are raw group indices: breakfast has only group 4, EggAndBacon, and
        // fast food has groups 1 and 3, Meat and SeaFood; only their items become cookable.
        var breakfastLists = Groups(gm, gm.breakfastButton, counter, prefabs, breakfastGroups, breakfast, 4);
        var fastFoodLists = Groups(gm, gm.fastFoodButton, counter, prefabs, fastFoodGroups, fastFood, 1, 3);
        gm.breakfastButtonsArray = breakfastLists.buttons;
        gm.fastFoodButtonsArray = fastFoodLists.buttons;

        // Ten icon arrays: indices 0 to 4 hold the breakfast groups and 5 to 9 the fast food
        // groups, so fast food group g sits at 5 + g.
        var orders = new GameObject[10][];
        for (int g = 0; g < 5; g++)
        {
            orders[g] = OrderIcons(prefabs, breakfast[g]);
            orders[5 + g] = OrderIcons(prefabs, fastFood[g]);
        }
        // Each field takes one group in table order, so reordering a table changes what these
        // fields hold.
        gm.breakfastBakeryItems = orders[0];
        gm.breakfastJuicesItems = orders[1];
        gm.breakfastBreadItems = orders[2];
        gm.breakfastFruitsItems = orders[3];
        gm.breakfastEggAndBaconItems = orders[4];
        gm.fastFoodBakeryItems = orders[5];
        gm.fastFoodMeatItems = orders[6];
        gm.fastFoodItems = orders[7];
        gm.fastFoodSeaFoodItems = orders[8];
        gm.fastFoodVegetablesItems = orders[9];

        // These templates live under the hidden holder; only the coin gets a script.
        gm.platePrefab = Plate(prefabs);
        gm.cookedPrefab = Sprite("Cooked", prefabs, "cooked").gameObject;
        gm.burnedPrefab = Sprite("Burned", prefabs, "burned").gameObject;
        gm.smoke = Sprite("Smoke", prefabs, "smoke").gameObject;
        gm.coinPrefab = Sprite("Coin", prefabs, "coin").gameObject;
        gm.coinPrefab.AddComponent<CoinScript>();

        gm.tutorialPanel = Go("TutorialPanel", root);
        // The blocker and all eight hand pointers start inactive, while the tutorial panel starts
        // active.
        gm.tutorialBlocker = Go("TutorialBlocker", root, false);
        gm.tutorial1ahand = Sprite("Tutorial1aHand", root, "hand", false).gameObject;
        gm.tutorial1bhand = Sprite("Tutorial1bHand", root, "hand", false).gameObject;
        gm.tutorial2ahand = Sprite("Tutorial2aHand", root, "hand", false).gameObject;
        gm.tutorial2bhand = Sprite("Tutorial2bHand", root, "hand", false).gameObject;
        gm.tutorial2chand = Sprite("Tutorial2cHand", root, "hand", false).gameObject;
        gm.tutorial3ahand = Sprite("Tutorial3aHand", root, "hand", false).gameObject;
        gm.tutorial3bhand = Sprite("Tutorial3bHand", root, "hand", false).gameObject;
        gm.tutorial3chand = Sprite("Tutorial3cHand", root, "hand", false).gameObject;
        // Step one uses the fast food Bakery button and its second item, FastFoodPastry; step two
        // uses the Meat button and its first item, FastFoodBalls, which is raw and so cooks on a
        // pan, together with the first stove.
        gm.tutorial1Button = fastFoodLists.buttons[0];
        gm.tutorial1Item = fastFoodLists.lists[0].items[1];
        gm.tutorial1ItemParent = fastFoodLists.lists[0].gameObject;
        gm.tutorial2Button = fastFoodLists.buttons[1];
        gm.tutorial2Item = fastFoodLists.lists[1].items[0];
        gm.tutorial2ItemParent = fastFoodLists.lists[1].gameObject;
        gm.tutorial2Pan = gm.stoveHolder[0].gameObject;
        gm.tutorial2PanParent = stoves;
        // The third step's button is a panel with an arrow sprite inside; only the panel object is
        // stored.
        var tut3 = Panel("Tutorial3aBtn", root);
        Sprite("Tutorial3aArrow", tut3.gameObject, "arrow");
        gm.tutorial3aBtn = tut3.gameObject;
    }

    /// <summary>A mode's five group buttons, each showing its list of six items; the raw groups cook on a pan.</summary>
    static (GameObject[] buttons, ItemsList[] lists) Groups(GameManager gm, GameObject holder, GameObject counter, GameObject prefabs, string[] names, string[][] items, params int[] raw)
    {
        // Five groups are fixed here: names and items need at least five entries, and each items
        // row at least six.
        var buttons = new GameObject[5];
        var lists = new ItemsList[5];
        for (int g = 0; g < 5; g++)
        {
            // Each list starts inactive under the counter, named after its group; its group button
            // later passes this list to showItems.
            var list = Go(names[g], counter, false).AddComponent<ItemsList>();
            list.items = new GameObject[6];
            for (int i = 0; i < 6; i++)
            {
                var item = Sprite(items[g][i], list.gameObject, items[g][i]).gameObject;
                item.AddComponent<BoxCollider>();
                item.AddComponent<ItemNameScript>().ItemName = items[g][i];
                // Items line up 60 units apart at y = -300, from x = 0 to x = 300.
                item.transform.localPosition = new Vector3(60 * i, -300, 0);
                // raw holds group indices, so for fast food with raw {1, 3} the Meat and SeaFood
                // items take this branch and the rest get DragAndDropSimple; both kinds clone on
                // drag.
                if (System.Array.IndexOf(raw, g) >= 0)
                {
                    var drag = item.AddComponent<DragAndDropCooked>();
                    drag.cloneOnDrag = true;
                    // Every cookable item gets its own cooking template under the hidden holder,
                    // named "Cooking" plus the item name.
                    drag.rawItem = Cooking(prefabs, items[g][i]);
                }
                else item.AddComponent<DragAndDropSimple>().cloneOnDrag = true;
                list.items[i] = item;
            }
            lists[g] = list;
            var button = Button(names[g] + "Button", holder, gm, "showItems", list);
            // Group buttons start with their collider off, so none can be clicked until it is
            // enabled.
            button.GetComponent<BoxCollider>().enabled = false;
            buttons[g] = button;
        }
        return (buttons, lists);
    }

    /// <summary>
    /// The three child sprites add -raw, -fry and -burn to the item name and become CookedScript's
    /// three states; for FastFoodSteak that gives FastFoodSteak-raw, FastFoodSteak-fry and
    /// FastFoodSteak-burn.
    /// </summary>
    static GameObject Cooking(GameObject prefabs, string itemName)
    {
        var go = Sprite("Cooking" + itemName, prefabs, itemName).gameObject;
        go.AddComponent<BoxCollider>();
        var cook = go.AddComponent<CookedScript>();
        cook.raw = Sprite("Raw", go, itemName + "-raw").gameObject;
        cook.fry = Sprite("Fry", go, itemName + "-fry").gameObject;
        cook.burn = Sprite("Burn", go, itemName + "-burn").gameObject;
        // The template itself also drags as a cooked item and carries its item name.
        go.AddComponent<DragAndDropCooked>();
        go.AddComponent<ItemNameScript>().ItemName = itemName;
        return go;
    }

    /// <summary>
    /// One icon per name, in the same order, each named "Order" plus the item and carrying that
    /// item name.
    /// </summary>
    static GameObject[] OrderIcons(GameObject prefabs, string[] names)
    {
        var icons = new GameObject[names.Length];
        for (int i = 0; i < names.Length; i++)
        {
            icons[i] = Sprite("Order" + names[i], prefabs, names[i]).gameObject;
            icons[i].AddComponent<ItemNameScript>().ItemName = names[i];
        }
        return icons;
    }

    static GameObject Plate(GameObject prefabs)
    {
        var go = Sprite("Plate", prefabs, "plate").gameObject;
        go.tag = KitchenItemNames.PlateTag;
        go.AddComponent<BoxCollider>();
        var plate = go.AddComponent<PlateScript>();
        // Four plate level IDs and three item positions; the positions are empty child objects.
        plate.platesLevelID = new[] { "plate1", "plate2", "plate3", "plate4" };
        plate.positions = new GameObject[3];
        for (int i = 0; i < 3; i++) plate.positions[i] = Go("Position" + (i + 1), go);
        // The order bubble starts inactive, with a scale tween from zero over 0.2 seconds and a
        // UIGrid child to lay out what is added to it.
        plate.orderPanel = Sprite("OrderPanel", go, "bubble", false).gameObject;
        var panelScale = plate.orderPanel.AddComponent<TweenScale>();
        panelScale.from = Vector3.zero;
        panelScale.duration = 0.2f;
        Go("Grid", plate.orderPanel).AddComponent<UIGrid>();
        // The plate's own grow-in tween stays off until played; when it finishes it calls
        // placeOrder on the plate, so the order is placed only after the plate has scaled up from
        // zero over 0.3 seconds.
        var ts = go.AddComponent<TweenScale>();
        ts.from = Vector3.zero;
        ts.duration = 0.3f;
        ts.enabled = false;
        ts.onFinished.Add(Call(plate, "placeOrder"));
        return go;
    }

    static void Screens(GameObject root, GameManager gm)
    {
        // Each screen is a GUIAnimNGUI panel with its script attached; its buttons mostly call
        // that script, which is then stored on the manager.
        var info = Screen<InfoPanelScript>("InfoPanel", root);
        info.header = Label("InfoHeader", info.gameObject);
        info.message = Label("InfoMessage", info.gameObject);
        // Only the watch-video and store buttons go into Buttons; the OK button is wired but not
        // stored.
        info.Buttons = new[] { Button("InfoWatchVideo", info.gameObject, info, "watchVideo"), Button("InfoStore", info.gameObject, info, "openStore") };
        Button("InfoOK", info.gameObject, info, "OkPress");
        gm.infoPanelScript = info;

        var purchase = Screen<PurchaseConfirmationScript>("PurchasePanel", root);
        purchase.headerLabel = Label("PurchaseHeader", purchase.gameObject, "Pan");
        purchase.MessageLabel = Label("PurchaseMessage", purchase.gameObject);
        purchase.coinsLabel = Label("PurchaseCoins", purchase.gameObject);
        Button("PurchaseYes", purchase.gameObject, purchase, "onPressYes");
        Button("PurchaseNo", purchase.gameObject, purchase, "onPressNo");
        gm.purchaseConfirmationScript = purchase;

        var pause = Screen<PauseScreenScript>("PausePanel", root);
        // The music and sound buttons hand their own sprites to the pause script, so the sprite
        // that is clicked is the one the script holds.
        pause.musicSprite = Button("PauseMusic", pause.gameObject, pause, "ToggleMusic").GetComponent<UISprite>();
        pause.soundSprite = Button("PauseSound", pause.gameObject, pause, "ToggleSound").GetComponent<UISprite>();
        Button("Resume", pause.gameObject, pause, "onResume");
        Button("PauseRestart", pause.gameObject, pause, "onRestart");
        Button("PauseHome", pause.gameObject, pause, "OnHome");
        pause.gameManagerHandler = gm;
        gm.pauseScreenScript = pause;

        var hud = Screen<GamePlayScreenScript>("HUD", root);
        // The time, served and coin labels come with their pulse and flash tweens off; the total
        // customers label is plain.
        hud.timeLabel = TweenedLabel("Time", hud.gameObject);
        hud.customersServedLabel = TweenedLabel("CustomersServed", hud.gameObject);
        hud.totalCustomers = Label("TotalCustomers", hud.gameObject);
        hud.coinsLabel = TweenedLabel("Coins", hud.gameObject, "0");
        // Each power-up button calls its own HUD handler and carries a scale tween left off.
        hud.autoTrash = PowerUp("AutoTrash", hud, "OnAutoTrashPress");
        hud.autoShutdown = PowerUp("AutoStop", hud, "OnAutoStopPress");
        hud.timeStop = PowerUp("TimeStop", hud, "OnTimeStopPress");
        hud.autoTrashActivated = Activated("AutoTrashActivated", hud.gameObject);
        hud.autoStopActivated = Activated("AutoStopActivated", hud.gameObject);
        hud.timefreezeActivated = Activated("TimeFreezeActivated", hud.gameObject);
        // This pause button calls the manager, not the HUD script.
        Button("Pause", hud.gameObject, gm, "OnPausePress");
        gm.gameplayScreenScript = hud;

        var complete = Screen<LevelCompleteScreenScript>("LevelComplete", root);
        // Three star panels, all inactive, fill stars slots 0 to 2.
        for (int i = 0; i < 3; i++)
        {
            var star = Panel("CompleteStar" + (i + 1), complete.gameObject);
            star.gameObject.SetActive(false);
            complete.stars[i] = star.gameObject;
        }
        complete.coinsLabel = TweenedLabel("CompleteCoins", complete.gameObject, "0");
        complete.timeLabel = TweenedLabel("CompleteTime", complete.gameObject, "0");
        complete.totalCoinsLabel = TweenedLabel("CompleteTotal", complete.gameObject, "0");
        // Next is stored on the script; restart and home are wired only.
        complete.NextButton = Button("Next", complete.gameObject, complete, "Next");
        Button("CompleteRestart", complete.gameObject, complete, "restart");
        Button("CompleteHome", complete.gameObject, complete, "home");
        // FBRewardPanel starts inactive.
        complete.FBRewardPanel = Panel("FBRewardPanel", complete.gameObject);
        complete.FBRewardPanel.gameObject.SetActive(false);
        complete.gameManagerHandler = gm;
        gm.levelCompleteScreenScript = complete;

        var fail = Screen<LevelFailScreenScript>("LevelFail", root);
        Button("FailRestart", fail.gameObject, fail, "restart");
        Button("FailHome", fail.gameObject, fail, "home");
        fail.gameManagerHandler = gm;
        gm.levelFailScreenScript = fail;

        var target = Screen<TargetScreenScript>("TargetPanel", root);
        target.timeLabel = Label("TargetTime", target.gameObject);
        target.customersLabel = Label("TargetCustomers", target.gameObject);
        target.level = Label("TargetLevel", target.gameObject);
        // Only the watch-video button is stored; play is wired only.
        target.watchVideoBtn = Button("TargetWatchVideo", target.gameObject, target, "watchVideo");
        Button("TargetPlay", target.gameObject, target, "play");
        gm.targetScreenScript = target;

        var rate = Screen<RateUsScreenScript>("RateUs", root);
        Button("RateNotNow", rate.gameObject, rate, "notNow");
        Button("RateNever", rate.gameObject, rate, "never");
        Button("Rate", rate.gameObject, rate, "rate");
        gm.rateUsScreenScript = rate;

        var feedback = Screen<FeedBackScreenScript>("Feedback", root);
        Button("FeedbackYes", feedback.gameObject, feedback, "yesClick");
        Button("FeedbackNo", feedback.gameObject, feedback, "noClick");
        gm.feedbackScreenScript = feedback;

        var unlocked = Screen<ItemUnlockedScreenScript>("ItemUnlocked", root);
        // The unlocked-item sprite starts with an empty sprite name.
        unlocked.itemSprite = Sprite("UnlockedItem", unlocked.gameObject, "");
        Button("ItemUnlockedOK", unlocked.gameObject, unlocked, "hidePanel");
        gm.itemUnlockedScreenScript = unlocked;

        var tips = new List<TipScreenScript>();
        // Two tip screens, Tip1 and Tip2, each with a text label and close button; the array keeps
        // them in that order.
        for (int i = 1; i <= 2; i++)
        {
            var tip = Screen<TipScreenScript>("Tip" + i, root);
            Label("Tip" + i + "Text", tip.gameObject, "Tip " + i);
            Button("Tip" + i + "Close", tip.gameObject, tip, "hidePanel");
            tips.Add(tip);
        }
        gm.tipScreenScript = tips.ToArray();

        gm.storeScreen = Panel("Store", root);
        // The in-game store reuses the main menu shop builder on this panel, then gets a close
        // button that calls the manager.
        MainMenuScene.Shop(gm.storeScreen.gameObject);
        Button("StoreClose", gm.storeScreen.gameObject, gm, "CloseStore");
    }

    static UISprite PowerUp(string name, GamePlayScreenScript hud, string method)
    {
        var go = Button(name, hud.gameObject, hud, method);
        go.AddComponent<TweenScale>().enabled = false;
        return go.GetComponent<UISprite>();
    }

    static TweenPosition Activated(string name, GameObject parent)
    {
        // The sprite is named after its object, and its half-second position tween stays off until
        // played.
        var tp = Sprite(name, parent, name).gameObject.AddComponent<TweenPosition>();
        tp.duration = 0.5f;
        tp.enabled = false;
        return tp;
    }
}
