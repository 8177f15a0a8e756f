/*
 * Builds the main menu scene in code around one MainMenuScript, which gets the audio, every panel
 * and the widgets it updates. Each panel is a GUIAnimNGUI whose buttons call menu methods by name;
 * close and show buttons pass the panel itself as the argument, so one Close and one Show method
 * serve several panels. Shop is public and also fills the in-game store panel, building its rows
 * through Row, where each row object is its own buy button.
 */
using System.Collections.Generic;
using UnityEngine;
using static Build;

/// <summary>The MainMenu scene: menus, worlds, 40 level buttons, the shop, settings, chef profile and offers.</summary>
public static class MainMenuScene
{
    public static void Create()
    {
        var root = Go("UI Root");
        var menu = Go("MainMenuScript", root).AddComponent<MainMenuScript>();
        menu.musicSource = menu.gameObject.AddComponent<AudioSource>();
        menu.purchasedClip = Clip("purchased");
        menu.invalidClip = Clip("invalid");
        menu.sceneBlocker = Go("SceneBlocker", root);

        menu.mainMenu = Panel("MainMenuPanel", root);
        var main = menu.mainMenu.gameObject;
        Sprite("Logo", main, "logo");
        Sprite("Title", main, "title");
        Button("Play", main, menu, "loadWorldSelection");
        Button("Shop", main, menu, "loadShopMenu");
        Button("Profile", main, menu, "showProfile");
        Button("SettingsButton", main, menu, "toggleSettings");
        Button("Achievements", main, menu, "achievementButtonOnClickListener");
        Button("Leaderboard", main, menu, "leaderboardButtonOnClickListener");
        // MoreGames calls OpenURL on its own link script, not on the menu, using the address set
        // on that script.
        var link = Clickable("MoreGames", main).AddComponent<OpenLinkScript>();
        link.URL = "https://kitchengame.example/more";
        link.GetComponent<UIButton>().onClick.Add(Call(link, "OpenURL"));
        Sprite("Chef", main, "chef").gameObject.AddComponent<DepthSetter>().depth = 5;
        menu.femaleEyes = Sprite("FemaleEyes", main, "femaleEyes");
        menu.maleEyes = Sprite("MaleEyes", main, "maleEyes");
        // Only the sprite components are turned off; the eye objects stay active.
        menu.femaleEyes.enabled = menu.maleEyes.enabled = false;

        menu.settings = Panel("Settings", root);
        // The music and sound panels have no collider or button of their own, so AddButton adds
        // both; their sprites go to the menu as the toggle indicators.
        var music = Panel("Music", menu.settings.gameObject);
        menu.musicSprite = music.GetComponent<UISprite>();
        AddButton(music.gameObject, menu, "ToggleMusic");
        var sound = Panel("Sound", menu.settings.gameObject);
        menu.soundSprite = sound.GetComponent<UISprite>();
        AddButton(sound.gameObject, menu, "ToggleSound");

        menu.worldSelection = Panel("WorldSelection", root);
        foreach (var world in new[] { "Breakfast", "FastFood" })
        {
            // Each world button passes its own object to onWorldSelection and carries an Animation
            // component with nothing set on it here.
            var w = Clickable(world, menu.worldSelection.gameObject);
            w.AddComponent<Animation>();
            w.GetComponent<UIButton>().onClick.Add(Call(menu, "onWorldSelection", w));
        }
        Button("WorldBack", menu.worldSelection.gameObject, menu, "loadMainMenu");

        menu.levelSelection = Panel("LevelSelection", root);
        var levels = new List<LevelsInfoScript>();
        // Forty level buttons with levelToLoad running 1 to 40; each gets completed, open and
        // locked sprites, a number label and three dull stars, and calls onPress on its own info
        // script.
        for (int i = 1; i <= 40; i++)
        {
            var info = Clickable("Level" + i, menu.levelSelection.gameObject).AddComponent<LevelsInfoScript>();
            info.levelToLoad = i;
            info.completed = Sprite("Completed", info.gameObject, "completed").gameObject;
            info.notCompleted = Sprite("NotCompleted", info.gameObject, "open").gameObject;
            info.locked = Sprite("Locked", info.gameObject, "locked").gameObject;
            info.levelname = Label("LevelName", info.gameObject, i.ToString()).gameObject;
            for (int s = 0; s < 3; s++) info.starsobjects[s] = Sprite("Star" + (s + 1), info.gameObject, "stardull").gameObject;
            info.GetComponent<UIButton>().onClick.Add(Call(info, "onPress"));
            levels.Add(info);
        }
        menu.levelInfoScript = levels.ToArray();
        Button("LevelBack", menu.levelSelection.gameObject, menu, "loadWorldSelection");

        menu.ShopMenu = Panel("ShopMenu", root);
        Shop(menu.ShopMenu.gameObject);
        // Close receives the panel to hide, here ShopMenu; ChefClose below does the same with the
        // profile.
        Button("ShopClose", menu.ShopMenu.gameObject, menu, "Close", menu.ShopMenu);

        menu.chefsProfile = Panel("ChefProfile", root);
        var profile = menu.chefsProfile.gameObject;
        menu.chefsName = Label("ChefsName", profile);
        menu.ordersServed = Label("OrdersServed", profile);
        menu.levelAchieved = Label("LevelAchieved", profile);
        menu.coinsEarned = Label("CoinsEarned", profile);
        Button("ChefClose", profile, menu, "Close", menu.chefsProfile);

        // Each offer is a panel on the root whose Show button is placed on the main menu panel.
        menu.chefsHelperPack = Offer("ChefsHelper", root, menu, Assets.CHEF_HELPER_PACK_ID, main);
        menu.unlockEverything = Offer("UnlockEverything", root, menu, Assets.UNLOCK_EVERYTHING_ID, main);
        menu.limitedTimeOffer = Offer("StarterPack", root, menu, Assets.LIMITED_TIME_OFFER_ID, main);
    }

    static void AddButton(GameObject go, MonoBehaviour target, string method)
    {
        go.AddComponent<BoxCollider>();
        go.AddComponent<UIButton>().onClick.Add(Call(target, method));
    }

    static GUIAnimNGUI Offer(string name, GameObject root, MainMenuScript menu, string itemId, GameObject main)
    {
        // The buy button passes the item ID to Purchase, and close and show pass this offer panel.
        var offer = Panel(name, root);
        Label(name + "Text", offer.gameObject, name);
        Button(name + "Buy", offer.gameObject, menu, "Purchase", itemId);
        Button(name + "Close", offer.gameObject, menu, "Close", offer);
        Button("Show" + name, main, menu, "Show", offer);
        return offer;
    }

    /// <summary>The shop: coin label, four tabs with their toggles and rows, scroll bars and watch video.</summary>
    public static StoreScreenScript Shop(GameObject panel)
    {
        var store = panel.AddComponent<StoreScreenScript>();
        store.coinsLabel = TweenedLabel("ShopCoins", panel, "0");
        // All four tabs and both scroll bars start inactive.
        store.UpgradesTab = Go("UpgradesTab", panel, false);
        store.PackagesTab = Go("PackagesTab", panel, false);
        store.CoinsTab = Go("CoinsTab", panel, false);
        store.PowerUps = Go("PowerUpsTab", panel, false);
        store.scrollBarPackages = Sprite("ScrollBarPackages", panel, "scroll", false).gameObject;
        store.scrollBarCoins = Sprite("ScrollBarCoins", panel, "scroll", false).gameObject;
        // Tab numbers 1 to 4 mean Upgrades, Packages, Coins and PowerUps, passed on to
        // OnTabSelected.
        store.upgradesToggle = Toggle("UpgradesToggle", panel, store, 1);
        store.packagesToggle = Toggle("PackagesToggle", panel, store, 2);
        store.coinsToggle = Toggle("CoinsToggle", panel, store, 3);
        store.powerUpsToggle = Toggle("PowerUpsToggle", panel, store, 4);
        Button("ShopWatchVideo", panel, store, "watchVideo");

        // Eight upgradeable rows, six pans, the plate and the all-pan upgrade, each with an empty
        // price, four empty-bar lights and icon names ending -1 to -3.
        foreach (var id in new[] { Assets.PAN1_ITEM_ID, Assets.PAN2_ITEM_ID, Assets.PAN3_ITEM_ID, Assets.PAN4_ITEM_ID, Assets.PAN5_ITEM_ID, Assets.PAN6_ITEM_ID, Assets.PLATE_ID, Assets.ALL_PAN_UPGRADE_ID })
        {
            var row = Row<StoreItemUpgradeAble>(store.UpgradesTab, id, "");
            row.upgradeLights = new UISprite[4];
            for (int i = 0; i < 4; i++) row.upgradeLights[i] = Sprite("Light" + (i + 1), row.gameObject, "upgrad-bar-empty");
            row.iconSprites = new[] { id + "-1", id + "-2", id + "-3" };
        }
        // Power-ups, packages and coin packs become plain rows priced by PurchaseType.GetPrice.
        foreach (var good in new[] { Assets.AUTO_TRASH, Assets.AUTO_SHUTDOWN, Assets.TIME_STOP })
            Row<StoreItem>(store.PowerUps, good.ItemId, good.PurchaseType.GetPrice());
        foreach (var good in new[] { Assets.PACKAGE_AUTO_TRASH, Assets.PACKAGE_AUTO_SHUTDOWN, Assets.PACKAGE_TIME_STOP, Assets.CHEF_HELPER_PACK, Assets.UNLOCK_EVERYTHING, Assets.LIMITED_TIME_OFFER, Assets.NO_ADS })
            Row<StoreItem>(store.PackagesTab, good.ItemId, good.PurchaseType.GetPrice());
        foreach (var pack in new[] { Assets.SmallCoinsPack, Assets.MediumCoinsPack, Assets.LargeCoinsPack })
            Row<StoreItem>(store.CoinsTab, pack.ItemId, pack.PurchaseType.GetPrice());
        return store;
    }

    static UIToggle Toggle(string name, GameObject parent, StoreScreenScript store, int tab)
    {
        var go = Sprite(name, parent, name).gameObject;
        go.AddComponent<BoxCollider>();
        var toggle = go.AddComponent<UIToggle>();
        // Toggles sharing group 1 form one NGUI radio group, so turning one on turns the others
        // off; each change calls OnTabSelected with this toggle and its tab number.
        toggle.group = 1;
        toggle.onChange.Add(Call(store, "OnTabSelected", toggle, tab));
        return toggle;
    }

    /// <summary>A shop row named Row_ITEMID: the row itself is the buy button.</summary>
    static T Row<T>(GameObject tab, string itemId, string price) where T : StoreItem
    {
        // The row object and its sprite are both named Row_ plus the ID, such as Row_ followed by
        // PLATE_ID's value; the icon is named by the ID alone, and the total label starts empty.
        var go = Clickable("Row_" + itemId, tab);
        var row = go.AddComponent<T>();
        row.itemID = itemId;
        row.price = Label("Price", go, price);
        row.icon = Sprite("Icon", go, itemId);
        row.totalLabel = Label("Total", go, "");
        go.GetComponent<UIButton>().onClick.Add(Call(row, "OnPurchaseClicked"));
        return row;
    }
}
