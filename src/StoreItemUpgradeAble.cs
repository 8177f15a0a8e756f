/*
 * Extends the store row to goods bought as a chain of upgrades: the row shows the current level
 * with an icon, lit bars and the next upgrade's price, and a click buys the next level. The level
 * comes from StoreInventory and the upgrade list from StoreInfo. Both are re-read on enable, on
 * store initialization and after each upgrade event, and UpdateUpgradeButtons draws the result. An
 * upgrade of the all-pan good also lifts each pan to the same level by giving it the matching pan
 * upgrade.
 */
using UnityEngine;

using Soomla.Store;
using System.Collections.Generic;

public class StoreItemUpgradeAble : StoreItem {

	/// <summary>
	/// One bar per level; UpdateUpgradeButtons lights indexes 0 through upgradeLevel, so the array
	/// needs at least upgradeLevel + 1 entries.
	/// </summary>
	public UISprite[] upgradeLights;
	/// <summary>
	/// Sprite names indexed by upgrade level, read only for levels 0 to 2.
	/// </summary>
	public string[] iconSprites;

    private List<UpgradeVG> upgrades;
	private int upgradeLevel;

	/// <summary>
	/// Unity calls the most derived OnEnable and OnDisable, so these replace StoreItem's; upgrade
	/// rows follow upgrade and initialization events rather than purchase and balance events.
	/// </summary>
	void OnEnable () {
		StoreEvents.OnGoodUpgrade += OnGoodUpgrade;
        StoreEvents.OnSoomlaStoreInitialized += onStoreInitialized;

        upgrades = StoreInfo.GetUpgradesForVirtualGood(itemID);
        // Drawn now and again in onStoreInitialized, which covers a row enabled before the store
        // has loaded.
        UpdateUpgradeButtons ();
	}

    void OnDisable() {
        StoreEvents.OnGoodUpgrade -= OnGoodUpgrade;
        StoreEvents.OnSoomlaStoreInitialized -= onStoreInitialized;
    }

	/// <summary>
	/// Fires for any good's upgrade and handles only this row's good; the level is re-read from
	/// inventory rather than taken from uvg.
	/// </summary>
	void OnGoodUpgrade(VirtualGood vg, UpgradeVG uvg){
		if (vg.ItemId == itemID){
			upgradeLevel = StoreInventory.GetGoodUpgradeLevel(itemID);
            upgrades = StoreInfo.GetUpgradesForVirtualGood(itemID);
            // For the all-pan good, each pan below the new level is given that level's pan
            // upgrade; for example when the all-pan reaches 2 and pan 4 is at 1, pan 4 receives
            // LEVEL_2_PAN4_ID, while a pan already at 2 or above is left alone. A level outside 1
            // to 3 matches no case and gives nothing.
            if (vg.ItemId == Assets.ALL_PAN_UPGRADE_ID) {
                // The level never passes upgrades.Count: at the last level the pans get their level 3
                // and UpdateUpgradeButtons shows the row as maxed ("NON", collider off).
                if (upgradeLevel <= upgrades.Count) {
                    if (StoreInventory.GetGoodUpgradeLevel(Assets.PAN1_ITEM_ID) < upgradeLevel) {
                        switch (upgradeLevel) {
                            case 1:
                                StoreInventory.GiveItem(Assets.LEVEL_1_PAN1_ID, 1);
                                break;
                            case 2:
                                StoreInventory.GiveItem(Assets.LEVEL_2_PAN1_ID, 1);
                                break;
                            case 3:
                                StoreInventory.GiveItem(Assets.LEVEL_3_PAN1_ID, 1);
                                break;
                        }
                    }

                    if (StoreInventory.GetGoodUpgradeLevel(Assets.PAN2_ITEM_ID) < upgradeLevel) {
                        switch (upgradeLevel) {
                            case 1:
                                StoreInventory.GiveItem(Assets.LEVEL_1_PAN2_ID, 1);
                                break;
                            case 2:
                                StoreInventory.GiveItem(Assets.LEVEL_2_PAN2_ID, 1);
                                break;
                            case 3:
                                StoreInventory.GiveItem(Assets.LEVEL_3_PAN2_ID, 1);
                                break;
                        }
                    }

                    if (StoreInventory.GetGoodUpgradeLevel(Assets.PAN3_ITEM_ID) < upgradeLevel) {
                        switch (upgradeLevel) {
                            case 1:
                                StoreInventory.GiveItem(Assets.LEVEL_1_PAN3_ID, 1);
                                break;
                            case 2:
                                StoreInventory.GiveItem(Assets.LEVEL_2_PAN3_ID, 1);
                                break;
                            case 3:
                                StoreInventory.GiveItem(Assets.LEVEL_3_PAN3_ID, 1);
                                break;
                        }
                    }

                    if (StoreInventory.GetGoodUpgradeLevel(Assets.PAN4_ITEM_ID) < upgradeLevel) {
                        switch (upgradeLevel) {
                            case 1:
                                StoreInventory.GiveItem(Assets.LEVEL_1_PAN4_ID, 1);
                                break;
                            case 2:
                                StoreInventory.GiveItem(Assets.LEVEL_2_PAN4_ID, 1);
                                break;
                            case 3:
                                StoreInventory.GiveItem(Assets.LEVEL_3_PAN4_ID, 1);
                                break;
                        }
                    }

                    if (StoreInventory.GetGoodUpgradeLevel(Assets.PAN5_ITEM_ID) < upgradeLevel) {
                        switch (upgradeLevel) {
                            case 1:
                                StoreInventory.GiveItem(Assets.LEVEL_1_PAN5_ID, 1);
                                break;
                            case 2:
                                StoreInventory.GiveItem(Assets.LEVEL_2_PAN5_ID, 1);
                                break;
                            case 3:
                                StoreInventory.GiveItem(Assets.LEVEL_3_PAN5_ID, 1);
                                break;
                        }
                    }

                    if (StoreInventory.GetGoodUpgradeLevel(Assets.PAN6_ITEM_ID) < upgradeLevel) {
                        switch (upgradeLevel) {
                            case 1:
                                StoreInventory.GiveItem(Assets.LEVEL_1_PAN6_ID, 1);
                                break;
                            case 2:
                                StoreInventory.GiveItem(Assets.LEVEL_2_PAN6_ID, 1);
                                break;
                            case 3:
                                StoreInventory.GiveItem(Assets.LEVEL_3_PAN6_ID, 1);
                                break;
                        }
                    }
                }
            }
			// Redraws only after the pans are raised, then checks the achievement, which needs the
			// level-3 all-pan balance.
			UpdateUpgradeButtons ();
            checkPerfectKitchen();
		}
	}

    /// <summary>
    /// Same test as StoreItem.checkPerfectKitchen, which is private there; both read and set one
    /// PlayerPrefs flag, so whichever row meets the condition first records the unlock.
    /// </summary>
    void checkPerfectKitchen() {
        if ( PlayerPrefs.GetInt(PlayerPrefsTags.perfectKitchenAchievement, 0) == 0 &&
                    StoreInventory.GetItemBalance(Assets.PlATE_LEVEL_3_ID) > 0 &&
                    StoreInventory.GetItemBalance(Assets.LEVEL_3_ALL_PAN_ID) > 0 &&
                    StoreInventory.GetItemBalance(Assets.PAN2_ITEM_ID) > 0 &&
                    StoreInventory.GetItemBalance(Assets.PAN3_ITEM_ID) > 0 &&
                    StoreInventory.GetItemBalance(Assets.PAN4_ITEM_ID) > 0 &&
                    StoreInventory.GetItemBalance(Assets.PAN5_ITEM_ID) > 0 &&
                    StoreInventory.GetItemBalance(Assets.PAN6_ITEM_ID) > 0) {
            string achievementID = AchievementsTags.achievement_perfect_kitchen;
            if (GooglePlayCenterWrapper.isSignedIn()) {
                GooglePlayCenterWrapper.unlockAchievement(achievementID);
                PlayerPrefs.SetInt(PlayerPrefsTags.perfectKitchenAchievement, 1);
            } else {
                GooglePlayCenterWrapper.beginSignIn();
            }
        }
    }

    /// <summary>
    /// Redraws the row once Soomla has loaded, for rows drawn before the store data was ready.
    /// </summary>
    private void onStoreInitialized() {

        upgradeLevel = StoreInventory.GetGoodUpgradeLevel(itemID);
		if (upgradeLevel < 3){
			icon.spriteName = iconSprites[upgradeLevel];
		} 

        upgrades = StoreInfo.GetUpgradesForVirtualGood (itemID);
        if (upgradeLevel < upgrades.Count) {
            price.text = upgrades[upgradeLevel].toJSONObject().GetField("purchasableItem").GetField("pvi_amount").ToString();
        }
        else {
            price.text = "NON";
            GetComponent<BoxCollider>().enabled = false;
        }

        UpdateUpgradeButtons ();
    }

	/// <summary>
	/// Soomla checks the cost itself and reports a shortfall as InsufficientFundsException, shown
	/// with the coin feedback; a success comes back through OnGoodUpgrade.
	/// </summary>
	public override void OnPurchaseClicked(){
		try{
			StoreInventory.UpgradeGood(itemID);
		}
		catch (InsufficientFundsException){
            StoreScreenScript.instance.NoEnoughCoins();
		}
	}
		
	void UpdateUpgradeButtons(){
        upgradeLevel = StoreInventory.GetGoodUpgradeLevel(itemID);
        upgrades = StoreInfo.GetUpgradesForVirtualGood (itemID);
		// Levels 3 and above keep whatever icon was last set.
		if (upgradeLevel < 3){
			icon.spriteName = iconSprites[upgradeLevel];
		} 

        // The price is the pvi_amount of the next upgrade's purchasableItem in its JSON. With no
        // next upgrade (with three upgrades, level 3 has no upgrades[3]) the price reads NON and
        // the collider is turned off to stop further clicks.
        if (upgradeLevel < upgrades.Count) {
            price.text = upgrades[upgradeLevel].toJSONObject().GetField("purchasableItem").GetField("pvi_amount").ToString();
        }
        else {
            price.text = "NON";
            GetComponent<BoxCollider>().enabled = false;
        }

        // Lights bars 0 to upgradeLevel inclusive, so level 0 lights one bar and level 2 lights
        // three; bars are only turned on, never back off.
        for (int u=0;u<=upgradeLevel;u++){
            upgradeLights[u].spriteName = "upgrad-bar";
        }

	}
}
