/*
 * Plays the game's levels through the typed commands of GameTest and checks level setup, customers
 * and orders, serving and cooking, power-ups, pan purchases, level completion and failure, pause,
 * rating and the tutorials. The GameTest constructor restarts each test at MainMenu; a test that
 * calls Program.Start again with keepPrefs: true carries PlayerPrefs into the next run, so
 * completed levels and seen items are remembered. Wait lengths follow the game's own cook and
 * animation times, so a wait that is too short finds food still raw or a panel still moving.
 */
using System.Linq;
using Soomla.Store;
using UnityEngine;
using Xunit;

public class GameplayTests : GameTest
{
    [Fact]
    public void G1_LevelSetUpShowsTimeCustomersAndUnlocksTheGroupsOfItsRange()
    {
        // Level marks level 5 as opened in PlayerPrefs, then walks Play, the world and Level5 from
        // the main menu.
        Level("Breakfast", 5);
        Assert.True(Shown("TargetPanel"));
        // Breakfast level 5 allows 170 seconds for 12 customers.
        Assert.Equal(new[] { "170", "12", "5" }, new[] { "TargetTime", "TargetCustomers", "TargetLevel" }.Select(Text));
        Assert.Equal(new[] { "170", "12" }, new[] { "Time", "TotalCustomers" }.Select(Text));
        // At level 5 only the first two of the five group buttons take clicks, and every order
        // below must come from those two groups, bakery and juices.
        Assert.Equal(new[] { true, true, false, false, false }, Game.breakfastButtonsArray.Select(b => b.GetComponent<BoxCollider>().enabled));
        Assert.Equal(12, Game.ordersList.Length);
        Assert.All(Game.ordersList, o => Assert.Contains(o, Game.breakfastBakeryItems.Concat(Game.breakfastJuicesItems)));
        Assert.False(Shown("ItemUnlocked"));
        NoExceptions();
    }

    [Fact]
    public void G1_AFirstVisitOfARangeShowsItsItemAndLaterEveryThirdLevelATip()
    {
        // Fastfood level 16 is the first visit of its range, so it shows the seafood item as
        // unlocked, enables four groups and shows no tip.
        Level("FastFood", 16);
        Assert.True(Shown("ItemUnlocked"));
        Assert.Equal("FastFoodseafood icon", Get<UISprite>("UnlockedItem").spriteName);
        Assert.Equal(4, Game.fastFoodButtonsArray.Count(b => b.GetComponent<BoxCollider>().enabled));
        Assert.False(Shown("Tip1") || Shown("Tip2"));
        Do("click Tip1Close");

        // Prefs are kept so level 16's visit stays recorded; level 18, later in the same range,
        // shows a tip instead of the unlocked item.
        Program.Start("MainMenu", keepPrefs: true);
        Level("FastFood", 18);
        Assert.False(Shown("ItemUnlocked"));
        Assert.True(Shown("Tip1") || Shown("Tip2"));
    }

    [Fact]
    public void G2_PlayShowsTheHudStartsTheClockAndTheFirstCustomer()
    {
        // Taking one TimeStop empties its balance, so its button is greyed below, while AutoTrash
        // still has stock and stays clickable.
        StoreInventory.TakeItem(Assets.TIME_STOP_ID, 1);
        Level("Breakfast", 2);
        Do("click TargetPlay", "wait 1.2");
        Assert.True(Shown("HUD"));
        Assert.False(Shown("TargetPanel"));
        // Level 2 allows 164 seconds (194 less the 30 the video adds in G13), so after about a
        // second of play the clock shows 163.
        Assert.Equal("163", Text("Time"));
        Assert.NotEmpty(Plates());
        Assert.False(Get<BoxCollider>("TimeStop").enabled);
        Assert.True(Get<BoxCollider>("AutoTrash").enabled);
    }

    [Fact]
    public void G2_WithTheChefHelperPackNoPowerUpIsGreyed()
    {
        StoreInventory.GiveItem(Assets.PAN1_ITEM_ID, 1);
        foreach (var id in new[] { Assets.TIME_STOP_ID, Assets.AUTO_TRASH_ID, Assets.AUTO_SHUTDOWN_ID }) StoreInventory.TakeItem(id, 1);
        // Paid marks the next store purchase of the pack as paid, so clicking its row in the shop
        // completes the purchase.
        Paid(Assets.CHEF_HELPER_PACK);
        Do("wait 1", "click Shop", "wait 0.6", "click PackagesToggle", "click Row_chef_helper", "click ShopClose");
        Assert.Equal(1, Balance(Assets.CHEF_HELPER_PACK_ID));
        Level("Breakfast", 2);
        Do("click TargetPlay", "wait 0.5");
        // Owning the pack keeps all three power-ups clickable although their balances were emptied
        // above.
        Assert.True(new[] { "TimeStop", "AutoTrash", "AutoStop" }.All(n => Get<BoxCollider>(n).enabled));
    }

    [Fact]
    public void G3_CustomersAskForOneTwoOrUpToThreeItemsAndKeepComing()
    {
        Level("Breakfast", 2);
        Do("click TargetPlay", "wait 3");
        // After three seconds four customers sit at plates, each asking one item, and two of the
        // level's six orders are still to come.
        Assert.Equal(4, Plates().Length);
        Assert.All(Plates(), p => Assert.Single(p.items));
        Assert.Equal(2, Game.remainingOrders);

        Program.Start("MainMenu", keepPrefs: true);
        Level("Breakfast", 4);
        Do("click TargetPlay", "wait 3");
        // From level 4 each customer asks two items; at level 9 the count varies from one to
        // three.
        Assert.All(Plates(), p => Assert.Equal(2, p.items.Count));

        Program.Start("MainMenu", keepPrefs: true);
        Level("Breakfast", 9);
        Do("click TargetPlay", "wait 3");
        Assert.All(Plates(), p => Assert.InRange(p.items.Count, 1, 3));
        NoExceptions();
    }

    [Fact]
    public void G4_AGroupButtonShowsItsItemsAndAnAskedItemGoesOnThePlate()
    {
        Level("Breakfast", 2);
        Do("click TargetPlay", "wait 1.5", "click BreakfastBakeryButton", "wait 0.4");
        Assert.True(Obj("BreakfastBakery").activeSelf);
        Do("click JuicesButton", "wait 0.4");
        // Opening the juices group hides the bakery group, so one item list is visible at a time.
        Assert.False(Obj("BreakfastBakery").activeSelf);
        Assert.True(Obj("Juices").activeSelf);

        var plate = Plates().First();
        string asked = plate.items[0].ItemName;
        // Picks the first bakery or juice item whose name differs from the one the plate asks for.
        var wrong = Game.breakfastBakeryItems.Concat(Game.breakfastJuicesItems).Select(o => o.GetComponent<ItemNameScript>().ItemName).First(n => n != asked);
        int before = Engine.Objects().Count();
        if (!Obj(wrong).activeInHierarchy) Do("click " + Obj(wrong).transform.parent.name + "Button", "wait 0.4");
        Do("drag " + wrong + " Spot1/Plate", "wait 0.5");
        // A wrong item leaves no new object behind and leaves the plate's order as it was.
        Assert.Equal(before, Engine.Objects().Count());
        Assert.Single(plate.items);
        Serve(plate, asked);
        Assert.Equal(1, Game.customersServed);
        NoExceptions();
    }

    [Fact]
    public void G5_RawFoodCooksOnAFreePanThenBurns()
    {
        Level("FastFood", 2);
        // Raw food dropped on a free pan becomes a cooking object named Cooking plus the item
        // name.
        Do("click TargetPlay", "wait 1", "click MeatButton", "wait 0.4", "drag FastFoodBalls Pan1");
        var food = Get<CookedScript>("CookingFastFoodBalls");
        Assert.False(Game.stoveHolder[0].isSpotFree);
        // The pan is busy, so the patty gets no cooking object.
        Do("drag FastFoodPatty Pan1", "wait 9.7");
        Assert.Null(GameObject.Find("CookingFastFoodPatty"));
        // Still raw at 9.7 seconds but ready by 10.2, so cooking takes about ten seconds; five
        // seconds more burns it.
        Assert.False(food.isReady);
        Do("wait 0.5");
        Assert.True(food.isReady && !food.isBurn);
        Do("wait 5");
        Assert.True(food.isBurn);
        Do("drag CookingFastFoodBalls Kitchen", "wait 0.5");
        // Dropped anywhere but the trash, burned food returns to the pan's first child.
        Assert.Equal(Game.stoveHolder[0].transform.GetChild(0), food.transform.parent);
        NoExceptions();
    }

    [Fact]
    public void G5_BurnedFoodOnlyGoesToTheTrashWhichCostsFiveCoins()
    {
        Level("FastFood", 2);
        // 15.5 seconds on the pan burns the steak.
        Do("click TargetPlay", "wait 1", "click MeatButton", "wait 0.4", "drag FastFoodSteak Pan1", "wait 15.5");
        var food = Get<CookedScript>("CookingFastFoodSteak");
        Assert.True(food.isBurn);
        Do("drag CookingFastFoodSteak Trash", "wait 0.5");
        // Each item dropped in the trash costs five coins, so one burned steak gives -5.
        Assert.Equal(-5, Game.coinsEarned);
        Assert.True(Game.stoveHolder[0].isSpotFree && Game.stoveHolder[0].panCollider.enabled);
        Assert.True(Game.isTrashSomething);
        Assert.Null(GameObject.Find("CookingFastFoodSteak"));
        int objects = Engine.Objects().Count();
        Do("drag FastFoodBalls Trash", "wait 0.5");
        // Raw food can be trashed too: another five coins, -10 in all, and no new object is made.
        Assert.Equal(-10, Game.coinsEarned);
        Assert.Equal(objects, Engine.Objects().Count());
        NoExceptions();
    }

    [Fact]
    public void G5_CookedFoodOnAnAskingPlateIsServedAndFreesThePan()
    {
        Level("FastFood", 2);
        Do("click TargetPlay", "wait 2");
        // Meat orders are stored under the name Order plus the item name, so this finds a plate
        // asking for a meat item.
        var plate = Plates().First(p => Game.fastFoodMeatItems.Any(m => m.name == "Order" + p.items[0].ItemName));
        string meat = plate.items[0].ItemName;
        Do("click MeatButton", "wait 0.4", "drag " + meat + " Pan1", "wait 10.1");
        Assert.True(Get<CookedScript>("Cooking" + meat).isReady);
        Do("drag Cooking" + meat + " " + plate.transform.parent.name + "/Plate", "wait 1");
        Assert.True(Game.stoveHolder[0].isSpotFree);
        Assert.Equal(1, Game.customersServed);
        NoExceptions();
    }

    [Fact]
    public void G6_ServingEveryCustomerPaysByPlateLevelAndCompletesTheLevel()
    {
        Do("wait 1");
        // With plate level 1 each customer pays 4 coins, so serving all six of level 2 gives 24.
        StoreInventory.GiveItem(Assets.PlATE_LEVEL_1_ID, 1);
        Level("Breakfast", 2);
        Do("click TargetPlay", "wait 3");
        var first = Plates().First();
        Serve(first, first.items[0].ItemName);
        Do("wait 1");
        Assert.Equal(new[] { "1", "4" }, new[] { "CustomersServed", "Coins" }.Select(Text));
        // A new customer takes the freed seat at the first order location.
        Assert.Contains(Plates(), p => p != first && p.usedPosition == Game.orderLocations[0]);
        ServeAll();
        Assert.Equal(6, Game.customersServed);
        Assert.Equal(24, Game.coinsEarned);
        Do("wait 2");
        Assert.True(Shown("LevelComplete"));
        NoExceptions();
    }

    [Fact]
    public void G7_LevelCompleteGivesStarsCoinsAndOpensTheNextLevel()
    {
        Level("Breakfast", 1);
        Do("click TargetPlay", "wait 1");
        ServeAll();
        Do("wait 5");
        // The seconds left when the level ended, cut to a whole number.
        int time = (int)Game.levelTime;
        Assert.Equal(3, PlayerPrefs.GetInt("1starsBreakFast"));
        Assert.Equal(2, PlayerPrefs.GetInt("1completedBreakFast"));
        Assert.Equal(1, PlayerPrefs.GetInt("2completedBreakFast"));
        // Total coins are the 12 earned from serving plus a quarter of the seconds left in whole
        // coins: with 100 seconds left, 12 + 25 = 37.
        Assert.Equal(12 + time / 4, Balance(Assets.COINS_ITEM_ID));
        Assert.Equal(new[] { "12", time.ToString(), (12 + time / 4).ToString() }, new[] { "CompleteCoins", "CompleteTime", "CompleteTotal" }.Select(Text));
        Assert.True(Shown("CompleteStar3"));
        // Level 1 completion shows neither an interstitial ad nor the rate dialog.
        Assert.False(Logged("Ad: interstitial 2") || Shown("RateUs"));
        NoExceptions();
    }

    [Theory]
    [InlineData(0.5f, false, 3)]
    [InlineData(0.15f, false, 2)]
    [InlineData(0.05f, false, 1)]
    [InlineData(0.5f, true, 2)]
    [InlineData(0.15f, true, 2)]
    public void G7_StarsFollowTheTimeLeftAndTrashingCapsThemAtTwo(float share, bool trash, int stars)
    {
        // Marks the game as rated so the rate dialog does not appear after the level.
        PlayerPrefs.SetInt("rated", 1);
        Level("Breakfast", 4);
        Do("click TargetPlay", "wait 1");
        // All but the last customer are served first, so the time left and the trash flag set next
        // are the ones the star count reads when the last one is served.
        ServeAll(leaveLast: 1);
        // The cases give three stars with half the time left, two with 15% and one with 5%; any
        // trashing caps the count at two.
        Game.levelTime = Game.totalTime * share;
        Game.isTrashSomething = trash;
        ServeAll();
        Do("wait 3");
        Assert.Equal(stars, PlayerPrefs.GetInt("4starsBreakFast"));
        Assert.Equal(stars, Enumerable.Range(1, 3).Count(i => Shown("CompleteStar" + i)));
        Assert.True(Logged("Ad: interstitial 2"));
    }

    [Fact]
    public void G7_TheEighthLevelUnlocksItsAchievementAndKeepsTheBestStars()
    {
        // A stored best of three stars must survive this run, where only 30 seconds are left.
        PlayerPrefs.SetInt("8starsBreakFast", 3);
        Do("wait 1", "click Achievements");
        Level("Breakfast", 8);
        Do("click TargetPlay", "wait 1");
        ServeAll(leaveLast: 1);
        Game.levelTime = 30;
        ServeAll();
        Do("wait 3");
        Assert.Equal(3, PlayerPrefs.GetInt("8starsBreakFast"));
        Assert.True(Logged("Social: achievement achievement_1_Breakfast"));
        Assert.True(Logged("Social: achievement achievement_beginner"));
    }

    [Fact]
    public void G8_AtTimeZeroTheLevelFailsAndHomeSavesTheOrdersServed()
    {
        Do("wait 1", "click Achievements");
        Level("Breakfast", 2);
        Do("click TargetPlay", "wait 1.5");
        var plate = Plates().First();
        Serve(plate, plate.items[0].ItemName);
        // The 164-second level runs out during this wait and sets the failed flag.
        Do("wait 162");
        Assert.True(Game.islevelFailed);
        Do("wait 1.5");
        Assert.True(Shown("LevelFail"));
        Assert.True(Shown("Tip1") || Shown("Tip2"));
        // FailRestart reloads gameplay1 with the failed flag cleared.
        Do("click FailRestart", "wait 0.2");
        Assert.Equal("gameplay1", Engine.SceneName);
        Assert.False(Game.islevelFailed);
        Do("wait 1.5", "click TargetPlay", "wait 1.5");
        plate = Plates().First();
        Serve(plate, plate.items[0].ItemName);
        Do("wait 165", "click FailHome", "wait 1");
        Assert.Equal("MainMenu", Engine.SceneName);
        // A customer was served in each run, yet the saved count is 1, not 2: the restarted run's
        // order is not added.
        Assert.Equal(1, PlayerPrefs.GetInt(PlayerPrefsTags.ordersServed));
        Assert.True(Logged("Social: score 1 on leaderboard_no_of_customers_served"));
    }

    [Fact]
    public void G9_AutoTrashSendsBurnedFoodToTheTrashByItself()
    {
        Level("FastFood", 2);
        Do("click TargetPlay", "wait 1", "click AutoTrash");
        // One click uses the single AutoTrash in stock and leaves the balance at zero.
        Assert.Equal(0, Balance(Assets.AUTO_TRASH_ID));
        Assert.True(Game.isAutoTrashActivated);
        // The patty burns after about 15 seconds; with AutoTrash on, it goes to the trash within
        // the 17-second wait, costs five coins and frees the pan.
        Do("click MeatButton", "wait 0.4", "drag FastFoodPatty Pan1", "wait 17");
        Assert.Null(GameObject.Find("CookingFastFoodPatty"));
        Assert.True(Game.stoveHolder[0].isSpotFree);
        Assert.Equal(-5, Game.coinsEarned);
        Assert.True(Game.isTrashSomething);
        NoExceptions();
    }

    [Fact]
    public void G9_AutoStopKeepsCookedFoodFromBurningAndLocksAutoTrash()
    {
        Level("FastFood", 2);
        Do("click TargetPlay", "wait 1", "click AutoStop", "click MeatButton", "wait 0.4", "drag FastFoodPatty Pan1", "wait 17");
        Assert.Equal(0, Balance(Assets.AUTO_SHUTDOWN_ID));
        // Using AutoStop greys AutoTrash.
        Assert.False(Get<BoxCollider>("AutoTrash").enabled);
        var food = Get<CookedScript>("CookingFastFoodPatty");
        Assert.True(food.isReady && !food.isBurn);
        Do("click AutoStop");
        // The spent AutoStop's collider is off, so the second click is only logged as refused.
        Assert.Contains("takes no clicks", Engine.Log.Last());
        NoExceptions();
    }

    [Fact]
    public void G9_TimeStopHoldsTheClockForTwentySeconds()
    {
        Level("Breakfast", 2);
        Do("click TargetPlay", "wait 2.5", "click TimeStop");
        string frozen = Text("Time");
        // The clock shows the same value 19 seconds after the stop but a new one 22 seconds after,
        // so it is held for about twenty seconds.
        Do("wait 19");
        Assert.Equal(frozen, Text("Time"));
        Assert.Equal(0, Balance(Assets.TIME_STOP_ID));
        Do("wait 3");
        Assert.NotEqual(frozen, Text("Time"));
        Assert.True(Get<BoxCollider>("TimeStop").enabled);
        frozen = Text("Time");
        // With none left in stock, a second click does not stop the clock, and the activation is
        // logged only once.
        Do("click TimeStop", "wait 1");
        Assert.NotEqual(frozen, Text("Time"));
        Assert.Single(Engine.Log, l => l.Contains("TimeStopActivated"));
    }

    [Fact]
    public void G10_PauseStopsTheClockAndResumes()
    {
        Level("Breakfast", 2);
        Do("click TargetPlay", "wait 2", "click Pause", "wait 0.5");
        Assert.True(Shown("PausePanel"));
        // Pausing shows the third interstitial ad.
        Assert.True(Logged("Ad: interstitial 3"));
        string time = Text("Time");
        Do("wait 5");
        Assert.Equal(time, Text("Time"));
        Do("click PauseMusic");
        Assert.Equal(0f, Game.musicAudioSource.volume);
        // Turning music off in the pause panel silences the music source and saves the string
        // "False" under the music key.
        Assert.Equal("False", PlayerPrefs.GetString("music"));
        Do("click Resume", "wait 2.1");
        // The clock runs again exactly as before: two seconds after Resume it reads two less, for
        // example 150 then 148.
        Assert.Equal((int.Parse(time) - 2).ToString(), Text("Time"));
        Assert.True(Shown("HUD"));
        // A time stop used before pausing has run out after 21 seconds, so the clock is counting
        // again four seconds later.
        Do("click TimeStop", "click Pause", "click Resume", "wait 21");
        time = Text("Time");
        Do("wait 4");
        Assert.Equal((int.Parse(time) - 4).ToString(), Text("Time"));
        Do("click Pause", "click PauseHome", "wait 0.5");
        Assert.Equal("MainMenu", Engine.SceneName);
        Assert.Equal("mainno music", Get<UISprite>("Music").spriteName);
    }

    [Fact]
    public void G11_ALockedStoveOffersItsPanAndBuysItWhenAffordable()
    {
        Level("Breakfast", 2);
        Do("click TargetPlay", "wait 1", "click BuyPan2", "wait 0.5");
        // A locked pan costs 200 coins, and the purchase dialog stops the game by setting
        // timeScale to 0 until it is closed.
        Assert.Equal("Do You Want To Unlock One Pan For 200 Coins ?", Text("PurchaseMessage"));
        Assert.Equal(0f, Time.timeScale);
        Do("click PurchaseYes", "wait 0.5");
        Assert.True(Shown("InfoPanel") && Shown("InfoWatchVideo") && Shown("InfoStore"));
        Assert.Equal("You Don't Have Enough Coins", Text("InfoMessage"));
        Do("click InfoOK", "click PurchaseNo");
        Assert.Equal(1f, Time.timeScale);
        // Coins gives or takes the difference, so the balance becomes exactly 250.
        Coins(250);
        // Opening Pan1's dialog first checks that BuyPan2 then resets the header to Pan.
        Do("click Pan1", "wait 0.5", "click PurchaseNo", "click BuyPan2", "wait 0.5");
        Assert.Equal("Pan", Text("PurchaseHeader"));
        Do("click PurchaseYes", "wait 0.5");
        Assert.Equal(1, Balance(Assets.PAN2_ITEM_ID));
        Assert.Equal("You have successfully purchased a Pan", Text("InfoMessage"));
        Assert.True(Game.stoveHolder[1].isSpotFree && Game.stoveHolder[1].panCollider.enabled);
        Assert.False(Obj("BuyPan2").activeSelf);
        NoExceptions();
    }

    [Fact]
    public void G11_APanUpgradeShortensCookingUntilFullyUpgraded()
    {
        Level("Breakfast", 2);
        Do("click TargetPlay", "wait 1", "click Pan1", "wait 0.5");
        // The three upgrades cost 100, 200 and 500 coins, exactly the 800 given below.
        Assert.Contains("You Need 100 Coins", Text("PurchaseMessage"));
        Do("click PurchaseYes", "wait 0.5");
        Assert.Equal("You Don't Have Enough Coins", Text("InfoMessage"));
        Coins(800);
        Do("click InfoOK", "click PurchaseYes", "wait 0.5");
        Assert.Equal(1, StoreInventory.GetGoodUpgradeLevel(Assets.PAN1_ITEM_ID));
        foreach (var price in new[] { "200", "500" })
        {
            Do("click Pan1", "wait 0.5");
            Assert.Contains("You Need " + price + " Coins", Text("PurchaseMessage"));
            Do("click PurchaseYes", "wait 0.5");
        }
        // Fully upgraded, the pan cooks in 8.5 seconds rather than about ten.
        Assert.Equal(8.5f, Game.stoveHolder[0].checkCookTime(), 3);
        Do("click Pan1", "wait 0.5");
        // A fourth upgrade is refused, and the info panel leaves timeScale at 1.
        Assert.Equal("This Pan Is Already Fully Upgraded", Text("InfoMessage"));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void G12_TheInfoPanelsButtonsGiveCoinsOrOpenTheStore()
    {
        Level("Breakfast", 2);
        Do("click TargetPlay", "wait 1", "click BuyPan2", "wait 0.5", "click PurchaseYes", "wait 0.5", "click InfoStore", "wait 0.6");
        Assert.True(Shown("Store"));
        // The store button in the info panel opens the store on its coins tab.
        Assert.True(Obj("Store/CoinsTab").activeSelf);
        Assert.False(Shown("InfoPanel"));
        float levelTime = Game.levelTime;
        Do("click ShopWatchVideo");
        // A watched video adds 50 coins, also counted in the coinsEarned pref, and does not change
        // the time left.
        Assert.Equal(50, Balance(Assets.COINS_ITEM_ID));
        Assert.Equal(50, PlayerPrefs.GetInt(PlayerPrefsTags.coinsEarned));
        Assert.Equal(levelTime, Game.levelTime);
        Do("click StoreClose", "wait 0.6");
        Assert.False(Shown("Store"));
        Assert.Equal(1f, Time.timeScale);
        Do("click BuyPan2", "wait 0.5", "click PurchaseYes", "wait 0.5", "click InfoWatchVideo");
        // The info panel's video gives another 50 coins, bringing the balance to 100.
        Assert.Equal(100, Balance(Assets.COINS_ITEM_ID));
        Do("click InfoOK");
        string time = Text("Time");
        Do("wait 2");
        Assert.NotEqual(time, Text("Time"));
        NoExceptions();
    }

    [Fact]
    public void G13_TheTargetScreensVideoGivesThirtySeconds()
    {
        Level("Breakfast", 2);
        Do("click TargetWatchVideo");
        // The target-screen video adds 30 seconds to level 2's 164, giving 194, and the button
        // hides so it works only once.
        Assert.Equal(194f, Game.levelTime);
        Assert.Equal("194", Text("TargetTime"));
        Assert.False(Obj("TargetWatchVideo").activeSelf);
    }

    [Fact]
    public void G14_LevelCompleteNextRestartAndHome()
    {
        Level("Breakfast", 1);
        Do("click TargetPlay", "wait 1");
        ServeAll();
        Do("wait 4", "click Next", "wait 1.5");
        Assert.Equal("MainMenu", Engine.SceneName);
        Assert.True(Shown("LevelSelection"));
        // Next returns to level selection with level 2 set as the current level and not yet
        // completed.
        Assert.Equal(2, PlayerPrefs.GetInt(PlayerPrefsTags.LEVELNO));
        Assert.True(Obj("Level2/NotCompleted").activeSelf);
        Do("click Level1", "wait 1.5", "click TargetPlay", "wait 1");
        ServeAll();
        Do("wait 4", "click CompleteRestart", "wait 1.5");
        // CompleteRestart replays the same level, starting again from its target screen.
        Assert.Equal(1, Game.levelNo);
        Assert.True(Shown("TargetPanel"));
        Do("click TargetPlay", "wait 1");
        ServeAll();
        Do("wait 4", "click CompleteHome", "wait 1");
        Assert.Equal("MainMenu", Engine.SceneName);
        Assert.True(Shown("MainMenuPanel"));
        Assert.Equal(4, PlayerPrefs.GetInt(PlayerPrefsTags.ordersServed));
    }

    [Fact]
    public void G15_RateUsAndFeedback()
    {
        Level("Breakfast", 3);
        Do("click TargetPlay", "wait 1");
        ServeAll();
        Do("wait 3");
        Assert.True(Shown("RateUs"));
        Do("click RateNotNow", "wait 0.6");
        Assert.False(Shown("RateUs"));
        // Not now leaves the rated flag at 0, so the dialog returns after the next level.
        Assert.Equal(0, PlayerPrefs.GetInt("rated"));
        void PlayAgainToRateUs()
        {
            Do("click CompleteRestart", "wait 1.5", "click TargetPlay", "wait 1");
            ServeAll();
            Do("wait 3");
            Assert.True(Shown("RateUs"));
        }
        PlayAgainToRateUs();
        Do("click Rate", "wait 0.6");
        Assert.True(Shown("Feedback"));
        Do("click FeedbackNo");
        var mail = Engine.Log.Single(l => l.StartsWith("OpenURL: mailto:" + PlayerPrefsTags.emailID + "?subject="));
        // The mail subject ends in V%23 and the bundle version; %23 is the URL encoding of #.
        Assert.EndsWith("V%23" + ConsoliAds.Instance.bundleVersion, mail);
        Assert.Equal(1, PlayerPrefs.GetInt("rated"));
        // Clears the flag set by the feedback answer so the rate dialog can appear again.
        PlayerPrefs.SetInt("rated", 0);
        PlayAgainToRateUs();
        Do("click Rate", "wait 0.6");
        Assert.True(Shown("Feedback"));
        Do("click FeedbackYes");
        Assert.True(Logged("OpenURL: https://play.google.com/store/apps/details?id="));
        Assert.Equal(1, PlayerPrefs.GetInt("rated"));
        PlayerPrefs.SetInt("rated", 0);
        PlayAgainToRateUs();
        // Never rate also sets the rated flag to 1.
        Do("click RateNever");
        Assert.Equal(1, PlayerPrefs.GetInt("rated"));
    }

    [Fact]
    public void G16_TheFirstLevelTutorialServesABakeryItemThenACookedMeatItem()
    {
        Level("FastFood", 1);
        Do("click TargetPlay", "wait 1");
        Assert.True(Obj("Tutorial1aHand").activeSelf);
        Assert.Equal("FastFoodPastry", Plates().Single().items[0].ItemName);
        Do("click BakeryButton", "wait 0.5");
        Assert.True(Obj("Tutorial1bHand").activeSelf);
        // During the tutorial the pastry is moved under TutorialPanel, so it is dragged to that
        // panel's plate.
        Assert.Equal("TutorialPanel", Obj("FastFoodPastry").transform.parent.name);
        Do("drag FastFoodPastry TutorialPanel/Plate", "wait 1.5");
        Assert.Equal(1, PlayerPrefs.GetInt("tut1a"));
        Assert.False(Obj("Tutorial1bHand").activeSelf);
        Assert.Equal("FastFoodBalls", Plates().Single().items[0].ItemName);
        Assert.True(Obj("Tutorial2aHand").activeSelf);
        // In the tutorial the meat is ready within 2.2 seconds instead of about ten.
        Do("click MeatButton", "wait 0.5", "drag FastFoodBalls Pan1", "wait 2.2");
        Assert.True(Get<CookedScript>("CookingFastFoodBalls").isReady);
        Assert.True(Obj("Tutorial2cHand").activeSelf);
        Do("wait 10");
        // Ten seconds more do not burn it while the tutorial waits for the serve.
        Assert.False(Get<CookedScript>("CookingFastFoodBalls").isBurn);
        Do("drag CookingFastFoodBalls TutorialPanel/Plate", "wait 1.5");
        Assert.Equal(1, PlayerPrefs.GetInt("tut2a"));
        Assert.False(Obj("Tutorial2cHand").activeSelf);
        // The two tutorial customers count as served before the remaining ones are served.
        Assert.Equal(2, Game.customersServed);
        ServeAll();
        Assert.True(Game.isLevelCompleted);
        NoExceptions();
    }

    [Fact]
    public void G16_TheThirdLevelTutorialBuysPanTwoThenUpgradesPanOne()
    {
        Level("FastFood", 3);
        Do("click TargetPlay", "wait 1");
        Assert.True(Obj("Tutorial3aHand").activeSelf);
        Do("click BuyPan2", "wait 0.5");
        // The balance is checked as each tutorial step opens its purchase dialog.
        Assert.Equal(200, Balance(Assets.COINS_ITEM_ID));
        Do("click PurchaseYes", "wait 0.5", "click InfoOK");
        Assert.Equal(1, PlayerPrefs.GetInt("tut3a"));
        Assert.Equal(1, Balance(Assets.PAN2_ITEM_ID));
        var plate = Plates().Single();
        Serve(plate, plate.items[0].ItemName);
        Do("wait 1");
        Assert.True(Obj("Tutorial3cHand").activeSelf);
        Do("click Pan1", "wait 0.5");
        Assert.Equal(100, Balance(Assets.COINS_ITEM_ID));
        Do("click PurchaseYes", "wait 0.5");
        Assert.Equal(1, StoreInventory.GetGoodUpgradeLevel(Assets.PAN1_ITEM_ID));
        Assert.Equal(1, PlayerPrefs.GetInt("tut3b"));
        Assert.False(Obj("TutorialPanel").activeSelf);
        NoExceptions();
    }
}
