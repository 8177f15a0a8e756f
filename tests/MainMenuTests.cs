/*
 * Xunit tests that drive the main menu by scripted steps, such as "wait", "click", "type", "key",
 * "restart" and "background" passed to Do, and then check widgets, store balances, upgrade levels,
 * saved preferences and log lines. They cover the first and later starts, settings, the chef
 * profile, world and level selection, the shop tabs, coin and real-money purchases, upgrades,
 * videos, social calls, the escape ad and backgrounding. Coins(n) sets the coin balance rather
 * than adding to it. For example, M6 sets 100 coins, a purchase fails and spends nothing, then
 * sets 1000, and the balance stays exactly 1000.
 */
using System.Linq;
using Soomla.Store;
using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest
{
    [Fact]
    public void M1_FirstStartGivesStarterItemsAndLaterStartsShowOneOffer()
    {
        // The two eye sprites are checked on every frame and ORed into flags, so each only has to
        // be enabled on some frame within the 60, not on the same frame.
        bool female = false, male = false;
        for (int i = 0; i < 60; i++)
        {
            Engine.Frame();
            female |= Get<UISprite>("FemaleEyes").enabled;
            male |= Get<UISprite>("MaleEyes").enabled;
        }
        // A first start leaves exactly one of each starter item: the first pan, auto shutdown,
        // auto trash and time stop.
        Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { Assets.PAN1_ITEM_ID, Assets.AUTO_SHUTDOWN_ID, Assets.AUTO_TRASH_ID, Assets.TIME_STOP_ID }.Select(Balance));
        Assert.True(Shown("MainMenuPanel"));
        Assert.True(female && male);
        string[] offers = { "ChefsHelper", "UnlockEverything", "StarterPack" };
        Assert.DoesNotContain(offers, Shown);

        // On a later start, exactly one of the three offer panels appears. Auto trash is still 1,
        // so the starter items are not granted a second time.
        Do("restart", "wait 2");
        Assert.Single(offers, Shown);
        Assert.Equal(1, Balance(Assets.AUTO_TRASH_ID));
        NoExceptions();
    }

    [Fact]
    public void M2_SettingsToggleMusicAndSoundAndTheNextStartRestoresThem()
    {
        Do("wait 1", "click SettingsButton", "wait 0.5");
        Assert.True(Shown("Music") && Shown("Sound"));
        // Turning both toggles off mutes the menu music source and the global listener, swaps both
        // sprites, and stores the music flag as the string "False".
        Do("click Music", "click Sound");
        Assert.Equal(0f, Get<AudioSource>("MainMenuScript").volume);
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal("mainno music", Get<UISprite>("Music").spriteName);
        Assert.Equal("main no sound", Get<UISprite>("Sound").spriteName);
        Assert.Equal("False", PlayerPrefs.GetString("music"));
        Do("click SettingsButton");
        Assert.False(Shown("Music"));

        // After a restart, the saved flags are applied again. In the Breakfast level, the pause
        // buttons show the off sprites and the music volume is 0. Pressing PauseMusic starts
        // playback with a clip assigned.
        Do("restart", "wait 1");
        Assert.Equal("mainno music", Get<UISprite>("Music").spriteName);
        Assert.Equal(0f, Get<AudioSource>("MainMenuScript").volume);
        Level("Breakfast", 2);
        Assert.Equal(new[] { "musicOff", "soundOff" }, new[] { "PauseMusic", "PauseSound" }.Select(n => Get<UISprite>(n).spriteName));
        Assert.Equal(0f, Game.musicAudioSource.volume);
        Do("click TargetPlay", "wait 1", "click Pause", "wait 0.5", "click PauseMusic");
        Assert.True(Game.musicAudioSource.isPlaying && Game.musicAudioSource.clip != null);
    }

    [Fact]
    public void M3_ChefProfileShowsTotalsAndSavesATypedName()
    {
        PlayerPrefs.SetInt(PlayerPrefsTags.ordersServed, 12);
        PlayerPrefs.SetInt(PlayerPrefsTags.coinsEarned, 340);
        Do("wait 1", "click Profile", "wait 0.6");
        Assert.True(Shown("ChefProfile"));
        // The placeholder name is shown with the seeded totals of 12 orders and 340 coins, and the
        // level achieved reads 1.
        Assert.Equal(new[] { "Enter Your Name Here...", "12", "1", "340" }, new[] { "ChefsName", "OrdersServed", "LevelAchieved", "CoinsEarned" }.Select(Text));
        // Closing while the name is still the placeholder leaves the profile open. A typed name
        // lets it close and is saved.
        Do("click ChefClose", "wait 0.6");
        Assert.True(Shown("ChefProfile"));
        Do("type ChefsName Gordon", "click ChefClose", "wait 0.6");
        Assert.False(Shown("ChefProfile"));
        Assert.Equal("Gordon", PlayerPrefs.GetString(PlayerPrefsTags.chefsName));
        // Closing with an empty name keeps the name saved earlier.
        Do("click Profile", "wait 0.6", "type ChefsName", "click ChefClose");
        Assert.Equal("Gordon", PlayerPrefs.GetString(PlayerPrefsTags.chefsName));
    }

    [Fact]
    public void M4_WorldsAndLevelsOpenOnlyUnlockedLevels()
    {
        // The preference keys are the level number followed by the world name. Level 2 of FastFood
        // is marked with completion 2 and 2 stars.
        PlayerPrefs.SetInt("2completedFastFood", 2);
        PlayerPrefs.SetInt("2starsFastFood", 2);
        Do("wait 1", "click Play", "wait 1");
        Assert.True(Shown("WorldSelection"));
        Assert.True(Logged("Social: signed in"));
        Do("click FastFood", "wait 1");
        Assert.Equal(2, PlayerPrefs.GetInt(PlayerPrefsTags.GAMEMODE));
        Assert.True(Shown("LevelSelection"));
        Assert.True(Obj("Level1/NotCompleted").activeSelf);
        Assert.True(Obj("Level2/Completed").activeSelf);
        // Two stars saved gives two "star" sprites and one "stardull" sprite.
        Assert.Equal(new[] { "star", "star", "stardull" }, new[] { 0, 1, 2 }.Select(i => Get<LevelsInfoScript>("Level2").starsobjects[i].GetComponent<UISprite>().spriteName));
        Assert.True(Obj("Level3/Locked").activeSelf);
        // Clicking the locked Level3 keeps the MainMenu scene. Clicking the completed Level2 loads
        // gameplay1 with level 2 and the FastFood mode, which the game mode preference stores as
        // 2.
        Do("click Level3", "wait 0.5");
        Assert.Equal("MainMenu", Engine.SceneName);
        Do("click Level2", "wait 0.5");
        Assert.Equal("gameplay1", Engine.SceneName);
        Assert.Equal(2, Game.levelNo);
        Assert.Equal(GameManager.GameMode.FastFood, Game.gameMode);
    }

    [Fact]
    public void M4_EveryThirdVisitOfLevelSelectionShowsAnOffer()
    {
        string[] offers = { "ChefsHelper", "UnlockEverything", "StarterPack" };
        // The first two visits of level selection show no offer. The third visit shows exactly one
        // of the three.
        Do("wait 1", "click Play", "wait 1", "click Breakfast", "wait 1.5", "click LevelBack", "wait 1", "click Breakfast", "wait 1.5");
        Assert.DoesNotContain(offers, Shown);
        Do("click LevelBack", "wait 1", "click Breakfast", "wait 1.5");
        Assert.Single(offers, Shown);
    }

    [Fact]
    public void M5_ShopOpensOnUpgradesAndTabsSwitchPages()
    {
        // The shop opens on the upgrades tab. Each toggle activates its own tab, and for packages
        // and coins its own scroll bar, while hiding the scroll bar of the previous tab.
        Do("wait 1", "click Shop", "wait 0.6");
        Assert.True(Shown("ShopMenu"));
        Assert.True(Obj("UpgradesTab").activeSelf && Get<UIToggle>("UpgradesToggle").value);
        Do("click PackagesToggle");
        Assert.False(Obj("UpgradesTab").activeSelf || Get<UIToggle>("UpgradesToggle").value);
        Assert.True(Obj("PackagesTab").activeSelf && Obj("ScrollBarPackages").activeSelf);
        Do("click CoinsToggle");
        Assert.True(Obj("CoinsTab").activeSelf && Obj("ScrollBarCoins").activeSelf && !Obj("ScrollBarPackages").activeSelf);
        Do("click PowerUpsToggle");
        Assert.True(Obj("PowerUpsTab").activeSelf && !Obj("ScrollBarCoins").activeSelf);
        // Setting the coins updates the shop label to 230.
        Coins(230);
        Assert.Equal("230", Text("ShopCoins"));
    }

    [Fact]
    public void M6_PowerUpsAndPackagesAreBoughtForCoins()
    {
        Do("wait 1", "click Shop", "wait 0.6", "click PowerUpsToggle");
        Coins(120);
        // Auto trash costs 50 coins: 120 becomes 70, and the count goes from the starter 1 to 2,
        // which the row label mirrors.
        Do("click Row_autotrash");
        Assert.Equal(2, Balance(Assets.AUTO_TRASH_ID));
        Assert.Equal("70", Text("ShopCoins"));
        Assert.Equal("2", Get<StoreItem>("Row_autotrash").totalLabel.text);

        Do("click PackagesToggle");
        Coins(600);
        // The time stop package costs all 600 coins set here. It raises time stop from 1 to 16, so
        // it adds 15.
        Do("click Row_PACKAGE_AUTO_TIME_ID");
        Assert.Equal(1, Balance(Assets.PACKAGE_TIME_STOP_ID));
        Assert.Equal(16, Balance(Assets.TIME_STOP_ID));
        Assert.Equal("16", Get<StoreItem>("Row_PACKAGE_AUTO_TIME_ID").totalLabel.text);
        Assert.Equal(0, Balance(Assets.COINS_ITEM_ID));
    }

    [Fact]
    public void M6_TooFewCoinsFlashesTheLabelAndTheHelperPackBlocksPackages()
    {
        Do("wait 1", "click Shop", "wait 0.6", "click PackagesToggle");
        Coins(100);
        // With 100 coins the auto trash package is not bought. The coin label's color tween is
        // enabled, with its red target at 255.
        Do("click Row_PACKAGE_AUTO_TRASH_ID");
        Assert.Equal(0, Balance(Assets.PACKAGE_AUTO_TRASH_ID));
        Assert.True(Get<TweenColor>("ShopCoins").enabled);
        Assert.Equal(255f, Get<TweenColor>("ShopCoins").to.r);

        // Once the paid helper pack is owned, the auto trash package stays unbought even with 1000
        // coins, and no coins are spent.
        Paid(Assets.CHEF_HELPER_PACK);
        Do("click Row_chef_helper");
        Assert.Equal(1, Balance(Assets.CHEF_HELPER_PACK_ID));
        Coins(1000);
        Do("click Row_PACKAGE_AUTO_TRASH_ID");
        Assert.Equal(0, Balance(Assets.PACKAGE_AUTO_TRASH_ID));
        Assert.Equal(1000, Balance(Assets.COINS_ITEM_ID));
    }

    [Fact]
    public void M7_UpgradesMoveTheRowOnUntilNON()
    {
        Do("wait 1", "click Shop", "wait 0.6");
        var row = Get<StoreItemUpgradeAble>("Row_pan1");
        // Pan1 upgrades cost 100, then 200. From 850 coins, three steps leave 50, so the third
        // step costs 500. The price label reads "NON" at the top level of 3.
        Assert.Equal("100", row.price.text);
        Coins(850);
        Do("click Row_pan1");
        Assert.Equal(1, StoreInventory.GetGoodUpgradeLevel(Assets.PAN1_ITEM_ID));
        // After one step the row shows the second pan icon, two filled bars and one empty bar.
        Assert.Equal(new[] { "200", "pan1-2", "upgrad-bar", "upgrad-bar", "upgrad-bar-empty" }, new[] { row.price.text, row.icon.spriteName, row.upgradeLights[0].spriteName, row.upgradeLights[1].spriteName, row.upgradeLights[2].spriteName });
        Do("click Row_pan1", "click Row_pan1");
        Assert.Equal(3, StoreInventory.GetGoodUpgradeLevel(Assets.PAN1_ITEM_ID));
        Assert.Equal("NON", row.price.text);
        Assert.Equal(50, Balance(Assets.COINS_ITEM_ID));
        // A click on a fully upgraded row is logged as taking no clicks.
        Do("click Row_pan1");
        Assert.Contains("takes no clicks", Engine.Log.Last());

        // With 50 coins the plate upgrade fails. It stays at level 0 and the coin label flashes as
        // in the package case.
        Do("click Row_Plate");
        Assert.Equal(0, StoreInventory.GetGoodUpgradeLevel(Assets.PLATE_ID));
        Assert.Equal(255f, Get<TweenColor>("ShopCoins").to.r);
    }

    [Fact]
    public void M7_TheAllPansUpgradeRaisesEveryPanBelowIt()
    {
        Do("wait 1", "click Shop", "wait 0.6");
        Coins(2000);
        // With pan1 at level 2, the first all-pans step lifts every other pan to level 1 and
        // leaves pan1 at 2. The price of the next pan2 step then reads 200.
        Do("click Row_pan1", "click Row_pan1", "click Row_all_pan_upgrade");
        Assert.Equal(1, StoreInventory.GetGoodUpgradeLevel(Assets.ALL_PAN_UPGRADE_ID));
        Assert.Equal(new[] { 2, 1, 1, 1, 1, 1 }, new[] { Assets.PAN1_ITEM_ID, Assets.PAN2_ITEM_ID, Assets.PAN3_ITEM_ID, Assets.PAN4_ITEM_ID, Assets.PAN5_ITEM_ID, Assets.PAN6_ITEM_ID }.Select(StoreInventory.GetGoodUpgradeLevel));
        Assert.Equal("200", Get<StoreItemUpgradeAble>("Row_pan2").price.text);
        Coins(4200);
        // Two more steps bring all six pans to level 3, and the all-pans row shows "NON".
        Do("click Row_all_pan_upgrade", "click Row_all_pan_upgrade");
        Assert.All(new[] { Assets.PAN1_ITEM_ID, Assets.PAN2_ITEM_ID, Assets.PAN3_ITEM_ID, Assets.PAN4_ITEM_ID, Assets.PAN5_ITEM_ID, Assets.PAN6_ITEM_ID }, id => Assert.Equal(3, StoreInventory.GetGoodUpgradeLevel(id)));
        Assert.Equal("NON", Get<StoreItemUpgradeAble>("Row_all_pan_upgrade").price.text);
    }

    [Fact]
    public void M8_RealMoneyOffersGiveNothingUnpaidAndWhatTheCodeSaysWhenPaid()
    {
        // Without Paid, none of the real-money rows, the small coin pack or the unlock-everything
        // popup grant anything. Coins and all five checked items stay at 0.
        Do("wait 1", "click Achievements", "click Shop", "wait 0.6", "click PackagesToggle");
        foreach (var row in new[] { "chef_helper", "unlock_all", "limited_time_offer", "no_ads" })
            Do("click Row_" + row);
        Do("click CoinsToggle", "click Row_smallcoinsid", "click ShowUnlockEverything", "wait 0.6", "click UnlockEverythingBuy");
        Assert.Equal(0, Balance(Assets.COINS_ITEM_ID));
        Assert.All(new[] { Assets.CHEF_HELPER_PACK_ID, Assets.UNLOCK_EVERYTHING_ID, Assets.LIMITED_TIME_OFFER_ID, Assets.NO_ADS_ID, Assets.PAN2_ITEM_ID }, id => Assert.Equal(0, Balance(id)));

        // A paid small coin pack adds 1560 coins and counts the same 1560 as coins earned.
        Paid(Assets.SmallCoinsPack);
        Do("click Row_smallcoinsid");
        Assert.Equal(1560, Balance(Assets.COINS_ITEM_ID));
        Assert.Equal(1560, PlayerPrefs.GetInt(PlayerPrefsTags.coinsEarned));

        // A paid unlock-everything grants the sixth pan, raises pan4 to level 3, closes its popup
        // and logs the perfect-kitchen achievement.
        Paid(Assets.UNLOCK_EVERYTHING);
        Do("click UnlockEverythingBuy", "wait 0.6");
        Assert.Equal(1, Balance(Assets.UNLOCK_EVERYTHING_ID));
        Assert.Equal(1, Balance(Assets.PAN6_ITEM_ID));
        Assert.Equal(3, StoreInventory.GetGoodUpgradeLevel(Assets.PAN4_ITEM_ID));
        Assert.False(Shown("UnlockEverything"));
        Assert.True(Logged("Social: achievement achievement_perfect_kitchen"));
        NoExceptions();
    }

    [Fact]
    public void M8_ThePaidStarterPackGivesCoinsAnUpgradeStepAndTheNextPan()
    {
        Do("wait 1");
        // A paid starter pack gives 500 coins, one upgrade step each for the plate and pan1, and
        // pan2 but not pan3.
        Paid(Assets.LIMITED_TIME_OFFER);
        Do("click ShowStarterPack", "wait 0.6", "click StarterPackBuy");
        Assert.Equal(500, Balance(Assets.COINS_ITEM_ID));
        Assert.Equal(1, StoreInventory.GetGoodUpgradeLevel(Assets.PLATE_ID));
        Assert.Equal(1, StoreInventory.GetGoodUpgradeLevel(Assets.PAN1_ITEM_ID));
        Assert.Equal(1, Balance(Assets.PAN2_ITEM_ID));
        Assert.Equal(0, Balance(Assets.PAN3_ITEM_ID));
    }

    [Fact]
    public void M9_WatchingAVideoInTheShopGives50Coins()
    {
        // A shop video adds 50 to the balance, to coins earned and to the shop label.
        Do("wait 1", "click Shop", "wait 0.6", "click ShopWatchVideo");
        Assert.Equal(50, Balance(Assets.COINS_ITEM_ID));
        Assert.Equal(50, PlayerPrefs.GetInt(PlayerPrefsTags.coinsEarned));
        Assert.Equal("50", Text("ShopCoins"));
    }

    [Fact]
    public void M10_AchievementsAndLeaderboardSignInFirst()
    {
        // The first Leaderboard click only signs in. Later clicks show the leaderboard and the
        // achievements.
        Do("wait 1", "click Leaderboard");
        Assert.True(Logged("Social: signed in"));
        Assert.False(Logged("leaderboard"));
        Do("click Leaderboard", "click Achievements");
        Assert.True(Logged("Social: leaderboard leaderboard_no_of_customers_served shown"));
        Assert.True(Logged("Social: achievements shown"));
    }

    [Fact]
    public void M11_EscapeShowsAnAdOnlyOnTheMainMenu()
    {
        // Escape on the main menu logs one interstitial. After moving to world selection, escape
        // adds none.
        Do("wait 1", "key escape");
        Assert.Equal(1, Engine.Log.Count(l => l == "Ad: interstitial 0"));
        Do("click Play", "wait 1", "key escape");
        Assert.Equal(1, Engine.Log.Count(l => l == "Ad: interstitial 0"));
    }

    [Fact]
    public void M12_BackgroundResetsTheNextScreenAndLinksOpen()
    {
        Do("wait 1");
        // Going to the background resets the saved next screen from the shop to the main menu.
        PlayerPrefs.SetString(PlayerPrefsTags.WhatToLoad, PlayerPrefsTags.SHOP);
        Do("background");
        Assert.Equal(PlayerPrefsTags.MAINMENU, PlayerPrefs.GetString(PlayerPrefsTags.WhatToLoad));
        Do("click MoreGames");
        Assert.True(Logged("OpenURL: https://kitchengame.example/more"));
    }
}
