/*
 * Confirmation dialog for buying or upgrading a store item through Soomla StoreInventory. The
 * caller sets purchaseID and isUpgrade before calling showPanel. showPanel refreshes the coin
 * label and, on level 3, runs tutorial steps that grant coins. onPressYes upgrades or buys, shows
 * the result in the info panel and advances the level-3 tutorial flags. onPressNo closes the
 * dialog and sets time scale back to 1.
 */
using UnityEngine;
using Soomla.Store;

public class PurchaseConfirmationScript : ScreenScript {

	public UILabel headerLabel;
	public UILabel MessageLabel;
	/// <summary>
	/// Soomla item id passed to UpgradeGood, BuyItem and CanAfford.
	/// </summary>
	public string purchaseID;
	/// <summary>
	/// True selects the UpgradeGood path and false the BuyItem path.
	/// </summary>
	public bool isUpgrade = false;
	public UILabel coinsLabel;

	public override void showPanel() {
		// Balance is read each time the dialog opens.
		coinsLabel.text = StoreInventory.GetItemBalance(Assets.COINS_ITEM_ID).ToString();
		if(GameManager.instance.levelNo == 3) {
			// First level-3 step (tut3a unset): moves stove holder 1 under holder 0's parent and
			// grants 200 coins, also added to the coinsEarned total. It then moves the tutorial
			// button onto the tutorial panel and shows the second hand.
			if(PlayerPrefs.GetInt("tut3a", 0) == 0) {
				GameManager.instance.stoveHolder[1].transform.parent = GameManager.instance.stoveHolder[0].transform.parent;
				GameManager.instance.stoveHolder[1].GetComponent<UIWidget>().ParentHasChanged();
				GameManager.instance.stoveHolder[1].transform.GetChild(1).GetComponent<UIWidget>().ParentHasChanged();
				StoreInventory.GiveItem(Assets.COINS_ITEM_ID, 200);
				PlayerPrefs.SetInt(PlayerPrefsTags.coinsEarned, PlayerPrefs.GetInt(PlayerPrefsTags.coinsEarned, 0) + 200);
				GameManager.instance.tutorial3ahand.SetActive(false);
				GameManager.instance.tutorial3bhand.SetActive(false);
				GameManager.instance.tutorial3aBtn.transform.parent = GameManager.instance.tutorialPanel.transform;
				GameManager.instance.tutorial3aBtn.GetComponent<UIWidget>().ParentHasChanged();
				GameManager.instance.tutorial3aBtn.GetComponent<GUIAnimNGUI>().MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
				// Turning the child off and on reruns its disable and enable handling.
				GameManager.instance.tutorial3aBtn.transform.GetChild(0).gameObject.SetActive(false);
				GameManager.instance.tutorial3aBtn.transform.GetChild(0).gameObject.SetActive(true);
				GameManager.instance.tutorial3bhand.SetActive(true);
			}
			else if(PlayerPrefs.GetInt("tut3b", 0) == 0 && GameManager.instance.tutorialBlocker.activeSelf) {
				StoreInventory.GiveItem(Assets.COINS_ITEM_ID, 100);
				PlayerPrefs.SetInt(PlayerPrefsTags.coinsEarned, PlayerPrefs.GetInt(PlayerPrefsTags.coinsEarned, 0) + 100);
				GameManager.instance.tutorial3aBtn.transform.parent = GameManager.instance.tutorialPanel.transform;
				GameManager.instance.tutorial3aBtn.GetComponent<UIWidget>().ParentHasChanged();
				GameManager.instance.tutorial3aBtn.GetComponent<GUIAnimNGUI>().MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
				GameManager.instance.tutorial3aBtn.transform.GetChild(0).gameObject.SetActive(false);
				GameManager.instance.tutorial3aBtn.transform.GetChild(0).gameObject.SetActive(true);
				GameManager.instance.tutorial3bhand.SetActive(true);
			}
		}
		base.showPanel();
	}
	
	public void onPressYes() {
		if(isUpgrade) {
			// Any exception from UpgradeGood is treated as not enough coins.
			try {
				StoreInventory.UpgradeGood(purchaseID);

				// An upgrade during the level-3 tutorial hides its hands and button, closes the
				// tutorial panel and sets tut3b so this runs once.
				if(GameManager.instance.levelNo == 3 && GameManager.instance.gameMode == GameManager.GameMode.FastFood && PlayerPrefs.GetInt("tut3b", 0) == 0) {
					GameManager.instance.tutorial3ahand.SetActive(false);
					GameManager.instance.tutorial3bhand.SetActive(false);
					GameManager.instance.tutorial3aBtn.transform.parent = GameManager.instance.purchaseConfirmationScript.gameObject.transform;
					GameManager.instance.tutorial3aBtn.GetComponent<UIWidget>().ParentHasChanged();
					GameManager.instance.tutorial3aBtn.GetComponent<GUIAnimNGUI>().MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
					GameManager.instance.tutorial3aBtn.transform.GetChild(0).gameObject.SetActive(false);
					GameManager.instance.tutorial3aBtn.transform.GetChild(0).gameObject.SetActive(true);
					GameManager.instance.tutorialPanel.SetActive(false);
					PlayerPrefs.SetInt("tut3b", 1);
				}

				ConsoliGSSUtills.logScreen(purchaseID);
				hidePanel();
				// Time scale is set back to 1 only after a successful upgrade.
				Time.timeScale = 1;
			}
			catch(System.Exception) {
				// Hiding and showing again replays the dialog animation and refreshes the coin
				// label before the info panel opens.
				hidePanel();
				showPanel();
				GameManager.instance.infoPanelScript.message.text = "You Don't Have Enough Coins";
				GameManager.instance.infoPanelScript.header.text = "Coins";
				GameManager.instance.infoPanelScript.showOtherButtons = true;
				GameManager.instance.infoPanelScript.showPanel();
			}
		}
		else {
			// Affordability is checked before BuyItem, so the catch path is not needed here.
			if(StoreInventory.CanAfford(purchaseID)) {
				ConsoliGSSUtills.logScreen(purchaseID);
				StoreInventory.BuyItem(purchaseID);
				hidePanel();
				GameManager.instance.infoPanelScript.header.text = "Pan";
				GameManager.instance.infoPanelScript.message.text = "You have successfully purchased a Pan";
				GameManager.instance.infoPanelScript.showOtherButtons = false;
				GameManager.instance.infoPanelScript.showPanel();

				// The first tutorial purchase sets tut3a, shows the tutorial panel and removes the
				// blocker.
				if(GameManager.instance.levelNo == 3 && GameManager.instance.gameMode == GameManager.GameMode.FastFood && PlayerPrefs.GetInt("tut3a", 0) == 0) {
					GameManager.instance.tutorial3ahand.SetActive(false);
					GameManager.instance.tutorial3bhand.SetActive(false);
					GameManager.instance.tutorial3aBtn.transform.parent = GameManager.instance.purchaseConfirmationScript.gameObject.transform;
					GameManager.instance.tutorial3aBtn.GetComponent<UIWidget>().ParentHasChanged();
					GameManager.instance.tutorial3aBtn.GetComponent<GUIAnimNGUI>().MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
					GameManager.instance.tutorial3aBtn.transform.GetChild(0).gameObject.SetActive(false);
					GameManager.instance.tutorial3aBtn.transform.GetChild(0).gameObject.SetActive(true);
					GameManager.instance.tutorialPanel.SetActive(true);
					GameManager.instance.tutorialBlocker.SetActive(false);
					PlayerPrefs.SetInt("tut3a", 1);
				}
			}
			else {
				hidePanel();
				GameManager.instance.infoPanelScript.message.text = "You Don't Have Enough Coins";
				GameManager.instance.infoPanelScript.header.text = "Coins";
				GameManager.instance.infoPanelScript.showOtherButtons = true;
				GameManager.instance.infoPanelScript.showPanel();
			}
		}
	}
	
	public void onPressNo() {
		hidePanel();
		Time.timeScale = 1;
	}
}
