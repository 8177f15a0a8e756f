/*
 * Shows a message panel whose extra Buttons appear only if showOtherButtons is true when showPanel
 * runs. OkPress and openStore reactivate those buttons and clear the flag before hiding. OkPress
 * also sets Time.timeScale back to 1.
 */
using UnityEngine;
using Soomla.Store;
using System.Timers;

public class InfoPanelScript: ScreenScript
{
    public UILabel header;
    public UILabel message;
    public bool showOtherButtons;
    public GameObject[] Buttons;

    public void OkPress()
    {
		if(showOtherButtons){
            for(int i=0;i<Buttons.Length;i++){
                Buttons[i].SetActive(true);
            }
            showOtherButtons=false;
		}
        hidePanel();
        // The time scale is set to 1 on every OK press, whatever its current value.
        Time.timeScale = 1f;
    }

    public override void showPanel(){
        if(showOtherButtons){
            for(int i=0;i<Buttons.Length;i++){
                Buttons[i].SetActive(true);
            }
        }
        else{
            for(int i=0;i<Buttons.Length;i++){
                Buttons[i].SetActive(false);
            }
        }
        base.showPanel();
    }

    public void watchVideo()
    {
        // The reward kind is stored on GameManager before ad 4 is requested; the panel stays open
        // and its buttons keep their current state.
        GameManager.instance.watchVideoString = "coins";
        ConsoliGSSUtills.showAd(4);
        ConsoliGSSUtills.logScreen("WatchVideoGamePlay");
        showOtherButtons = false;
    }

    public void openStore()
    {
        ConsoliGSSUtills.logScreen("StoreGamePlayOpened");
        // The store slides in and opens on its coins section before this panel hides.
        GameManager.instance.storeScreen.MoveIn (GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
        GameManager.instance.storeScreen.gameObject.GetComponent<StoreScreenScript>().OpenCoins();
        if(showOtherButtons){
            for(int i=0;i<Buttons.Length;i++){
                Buttons[i].SetActive(true);
            }
            showOtherButtons = false;
        }
        hidePanel();
    }
}
