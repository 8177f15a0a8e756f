/*
 * Runs the store screen: it keeps the coin label in step with the coin balance, switches between
 * four tab panels and plays feedback for purchases and shortfalls. Start publishes the component
 * as StoreScreenScript.instance, which store rows call for that feedback. The coin text is set in
 * Start if Soomla is already initialized, otherwise when OnSoomlaStoreInitialized fires, and again
 * on every coin balance change.
 */
using UnityEngine;

using Soomla.Store;

public class StoreScreenScript : MonoBehaviour {
    public UILabel coinsLabel;

    public GameObject UpgradesTab;
    public GameObject PackagesTab;
    public GameObject CoinsTab;
    public GameObject PowerUps;

    public UIToggle upgradesToggle;
    public UIToggle packagesToggle;
    public UIToggle coinsToggle;
    public UIToggle powerUpsToggle;

    public GameObject scrollBarPackages;
    public GameObject scrollBarCoins;
    public GameObject lastTabOpen;

    /// <summary>
    /// Assigned in Start, so it stays null until this screen has started; if several screens start,
    /// the last one wins.
    /// </summary>
    public static StoreScreenScript instance;

    void OnEnable() {
        StoreEvents.OnCurrencyBalanceChanged += onCurrencyBalanceChanged;
        StoreEvents.OnSoomlaStoreInitialized += onSoomlaStoreInitialized;
	}

    void OnDisable() {
        StoreEvents.OnCurrencyBalanceChanged -= onCurrencyBalanceChanged;
        StoreEvents.OnSoomlaStoreInitialized -= onSoomlaStoreInitialized;
    }

    public void onCurrencyBalanceChanged(VirtualCurrency virtualCurrency, int balance, int amountAdded) {
        // Only the coin currency updates the label, and balance is already the new total, so no
        // inventory read is needed.
        if (virtualCurrency.ItemId.Equals(Assets.COINS_ITEM_ID)) {
            coinsLabel.text = balance.ToString();
        }
    }

    private void onSoomlaStoreInitialized() {
        coinsLabel.text = StoreInventory.GetItemBalance(Assets.COINS_ITEM_ID).ToString();
    }

    public void OpenDefaultStore() {
        upgradesToggle.value = true;
        UpgradesTab.SetActive(true);
    }

    public void OpenCoins(){
        coinsToggle.value = true;
        CoinsTab.SetActive(true);
    }


	void Start () {
        instance = this;

        if (SoomlaStore.Initialized){
            coinsLabel.text = StoreInventory.GetItemBalance(Assets.COINS_ITEM_ID).ToString();
        }

        }

    public void addCoins(){
        // Both tweens are reset before playing so a repeated purchase restarts the flash and the
        // pulse from the beginning.
        coinsLabel.GetComponent<TweenColor>().ResetToBeginning();
        // NGUI Color takes 0 to 1 channels, so the 0 to 255 green is divided by 255.
        coinsLabel.GetComponent<TweenColor>().to = new Color(0f,1f,33f/255f,1f);
        coinsLabel.GetComponent<TweenColor>().PlayForward();
        coinsLabel.GetComponent<TweenScale>().ResetToBeginning();
        coinsLabel.GetComponent<TweenScale>().PlayForward();
        MainMenuScript.instance.playClip(MainMenuScript.instance.purchasedClip);
    }

    public void NoEnoughCoins(){
        coinsLabel.GetComponent<TweenColor>().ResetToBeginning();
        coinsLabel.GetComponent<TweenColor>().to = new Color(255f,0f,0f,255f);
        coinsLabel.GetComponent<TweenColor>().PlayForward();
        coinsLabel.GetComponent<TweenScale>().ResetToBeginning();
        coinsLabel.GetComponent<TweenScale>().PlayForward();
        MainMenuScript.instance.playClip(MainMenuScript.instance.invalidClip);
    }

    /// <summary>
    /// Takes the toggle that changed and a tab number from 1 to 4; a toggle turning off does
    /// nothing, so only the newly selected one swaps panels. Any other number leaves the panels as
    /// they are but still sets the scroll bars from lastTabOpen.
    /// </summary>
    public void OnTabSelected(UIToggle toggle, int tabToOpen){
        if (toggle.value){
            switch (tabToOpen){
                case 1:
                    // lastTabOpen is null until a tab has been opened, and then nothing is hidden.
                    if (lastTabOpen != null){
                        lastTabOpen.SetActive(false);
                    }
                    UpgradesTab.SetActive(true);
                    lastTabOpen = UpgradesTab;
                    ConsoliGSSUtills.logScreen("Upgrades Tab Open");
                    break;
                case 2:
                    if (lastTabOpen != null){
                        lastTabOpen.SetActive(false);
                    }
                    PackagesTab.SetActive(true);
                    lastTabOpen = PackagesTab;
                    ConsoliGSSUtills.logScreen("Packages Tab Open");
                    break;
                case 3:
                    if (lastTabOpen != null){
                        lastTabOpen.SetActive(false);
                    }
                    CoinsTab.SetActive(true);
                    lastTabOpen = CoinsTab;
                    ConsoliGSSUtills.logScreen("Coins Tab Open");
                    break;
                case 4:
                    if (lastTabOpen != null){
                        lastTabOpen.SetActive(false);
                    }
                    PowerUps.SetActive(true);
                    lastTabOpen = PowerUps;
                    ConsoliGSSUtills.logScreen("PowerUps Tab Open");
                    break;
            }
			// Only the packages and coins tabs have scroll bars: each shows its own and hides the
			// other, and the upgrades and power-ups tabs hide both.
			if (lastTabOpen == PackagesTab) {
				scrollBarPackages.SetActive (true);
				scrollBarCoins.SetActive (false);
			} else if (lastTabOpen == CoinsTab) {
				scrollBarCoins.SetActive (true);
				scrollBarPackages.SetActive (false);
			} else {
				scrollBarPackages.SetActive (false);
				scrollBarCoins.SetActive (false);
			}
        }
    }


    //Video ad call
    public void watchVideo () {
        ConsoliGSSUtills.showAd(4);
        ConsoliGSSUtills.logScreen("WatchVideoStore");
    }

    /// <summary>
    /// Grants 50 coins and adds the same 50 to the coinsEarned total, so that total counts these
    /// coins as well as purchased ones.
    /// </summary>
    public void incentivizeUsers () {
        StoreInventory.GiveItem(Assets.COINS_ITEM_ID, 50);
        PlayerPrefs.SetInt(PlayerPrefsTags.coinsEarned, PlayerPrefs.GetInt(PlayerPrefsTags.coinsEarned, 0) + 50);

    }
}
