/*
 * Runs one store row: it shows the owned count of a power-up, reacts to Soomla purchase and
 * balance events for its own itemID, and starts a purchase when the row is clicked. OnEnable
 * subscribes the two handlers and OnDisable removes them, so a row reacts only while it is active.
 * A purchase goes from OnPurchaseClicked through StoreInventory.BuyItem to the OnItemPurchased
 * event. There onItemPurchased grants whatever extra goods a package or offer brings and then runs
 * checkPerfectKitchen. Coin feedback goes through StoreScreenScript.instance.
 */
using UnityEngine;

using Soomla.Store;

public class StoreItem : MonoBehaviour {

    public UILabel price;
    public UISprite icon;
    public UILabel itemDesc;
    public UILabel totalLabel;

    /// <summary>
    /// Soomla item id this row sells; every branch below compares it against Assets constants, so
    /// an id that matches none of them is bought with no extra grants and no label updates.
    /// </summary>
    public string itemID;

    void OnEnable(){
  
        // Subscribing here and unsubscribing in OnDisable keeps a disabled row from reacting to
        // purchases made elsewhere.
        StoreEvents.OnItemPurchased += onItemPurchased;
        StoreEvents.OnGoodBalanceChanged += onGoodBalanceChange;

		// A package row shows the balance of the power-up it contains, not of the package itself;
		// for example a PACKAGE_TIME_STOP_ID row displays the TIME_STOP_ID count.
		if (itemID == Assets.PACKAGE_AUTO_SHUTDOWN_ID){
            totalLabel.text = StoreInventory.GetItemBalance(Assets.AUTO_SHUTDOWN_ID).ToString();
		} else if (itemID == Assets.PACKAGE_AUTO_TRASH_ID){
            totalLabel.text = StoreInventory.GetItemBalance(Assets.AUTO_TRASH_ID).ToString();
		} else if (itemID == Assets.PACKAGE_TIME_STOP_ID){
            totalLabel.text = StoreInventory.GetItemBalance(Assets.TIME_STOP_ID).ToString();
        } else if (itemID == Assets.AUTO_SHUTDOWN_ID || itemID == Assets.AUTO_TRASH_ID || itemID == Assets.TIME_STOP_ID) {
            // Plain power-up rows show their own balance; totalLabel is read only by these six
            // kinds of row.
            totalLabel.text = StoreInventory.GetItemBalance(itemID).ToString();
        }

		if (itemID == Assets.UNLOCK_EVERYTHING_ID){
			if (StoreInventory.GetItemBalance(Assets.UNLOCK_EVERYTHING_ID) > 0){
			}
		}else if (itemID == Assets.CHEF_HELPER_PACK_ID){
			if (StoreInventory.GetItemBalance(Assets.CHEF_HELPER_PACK_ID) > 0){
            }
		} else if (itemID == Assets.LIMITED_TIME_OFFER_ID) {
        }
	}

    void OnDisable(){
        StoreEvents.OnItemPurchased -= onItemPurchased;
        StoreEvents.OnGoodBalanceChanged -= onGoodBalanceChange;
    }

    /// <summary>
    /// Refreshes on a balance change of any good without checking which one changed, so the label
    /// also follows units granted through GiveItem; the mapping is the same as in OnEnable.
    /// </summary>
    void onGoodBalanceChange(VirtualGood good, int oldBalance, int newBalance)
    {
        if (itemID == Assets.PACKAGE_AUTO_SHUTDOWN_ID)
        {
            totalLabel.text = StoreInventory.GetItemBalance(Assets.AUTO_SHUTDOWN_ID).ToString();
        }
        else if (itemID == Assets.PACKAGE_AUTO_TRASH_ID)
        {
            totalLabel.text = StoreInventory.GetItemBalance(Assets.AUTO_TRASH_ID).ToString();
        }
        else if (itemID == Assets.PACKAGE_TIME_STOP_ID)
        {
            totalLabel.text = StoreInventory.GetItemBalance(Assets.TIME_STOP_ID).ToString();
        }
        else if (itemID == Assets.AUTO_SHUTDOWN_ID || itemID == Assets.AUTO_TRASH_ID || itemID == Assets.TIME_STOP_ID)
        {
            totalLabel.text = StoreInventory.GetItemBalance(itemID).ToString();
        }
    }
		
	/// <summary>
	/// Every row receives every purchase, so this check limits the work to the row whose item was
	/// bought.
	/// </summary>
	void onItemPurchased(PurchasableVirtualItem pvi, string s) {
		if (pvi.ItemId == itemID) {
            // Coin packs play the coin animation and add a fixed amount per pack to the
            // coinsEarned total kept in PlayerPrefs; for example a small pack with the total at
            // 100 leaves it at 1660.
            if (itemID == Assets.SMALLCOINSID || itemID == Assets.MEDIUMCOINSID || itemID == Assets.LARGECOINSID)
            {
                StoreScreenScript.instance.addCoins();
                if (itemID == Assets.SMALLCOINSID)
                {
                    PlayerPrefs.SetInt(PlayerPrefsTags.coinsEarned, PlayerPrefs.GetInt(PlayerPrefsTags.coinsEarned, 0) + 1560);
                }
                else if (itemID == Assets.MEDIUMCOINSID)
                {
                    PlayerPrefs.SetInt(PlayerPrefsTags.coinsEarned, PlayerPrefs.GetInt(PlayerPrefsTags.coinsEarned, 0) + 3340);
                }else if (itemID == Assets.LARGECOINSID)
                {
                    PlayerPrefs.SetInt(PlayerPrefsTags.coinsEarned, PlayerPrefs.GetInt(PlayerPrefsTags.coinsEarned, 0) + 7950);
                }

                ConsoliGSSUtills.logScreen("In Game Purchase " + pvi.Name);


            }



            // Plain power-up rows update their count here as well as in onGoodBalanceChange.
            if (itemID == Assets.AUTO_SHUTDOWN_ID || itemID == Assets.AUTO_TRASH_ID || itemID == Assets.TIME_STOP_ID){
                totalLabel.text = StoreInventory.GetItemBalance(itemID).ToString();
            }

            // Packages are bought as their own item and then hand out 15 units of the matching
            // power-up through GiveItem; the resulting balance change is what onGoodBalanceChange
            // shows.
            if (itemID == Assets.PACKAGE_TIME_STOP_ID) {
                StoreInventory.GiveItem(Assets.TIME_STOP_ID, 15);
            } else if (itemID == Assets.PACKAGE_AUTO_SHUTDOWN_ID){
                StoreInventory.GiveItem(Assets.AUTO_SHUTDOWN_ID, 15);
            } else if (itemID == Assets.PACKAGE_AUTO_TRASH_ID){
                StoreInventory.GiveItem(Assets.AUTO_TRASH_ID, 15);
            } else if (itemID == Assets.UNLOCK_EVERYTHING_ID){
                // Unlock everything grants the level-3 plate, the level-3 all-pan item, level 3
                // for each of the six pans and then pans 2 to 6 themselves, which are the balances
                // checkPerfectKitchen tests.
                StoreInventory.GiveItem(Assets.PlATE_LEVEL_3_ID, 1);
                StoreInventory.GiveItem(Assets.LEVEL_3_ALL_PAN_ID, 1);
                StoreInventory.GiveItem(Assets.LEVEL_3_PAN1_ID, 1);
                StoreInventory.GiveItem(Assets.LEVEL_3_PAN2_ID, 1);
                StoreInventory.GiveItem(Assets.LEVEL_3_PAN3_ID, 1);
                StoreInventory.GiveItem(Assets.LEVEL_3_PAN4_ID, 1);
                StoreInventory.GiveItem(Assets.LEVEL_3_PAN5_ID, 1);
                StoreInventory.GiveItem(Assets.LEVEL_3_PAN6_ID, 1);

                StoreInventory.GiveItem(Assets.PAN2_ITEM_ID,1);
                StoreInventory.GiveItem(Assets.PAN3_ITEM_ID, 1);
                StoreInventory.GiveItem(Assets.PAN4_ITEM_ID, 1);
                StoreInventory.GiveItem(Assets.PAN5_ITEM_ID, 1);
                StoreInventory.GiveItem(Assets.PAN6_ITEM_ID, 1);

                // The button is turned off right after the purchase; OnPurchaseClicked separately
                // refuses this item once its balance is nonzero.
                GetComponent<UIButton>().enabled = false;
            } else if (itemID == Assets.CHEF_HELPER_PACK_ID) {
            } else if (itemID == Assets.LIMITED_TIME_OFFER_ID) {
                // The limited offer adds 500 coins, also counted in coinsEarned, then raises the
                // plate and each of the six pans by one upgrade level.
                StoreInventory.GiveItem(Assets.COINS_ITEM_ID, 500);
                PlayerPrefs.SetInt(PlayerPrefsTags.coinsEarned, PlayerPrefs.GetInt(PlayerPrefsTags.coinsEarned, 0) + 500);

                // Each block reads the good's current level and gives the next upgrade if one
                // exists; the list is zero-based, so at level 1 upgrades[1] is the second upgrade,
                // and a good already at upgrades.Count is skipped rather than indexed past the
                // end.
                int upgradeLevel = StoreInventory.GetGoodUpgradeLevel(Assets.PLATE_ID);
                System.Collections.Generic.List<UpgradeVG> upgrades = 
                    StoreInfo.GetUpgradesForVirtualGood(Assets.PLATE_ID);
                if (upgradeLevel < upgrades.Count) {
                    StoreInventory.GiveItem(upgrades[upgradeLevel].ItemId, 1);
                }

                upgradeLevel = StoreInventory.GetGoodUpgradeLevel(Assets.PAN1_ITEM_ID);
                upgrades = StoreInfo.GetUpgradesForVirtualGood(Assets.PAN1_ITEM_ID);
                if (upgradeLevel < upgrades.Count) {
                    StoreInventory.GiveItem(upgrades[upgradeLevel].ItemId, 1);
                }

                upgradeLevel = StoreInventory.GetGoodUpgradeLevel(Assets.PAN2_ITEM_ID);
                upgrades = StoreInfo.GetUpgradesForVirtualGood(Assets.PAN2_ITEM_ID);
                if (upgradeLevel < upgrades.Count) {
                    StoreInventory.GiveItem(upgrades[upgradeLevel].ItemId, 1);
                }

                upgradeLevel = StoreInventory.GetGoodUpgradeLevel(Assets.PAN3_ITEM_ID);
                upgrades = StoreInfo.GetUpgradesForVirtualGood(Assets.PAN3_ITEM_ID);
                if (upgradeLevel < upgrades.Count) {
                    StoreInventory.GiveItem(upgrades[upgradeLevel].ItemId, 1);
                }

                upgradeLevel = StoreInventory.GetGoodUpgradeLevel(Assets.PAN4_ITEM_ID);
                upgrades = StoreInfo.GetUpgradesForVirtualGood(Assets.PAN4_ITEM_ID);
                if (upgradeLevel < upgrades.Count) {
                    StoreInventory.GiveItem(upgrades[upgradeLevel].ItemId, 1);
                }

                upgradeLevel = StoreInventory.GetGoodUpgradeLevel(Assets.PAN5_ITEM_ID);
                upgrades = StoreInfo.GetUpgradesForVirtualGood(Assets.PAN5_ITEM_ID);
                if (upgradeLevel < upgrades.Count) {
                    StoreInventory.GiveItem(upgrades[upgradeLevel].ItemId, 1);
                }

                upgradeLevel = StoreInventory.GetGoodUpgradeLevel(Assets.PAN6_ITEM_ID);
                upgrades = StoreInfo.GetUpgradesForVirtualGood(Assets.PAN6_ITEM_ID);
                if (upgradeLevel < upgrades.Count) {
                    StoreInventory.GiveItem(upgrades[upgradeLevel].ItemId, 1);
                }


                // Only the first of pans 2 to 6 with a zero balance is given, so at most one new
                // pan unlocks; if pan 2 is owned and pan 3 is not, pan 3 is given and pans 4 to 6
                // are untouched.
                if (StoreInventory.GetItemBalance(Assets.PAN2_ITEM_ID) == 0) {
                    StoreInventory.GiveItem(Assets.PAN2_ITEM_ID, 1);
                } else if (StoreInventory.GetItemBalance(Assets.PAN3_ITEM_ID) == 0) {
                    StoreInventory.GiveItem(Assets.PAN3_ITEM_ID, 1);
                } else if (StoreInventory.GetItemBalance(Assets.PAN4_ITEM_ID) == 0) {
                    StoreInventory.GiveItem(Assets.PAN4_ITEM_ID, 1);
                } else if (StoreInventory.GetItemBalance(Assets.PAN5_ITEM_ID) == 0) {
                    StoreInventory.GiveItem(Assets.PAN5_ITEM_ID, 1);
                } else if (StoreInventory.GetItemBalance(Assets.PAN6_ITEM_ID) == 0) {
                    StoreInventory.GiveItem(Assets.PAN6_ITEM_ID, 1);
                }
            }
            // Runs for every purchase this row handles, whatever was granted above.
            checkPerfectKitchen();
		}
	}


    /// <summary>
    /// Awards the achievement once; the PlayerPrefs flag is set with the unlock call, so when not
    /// signed in the sign-in is started and a later check unlocks it.
    /// </summary>
    void checkPerfectKitchen() {
        // The flag is tested first, so once the achievement is recorded the balance lookups are
        // skipped.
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

	void Start () {
		if (itemID == Assets.TIME_STOP_ID ||
		    itemID == Assets.AUTO_SHUTDOWN_ID ||
            itemID == Assets.AUTO_TRASH_ID){
			// Once the chef helper pack is owned, power-up rows lose their BoxCollider, which NGUI
			// needs to send them clicks.
			if (StoreInventory.GetItemBalance(Assets.CHEF_HELPER_PACK_ID) != 0){
				GetComponent<BoxCollider>().enabled = false;
				GetComponent<UIButton>().enabled = false;
				GetComponent<UIButton>().enabled = true;
			}
		}
	}

	/// <summary>
	/// Affordability is checked before any other rule, so a row the player cannot afford always
	/// plays the not-enough-coins feedback, even where a later rule would refuse it.
	/// </summary>
	public virtual void OnPurchaseClicked(){
		if (StoreInventory.CanAfford(itemID)){
            // One-time items (chef helper pack, unlock everything, limited offer) are refused once
            // owned, and the three power-up packages are refused while the chef helper pack is
            // owned; a refusal returns without any feedback.
            if (itemID == Assets.CHEF_HELPER_PACK_ID){
				if (StoreInventory.GetItemBalance(Assets.CHEF_HELPER_PACK_ID) != 0){
					return;
				}
			}else if (itemID == Assets.UNLOCK_EVERYTHING_ID){
				if (StoreInventory.GetItemBalance(Assets.UNLOCK_EVERYTHING_ID) != 0){
					return;
				}
            } else if (itemID == Assets.LIMITED_TIME_OFFER_ID) {
                if (StoreInventory.GetItemBalance(Assets.LIMITED_TIME_OFFER_ID) != 0){
                    return;
                }
            }else if (itemID == Assets.PACKAGE_AUTO_SHUTDOWN_ID){
                if (StoreInventory.GetItemBalance(Assets.CHEF_HELPER_PACK_ID) != 0){
                    return;
                }
            }else if (itemID == Assets.PACKAGE_AUTO_TRASH_ID){
                if (StoreInventory.GetItemBalance(Assets.CHEF_HELPER_PACK_ID) != 0){
                    return;
                }
            }else if (itemID == Assets.PACKAGE_TIME_STOP_ID){
                if (StoreInventory.GetItemBalance(Assets.CHEF_HELPER_PACK_ID) != 0){
                    return;
                }
            }

			// The outcome arrives through the OnItemPurchased event that onItemPurchased handles.
			StoreInventory.BuyItem(itemID);
		}else{
            StoreScreenScript.instance.NoEnoughCoins();
		}
	}
}
