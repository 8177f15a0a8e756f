/// <summary>
/// Assets.cs
/// Implements the IStoreAssets interface to define assets at the application level
///
/// Here you will define all of your VirtualCurrencies, VirtualGoods,
/// and VirtualCurrencyPacks that are available for purchase
///
/// </summary>

using Soomla.Store;
using Soomla;

/// <summary>
/// The store library calls GetVersion and the four Get methods on an instance of this class. Every
/// item they return is a static field built once, when the class is first used, so each getter only
/// wraps existing objects in a new array and repeated calls return the same item instances.
/// </summary>
public class Assets : IStoreAssets {
	/// see parent.
    public Assets() { }

    /// see parent.
    public static string COINS_ITEM_ID					= "coin_item_id";
	/// <summary>
	/// Static fields initialize top to bottom, so these ID strings are set before the goods further
	/// down read them. A good declared above an ID it uses would capture null instead of the
	/// string.
	/// </summary>
	public static string UNLOCK_EVERYTHING_ID				= "unlock_all";
	/// <summary>
	/// Key of the market-priced CHEF_HELPER_PACK good below; it is sold for real money, not coins.
	/// </summary>
	public static string CHEF_HELPER_PACK_ID		= "chef_helper";
    public static string LIMITED_TIME_OFFER_ID         = "limited_time_offer";
    /// <summary>
    /// IDs of the three coin packs. Each pack below adds a fixed number of coins to the currency
    /// named by COINS_ITEM_ID.
    /// </summary>
    public static string SMALLCOINSID = "smallcoinsid";
    public static string MEDIUMCOINSID = "mediumcoinsid";
    public static string LARGECOINSID = "largecoinsid";
    /// <summary>
    /// ALL_PAN_UPGRADE_ID is the base good that the three LEVEL_n_ALL_PAN upgrades name as their
    /// first argument. The store links them through this string value, not through the field name.
    /// </summary>
    public static string ALL_PAN_UPGRADE_ID            = "all_pan_upgrade";
    /// <summary>
    /// The value equals the field name. The UpgradeVG constructors below pass these IDs as next and
    /// previous links, so level 2 points back to level 1 and forward to level 3.
    /// </summary>
    public static string LEVEL_1_ALL_PAN_ID            = "LEVEL_1_ALL_PAN_ID";
    public static string LEVEL_2_ALL_PAN_ID            = "LEVEL_2_ALL_PAN_ID";
    public static string LEVEL_3_ALL_PAN_ID            = "LEVEL_3_ALL_PAN_ID";


    //New Items
    public static string PAN1_ITEM_ID               = "pan1";
    /// <summary>
    /// The pan1 upgrade levels form a chain from level 1 to level 2 to level 3, linked through the
    /// next and previous arguments of the UpgradeVG fields below.
    /// </summary>
    public static string LEVEL_1_PAN1_ID            = "LEVEL_1_PAN1_ID";
    public static string LEVEL_2_PAN1_ID            = "LEVEL_2_PAN1_ID";
    public static string LEVEL_3_PAN1_ID            = "LEVEL_3_PAN1_ID";

    /// <summary>
    /// The same three-level pattern as pan1, tied to base good pan2.
    /// </summary>
    public static string PAN2_ITEM_ID               = "pan2";
    public static string LEVEL_1_PAN2_ID            = "LEVEL_1_PAN2_ID";
    public static string LEVEL_2_PAN2_ID            = "LEVEL_2_PAN2_ID";
    public static string LEVEL_3_PAN2_ID            = "LEVEL_3_PAN2_ID";

    /// <summary>
    /// The same three-level pattern, tied to base good pan3.
    /// </summary>
    public static string PAN3_ITEM_ID               = "pan3";
    public static string LEVEL_1_PAN3_ID            = "LEVEL_1_PAN3_ID";
    public static string LEVEL_2_PAN3_ID            = "LEVEL_2_PAN3_ID";
    public static string LEVEL_3_PAN3_ID            = "LEVEL_3_PAN3_ID";

    /// <summary>
    /// The same three-level pattern, tied to base good pan4.
    /// </summary>
    public static string PAN4_ITEM_ID               = "pan4";
    public static string LEVEL_1_PAN4_ID            = "LEVEL_1_PAN4_ID";
    public static string LEVEL_2_PAN4_ID            = "LEVEL_2_PAN4_ID";
    public static string LEVEL_3_PAN4_ID            = "LEVEL_3_PAN4_ID";

    /// <summary>
    /// The same three-level pattern, tied to base good pan5.
    /// </summary>
    public static string PAN5_ITEM_ID               = "pan5";
    public static string LEVEL_1_PAN5_ID            = "LEVEL_1_PAN5_ID";
    public static string LEVEL_2_PAN5_ID            = "LEVEL_2_PAN5_ID";
    public static string LEVEL_3_PAN5_ID            = "LEVEL_3_PAN5_ID";

    /// <summary>
    /// The same three-level pattern, tied to base good pan6.
    /// </summary>
    public static string PAN6_ITEM_ID               = "pan6";
    public static string LEVEL_1_PAN6_ID            = "LEVEL_1_PAN6_ID";
    public static string LEVEL_2_PAN6_ID            = "LEVEL_2_PAN6_ID";
    public static string LEVEL_3_PAN6_ID            = "LEVEL_3_PAN6_ID";

	/// <summary>
	/// Key of the NO_ADS good below, which is bought through the app market rather than with coins.
	/// </summary>
	public static string NO_ADS_ID                      = "no_ads";

    //Plate Types
    public static string PLATE_ID = "Plate";
    /// <summary>
    /// The string values (LEVEL_n_PLATE_ITEM_ID) differ from the field names, so anything matching
    /// on the stored ID must use these values.
    /// </summary>
    public static string PlATE_LEVEL_1_ID = "LEVEL_1_PLATE_ITEM_ID";
    /// <summary>
    /// Middle plate level. Its value is both the next link of level 1 and the previous link of
    /// level 3.
    /// </summary>
    public static string PlATE_LEVEL_2_ID = "LEVEL_2_PLATE_ITEM_ID";
    /// <summary>
    /// Last plate level. LEVEL_3_Plate passes null as its next link, so this ends the plate chain.
    /// </summary>
    public static string PlATE_LEVEL_3_ID = "LEVEL_3_PLATE_ITEM_ID";
    public static string PlATE_LEVEL_4_ID = "LEVEL_4_PLATE_ITEM_ID";
    public static string PlATE_LEVEL_5_ID = "LEVEL_5_PLATE_ITEM_ID";

    //Power ups
    public static string AUTO_TRASH_ID = "autotrash";
    /// <summary>
    /// ID of the AUTO_SHUTDOWN single-use good, priced at 50 coins below.
    /// </summary>
    public static string AUTO_SHUTDOWN_ID = "autoshutdown";
    /// <summary>
    /// ID of the TIME_STOP single-use good, also priced at 50 coins.
    /// </summary>
    public static string TIME_STOP_ID = "timestop";
    //Packages
    public static string PACKAGE_AUTO_TRASH_ID = "PACKAGE_AUTO_TRASH_ID";
    /// <summary>
    /// Package IDs differ from the single power-up IDs, so each package is a separate SingleUseVG
    /// with its own balance, not an increase of the single item's count.
    /// </summary>
    public static string PACKAGE_AUTO_SHUTDOWN_ID = "PACKAGE_AUTO_SHUTDOWN_ID";
    /// <summary>
    /// The stored value is PACKAGE_AUTO_TIME_ID, not the field name, and that value is what the
    /// store records.
    /// </summary>
    public static string PACKAGE_TIME_STOP_ID = "PACKAGE_AUTO_TIME_ID";

    // Virtual Goods
    public static VirtualGood PACKAGE_AUTO_TRASH = new SingleUseVG (
                  "Auto Trash Package",
                           "Purchase to Auto Trash Burned Items",
                            PACKAGE_AUTO_TRASH_ID,
                  new PurchaseWithVirtualItem(COINS_ITEM_ID, 450));
    /// <summary>
    /// Package prices are 450, 499 and 600 coins, against 50 for one single power-up. This package
    /// therefore costs 499 / 50, close to ten single AUTO_SHUTDOWN purchases.
    /// </summary>
    public static VirtualGood PACKAGE_AUTO_SHUTDOWN = new SingleUseVG (
                  "Auto Shutdown Package",
                           "Purchase to Auto Trash Burned Items",
                             PACKAGE_AUTO_SHUTDOWN_ID,
                  new PurchaseWithVirtualItem(COINS_ITEM_ID, 499));
    /// <summary>
    /// At 600 coins this package costs as much as twelve 50-coin TIME_STOP purchases.
    /// </summary>
    public static VirtualGood PACKAGE_TIME_STOP = new SingleUseVG (
                  "Auto Shutdown Package",
                           "Purchase to Auto Trash Burned Items",
                            PACKAGE_TIME_STOP_ID,
                  new PurchaseWithVirtualItem(COINS_ITEM_ID, 600));
    /// <summary>
    /// SingleUseVG: each purchase takes 50 from the coin balance and adds one to this good's
    /// balance.
    /// </summary>
    public static VirtualGood AUTO_TRASH = new SingleUseVG (
                  "Auto Trash",
                           "Purchase to Auto Trash Burned Items",
                            AUTO_TRASH_ID,
                  new PurchaseWithVirtualItem(COINS_ITEM_ID, 50));

    /// <summary>
    /// Same price and type as AUTO_TRASH, with its own ID, so its balance is counted separately.
    /// </summary>
    public static VirtualGood AUTO_SHUTDOWN = new SingleUseVG (
                  "Auto Stop",
                           "Automatically Shutdown Stove",
                            AUTO_SHUTDOWN_ID,
                  new PurchaseWithVirtualItem(COINS_ITEM_ID, 50));

    /// <summary>
    /// The third 50-coin power-up. Its balance is independent of PACKAGE_TIME_STOP.
    /// </summary>
    public static VirtualGood TIME_STOP  = new SingleUseVG (
                  "Time Stop",
                           "When used happines level of customers will increase",
                            TIME_STOP_ID,
                  new PurchaseWithVirtualItem(COINS_ITEM_ID, 50));

    /// <summary>
    /// A LifetimeVG is owned at most once. At a price of 0 coins it can be taken with an empty coin
    /// balance, and it is the base that the three ALL_PAN upgrades name.
    /// </summary>
    public static VirtualGood ALL_PAN = new LifetimeVG(
        "Pan",
        "Pan to cook stuff",
        ALL_PAN_UPGRADE_ID,
        new PurchaseWithVirtualItem(COINS_ITEM_ID, 0));
    /// <summary>
    /// UpgradeVG arguments, in order: base good ID, next level ID, previous level ID, name,
    /// description, this level's ID and price. A null previous link marks this as the first level
    /// of the chain.
    /// </summary>
    public static VirtualGood LEVEL_1_ALL_PAN = new UpgradeVG(
        ALL_PAN_UPGRADE_ID,
        LEVEL_2_ALL_PAN_ID,
        null,
                                            "Level 1",
                                            "5% Decrease In Cooking Time",
            LEVEL_1_ALL_PAN_ID,
        new PurchaseWithVirtualItem(COINS_ITEM_ID, 600));
    /// <summary>
    /// Middle link with previous LEVEL_1 and next LEVEL_3. At 1200 coins, going from no upgrade to
    /// level 2 costs 600 + 1200 = 1800.
    /// </summary>
    public static VirtualGood LEVEL_2_ALL_PAN = new UpgradeVG(
        ALL_PAN_UPGRADE_ID,
        LEVEL_3_ALL_PAN_ID,
        LEVEL_1_ALL_PAN_ID,
                                            "Level 2",
                                            "10% Decrease In Cooking Time",
            LEVEL_2_ALL_PAN_ID,
        new PurchaseWithVirtualItem(COINS_ITEM_ID, 1200));
    /// <summary>
    /// A null next link ends the chain. The full ALL_PAN path costs 600 + 1200 + 3000 = 4800 coins,
    /// far more than any single pan's chain.
    /// </summary>
    public static VirtualGood LEVEL_3_ALL_PAN = new UpgradeVG(
        ALL_PAN_UPGRADE_ID,
        null,
        LEVEL_2_ALL_PAN_ID,
                                            "Level 3",
                                            "15% Decrease In Cooking Time",
            LEVEL_3_ALL_PAN_ID,
        new PurchaseWithVirtualItem(COINS_ITEM_ID, 3000));


    //NEW PANS
    //PAN 1
    public static VirtualGood PAN1 = new LifetimeVG(
                                                       "Pan",
                                                        "Pan to cook stuff",
                                                         PAN1_ITEM_ID,
                                               new PurchaseWithVirtualItem(COINS_ITEM_ID, 0));
    /// <summary>
    /// The pan1 chain costs 100, 200 and 500 coins, so all three levels total 800. The base PAN1
    /// above is priced at 0 coins.
    /// </summary>
    public static VirtualGood LEVEL_1_PAN1 = new UpgradeVG(
                                               PAN1_ITEM_ID,
                                               LEVEL_2_PAN1_ID,
                                               null,
                                               "Level 1",
                                               "5% Decrease In Cooking Time",
                                                   LEVEL_1_PAN1_ID,
                                               new PurchaseWithVirtualItem(COINS_ITEM_ID, 100));
    /// <summary>
    /// Links back to LEVEL_1_PAN1 and forward to LEVEL_3_PAN1. Only the ID strings connect them, so
    /// a typo in either breaks the chain.
    /// </summary>
    public static VirtualGood LEVEL_2_PAN1 = new UpgradeVG(
                                               PAN1_ITEM_ID,
                                               LEVEL_3_PAN1_ID,
                                               LEVEL_1_PAN1_ID,
                                               "Level 2",
                                               "10% Decrease In Cooking Time",
                                                   LEVEL_2_PAN1_ID,
                                               new PurchaseWithVirtualItem(COINS_ITEM_ID, 200));
    /// <summary>
    /// Final pan1 level. Its null next link stops further upgrades.
    /// </summary>
    public static VirtualGood LEVEL_3_PAN1 = new UpgradeVG(
                                             PAN1_ITEM_ID,
                                             null,
                                             LEVEL_2_PAN1_ID,
                                               "Level 3",
                                                "15% Decrease In Cooking Time",
                                                 LEVEL_3_PAN1_ID,
                                             new PurchaseWithVirtualItem(COINS_ITEM_ID, 500));
    //PAN 2
    public static VirtualGood PAN2 = new LifetimeVG(
                                                    "Pan",
                                                     "Pan to cook stuff",
                                                      PAN2_ITEM_ID,
                                                 new PurchaseWithVirtualItem(COINS_ITEM_ID, 200));
    /// <summary>
    /// Base pan prices rise by 100 per pan (0, 200, 300, 400, 500 and 600 coins for pan1 to pan6),
    /// while the level prices here repeat pan1's 100, 200 and 500.
    /// </summary>
    public static VirtualGood LEVEL_1_PAN2 = new UpgradeVG(
                                              PAN2_ITEM_ID,
                                              LEVEL_2_PAN2_ID,
                                              null,
                                              "Level 1",
                                              "5% Decrease In Cooking Time",
                                                   LEVEL_1_PAN2_ID,
                                              new PurchaseWithVirtualItem(COINS_ITEM_ID, 100));
    /// <summary>
    /// Middle pan2 level, linked by ID to LEVEL_1_PAN2 and LEVEL_3_PAN2.
    /// </summary>
    public static VirtualGood LEVEL_2_PAN2 = new UpgradeVG(
                                              PAN2_ITEM_ID,
                                              LEVEL_3_PAN2_ID,
                                              LEVEL_1_PAN2_ID,
                                              "Level 2",
                                              "10% Decrease In Cooking Time",
                                                   LEVEL_2_PAN2_ID,
                                              new PurchaseWithVirtualItem(COINS_ITEM_ID, 200));
    /// <summary>
    /// End of the pan2 chain. It sits at the end of GetGoods, apart from its siblings, but the
    /// order there does not change the links.
    /// </summary>
    public static VirtualGood LEVEL_3_PAN2 = new UpgradeVG(
                                             PAN2_ITEM_ID,
                                             null,
                                             LEVEL_2_PAN2_ID,
                                                "Level 3",
                                                "15% Decrease In Cooking Time",
                                                 LEVEL_3_PAN2_ID,
                                                new PurchaseWithVirtualItem(COINS_ITEM_ID, 500));
    //PAN 3
    public static VirtualGood PAN3 = new LifetimeVG(
                                            "Pan",
                                                    "Pan to cook stuff",
                                                       PAN3_ITEM_ID,
                                                 new PurchaseWithVirtualItem(COINS_ITEM_ID, 300));

    /// <summary>
    /// The pan3 base costs 300 coins. The upgrade chain costs 100 + 200 + 500 = 800 in total.
    /// </summary>
    public static VirtualGood LEVEL_1_PAN3 = new UpgradeVG(
                                              PAN3_ITEM_ID,
                                              LEVEL_2_PAN3_ID,
                                              null,
                                              "Level 1",
                                              "5% Decrease In Cooking Time",
                                                LEVEL_1_PAN3_ID,
                                              new PurchaseWithVirtualItem(COINS_ITEM_ID, 100));
    /// <summary>
    /// Middle pan3 level. Its previous and next links name the pan3 level IDs only.
    /// </summary>
    public static VirtualGood LEVEL_2_PAN3 = new UpgradeVG(
                                              PAN3_ITEM_ID,
                                              LEVEL_3_PAN3_ID,
                                              LEVEL_1_PAN3_ID,
                                              "Level 2",
                                              "10% Decrease In Cooking Time",
                                                   LEVEL_2_PAN3_ID,
                                              new PurchaseWithVirtualItem(COINS_ITEM_ID, 200));
    /// <summary>
    /// End of the pan3 chain, marked by a null next link.
    /// </summary>
    public static VirtualGood LEVEL_3_PAN3 = new UpgradeVG(
                                             PAN3_ITEM_ID,
                                             null,
                                             LEVEL_2_PAN3_ID,
                                                "Level 3",
                                                "15% Decrease In Cooking Time",
                                                 LEVEL_3_PAN3_ID,
                                                new PurchaseWithVirtualItem(COINS_ITEM_ID, 500));
    //PAN 4
    public static VirtualGood PAN4 = new LifetimeVG(
                                  "Pan",
                                         "Pan to cook stuff",
                                            PAN4_ITEM_ID,
                                  new PurchaseWithVirtualItem(COINS_ITEM_ID, 400));

    /// <summary>
    /// The pan4 base costs 400 coins. Its chain is the cheapest of the numbered pans: 100 + 200 +
    /// 300 = 600.
    /// </summary>
    public static VirtualGood LEVEL_1_PAN4 = new UpgradeVG(
                                              PAN4_ITEM_ID,
                                              LEVEL_2_PAN4_ID,
                                              null,
                                              "Level 1",
                                              "5% Decrease In Cooking Time",
                                                   LEVEL_1_PAN4_ID,
                                              new PurchaseWithVirtualItem(COINS_ITEM_ID, 100));
    /// <summary>
    /// Middle pan4 level, 200 coins.
    /// </summary>
    public static VirtualGood LEVEL_2_PAN4 = new UpgradeVG(
                                              PAN4_ITEM_ID,
                                              LEVEL_3_PAN4_ID,
                                              LEVEL_1_PAN4_ID,
                                              "Level 2",
                                              "10% Decrease In Cooking Time",
                                                   LEVEL_2_PAN4_ID,
                                              new PurchaseWithVirtualItem(COINS_ITEM_ID, 200));
    /// <summary>
    /// End of the pan4 chain. At 300 coins it is the only level 3 priced below 500.
    /// </summary>
    public static VirtualGood LEVEL_3_PAN4 = new UpgradeVG(
                                             PAN4_ITEM_ID,
                                             null,
                                             LEVEL_2_PAN4_ID,
                                                "Level 3",
                                                "15% Decrease In Cooking Time",
                                                 LEVEL_3_PAN4_ID,
                                                new PurchaseWithVirtualItem(COINS_ITEM_ID, 300));
    //PAN 5
    public static VirtualGood PAN5 = new LifetimeVG(
                                          "Pan",
                                                "Pan to cook stuff",
                                                  PAN5_ITEM_ID,
                                                  new PurchaseWithVirtualItem(COINS_ITEM_ID, 500));
    /// <summary>
    /// The pan5 base costs 500 coins. The chain costs 100, 200 and 500 again.
    /// </summary>
    public static VirtualGood LEVEL_1_PAN5 = new UpgradeVG(
                                               PAN5_ITEM_ID,
                                               LEVEL_2_PAN5_ID,
                                               null,
                                               "Level 1",
                                               "5% Decrease In Cooking Time",
                                                LEVEL_1_PAN5_ID,
                                               new PurchaseWithVirtualItem(COINS_ITEM_ID, 100));
    /// <summary>
    /// Middle pan5 level, linked to LEVEL_1_PAN5 and LEVEL_3_PAN5.
    /// </summary>
    public static VirtualGood LEVEL_2_PAN5 = new UpgradeVG(
                                               PAN5_ITEM_ID,
                                               LEVEL_3_PAN5_ID,
                                               LEVEL_1_PAN5_ID,
                                               "Level 2",
                                               "10% Decrease In Cooking Time",
                                                   LEVEL_2_PAN5_ID,
                                               new PurchaseWithVirtualItem(COINS_ITEM_ID, 200));
    /// <summary>
    /// End of the pan5 chain. It is listed apart from levels 1 and 2 in GetGoods.
    /// </summary>
    public static VirtualGood LEVEL_3_PAN5 = new UpgradeVG(
                                             PAN5_ITEM_ID,
                                             null,
                                             LEVEL_2_PAN5_ID,
                                             "Level 3",
                                             "15% Decrease In Cooking Time",
                                                 LEVEL_3_PAN5_ID,
                                             new PurchaseWithVirtualItem(COINS_ITEM_ID, 500));
    //PAN 6
    public static VirtualGood PAN6 = new LifetimeVG(
                               "Pan",
                                 "Pan to cook stuff",
                                    PAN6_ITEM_ID,
                                 new PurchaseWithVirtualItem(COINS_ITEM_ID, 600));
    /// <summary>
    /// The pan6 base costs 600 coins, the highest of the numbered pans. Its chain totals 800 coins.
    /// </summary>
    public static VirtualGood LEVEL_1_PAN6 = new UpgradeVG(
                                              PAN6_ITEM_ID,
                                              LEVEL_2_PAN6_ID,
                                              null,
                                              "Level 1",
                                              "5% Decrease In Cooking Time",
                                                     LEVEL_1_PAN6_ID,
                                              new PurchaseWithVirtualItem(COINS_ITEM_ID, 100));
    /// <summary>
    /// Middle pan6 level, 200 coins.
    /// </summary>
    public static VirtualGood LEVEL_2_PAN6 = new UpgradeVG(
                                              PAN6_ITEM_ID,
                                              LEVEL_3_PAN6_ID,
                                              LEVEL_1_PAN6_ID,
                                              "Level 2",
                                              "10% Decrease In Cooking Time",
                                                       LEVEL_2_PAN6_ID,
                                              new PurchaseWithVirtualItem(COINS_ITEM_ID, 200));
    /// <summary>
    /// End of the pan6 chain, marked by a null next link.
    /// </summary>
    public static VirtualGood LEVEL_3_PAN6 = new UpgradeVG(
                                             PAN6_ITEM_ID,
                                             null,
                                             LEVEL_2_PAN6_ID,
                                                "Level 3",
                                                "15% Decrease In Cooking Time",
                                                     LEVEL_3_PAN6_ID,
                                                new PurchaseWithVirtualItem(COINS_ITEM_ID, 500));
    /// Plates

    public static VirtualGood PLATETYPE = new SingleUseVG(
                                              "Plate",
                                              "Plate to Increase Happiness",
                                              PLATE_ID,
                                              new PurchaseWithVirtualItem(COINS_ITEM_ID, 0));
    /// <summary>
    /// Plate upgrades hang off PLATE_ID, which is a SingleUseVG, not a LifetimeVG like the pans.
    /// The plate chain costs 200 + 300 + 400 = 900 coins.
    /// </summary>
    public static VirtualGood LEVEL_1_Plate = new UpgradeVG(
                                             PLATE_ID,
                                             PlATE_LEVEL_2_ID,
                                             null,
                                             "Level 1",
                                             "5% Increase In Happiness",
                                              PlATE_LEVEL_1_ID,
                                             new PurchaseWithVirtualItem(COINS_ITEM_ID, 200));
    /// <summary>
    /// Middle plate level, 300 coins, linked by the plate ID values rather than the field names.
    /// </summary>
    public static VirtualGood LEVEL_2_Plate = new UpgradeVG(
                                             PLATE_ID,
                                             PlATE_LEVEL_3_ID,
                                             PlATE_LEVEL_1_ID,
                                             "Level 2",
                                             "10% Increase In Happiness",
                                              PlATE_LEVEL_2_ID,
                                             new PurchaseWithVirtualItem(COINS_ITEM_ID, 300));
    /// <summary>
    /// End of the plate chain. Its 400 coins make the plate levels rise by 100 each.
    /// </summary>
    public static VirtualGood LEVEL_3_Plate = new UpgradeVG(
                                             PLATE_ID,
                                             null,
                                             PlATE_LEVEL_2_ID,
                                                "Level 3",
                                                "15% Increase In Happiness",
                                                 PlATE_LEVEL_3_ID,
                                                new PurchaseWithVirtualItem(COINS_ITEM_ID, 400));

    //Virtual Packs Purchasable
    public static VirtualGood CHEF_HELPER_PACK = new SingleUseVG(
        "Chef Helper Pack",
        "Purchase To Get Helper Pack", 
        CHEF_HELPER_PACK_ID,
        new PurchaseWithMarket("com.melrovik.master.cook.kitchen.fever.chefhelperspack", 3.99));
    /// <summary>
    /// PurchaseWithMarket takes a market product ID and a price. The sale goes through the
    /// platform's in-app billing instead of spending coins, so the product ID has to match one
    /// registered in that market.
    /// </summary>
    public static VirtualGood LIMITED_TIME_OFFER = new SingleUseVG(
        "Limited Time Offer",
        "Purchase To Get This Offer",
        LIMITED_TIME_OFFER_ID,
        new PurchaseWithMarket("com.melrovik.master.cook.kitchen.fever.limitedtimeoffer", 1.99));
    /// <summary>
    /// Market-priced good bought for 3.99.
    /// </summary>
    public static VirtualGood UNLOCK_EVERYTHING = new SingleUseVG(
        "Unlock Everything",
        "Purchase To Unlock Everything",
        UNLOCK_EVERYTHING_ID,
        new PurchaseWithMarket("com.melrovik.master.cook.kitchen.fever.unlockeverything", 3.99));
    /// <summary>
    /// Market-priced good bought for 1.99, the same price as LIMITED_TIME_OFFER.
    /// </summary>
    public static VirtualGood NO_ADS = new SingleUseVG(
        "No ADs",
        "Purchase to Remove ADs",
        NO_ADS_ID,
        new PurchaseWithMarket("com.melrovik.master.cook.kitchen.fever.noadds", 1.99));
    
    //Coin Currency PAck
    public static VirtualCurrencyPack SmallCoinsPack = new VirtualCurrencyPack(
        "1560 Coins",
        "Purchase to get 1560 coins",
        SMALLCOINSID,
        1560,
        COINS_ITEM_ID,
        new PurchaseWithMarket("com.melrovik.master.cook.kitchen.fever.smallcoinspack", 2.99));
    /// <summary>
    /// VirtualCurrencyPack arguments, in order: name, description, this pack's ID, coin amount,
    /// target currency ID and purchase type. Buying this pack adds 3440 to the COINS_ITEM_ID
    /// balance.
    /// </summary>
    public static VirtualCurrencyPack MediumCoinsPack = new VirtualCurrencyPack(
        "3440 Coins",
        "Purchase to get 3440 coins",
        MEDIUMCOINSID,
        3440,
        COINS_ITEM_ID,
        new PurchaseWithMarket("com.melrovik.master.cook.kitchen.fever.mediumcoinspack", 4.99));
    /// <summary>
    /// Bigger packs give more coins per unit of price: 1560 / 2.99 is about 522, 3440 / 4.99 about
    /// 689, and 7950 / 6.99 about 1137.
    /// </summary>
    public static VirtualCurrencyPack LargeCoinsPack = new VirtualCurrencyPack(
        "7950 Coins",
        "Purchase to get 7950 coins",
        LARGECOINSID,
        7950,
        COINS_ITEM_ID,
        new PurchaseWithMarket("com.melrovik.master.cook.kitchen.fever.largecoinspack", 6.99));
    /// Currencies
    public static VirtualCurrency COIN_CURRENCY = new VirtualCurrency(
        "Coin",
        "Coin currency",
        COINS_ITEM_ID
        );

    /// see parent
    public int GetVersion() {
        // A constant 0, which the store library reads as the version number of this asset set.
        return 0;
    }

    /// see parent
    public VirtualCurrency[] GetCurrencies() {
        // The only currency. Its ID is the one named by every PurchaseWithVirtualItem price and
        // every coin pack above, so all coin prices and pack grants act on this one balance.
        return new VirtualCurrency[]{COIN_CURRENCY};
    }

    /// see parent
    public VirtualGood[] GetGoods() {
        // Every VirtualGood field declared above appears in this array, though not in declaration
        // order. A newly declared good or upgrade level must also be added here to be handed to
        // the store.
        return new VirtualGood[]{ NO_ADS,PAN1,PAN2,PAN3,PAN4,PAN5,PAN5,PAN6, PLATETYPE, LIMITED_TIME_OFFER,CHEF_HELPER_PACK,UNLOCK_EVERYTHING,AUTO_TRASH,AUTO_SHUTDOWN,TIME_STOP,
            LEVEL_1_Plate, LEVEL_2_Plate,LEVEL_3_Plate,
            LEVEL_1_PAN1,LEVEL_2_PAN1,LEVEL_3_PAN1,
            LEVEL_1_PAN2,LEVEL_2_PAN2,
            LEVEL_1_PAN3,LEVEL_2_PAN3,LEVEL_3_PAN3,
            LEVEL_1_PAN4,LEVEL_2_PAN4,LEVEL_3_PAN4,
            LEVEL_1_PAN5,LEVEL_2_PAN5,
            LEVEL_1_PAN6,LEVEL_2_PAN6,LEVEL_3_PAN6,
			LEVEL_3_PAN5	,
            ALL_PAN,
            LEVEL_1_ALL_PAN, LEVEL_2_ALL_PAN, LEVEL_3_ALL_PAN,
            PACKAGE_TIME_STOP,PACKAGE_AUTO_TRASH,PACKAGE_AUTO_SHUTDOWN
                , LEVEL_3_PAN2
        };
    }

    /// see parent
    public VirtualCurrencyPack[] GetCurrencyPacks() {
        // The three coin packs in ascending size. C# allows the trailing comma inside the array
        // initializer.
        return new VirtualCurrencyPack[]{ SmallCoinsPack, MediumCoinsPack, LargeCoinsPack,};
    }

    /// see parent
    public VirtualCategory[] GetCategories() {
		// No categories are defined, so an empty array is returned rather than null.
		return new VirtualCategory[]{};
    }
}
