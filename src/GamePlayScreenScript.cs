/*
 * Drives the in-game HUD: it pulses the time, customers and coin labels and runs the three booster
 * buttons (time stop, auto trash, auto stop). Each booster press first checks the chef helper pack
 * balance. With the pack, boosters are free and never consumed. Without it, one unit of the
 * matching store item is taken, and a zero balance makes the press do nothing. Activation sets
 * flags or calls on the GameManager singleton, disables the button, replays a banner tween and
 * plays a sound. Only time stop is undone here: a coroutine restores its button and resumes time
 * after 20 seconds, while nothing here re-enables auto trash or auto stop.
 */
using UnityEngine;
using System.Collections;
using Soomla.Store;
using System.Timers;

public class GamePlayScreenScript: ScreenScript
{
    public delegate void autoStopDelegate();
    /// <summary>
    /// Raised on auto stop activation in both the pack branch and the paid branch; no handler is
    /// attached anywhere in this class.
    /// </summary>
    public event autoStopDelegate autoStopTriggered;

    public UILabel timeLabel;
    public UILabel customersServedLabel;
    public UILabel totalCustomers;
    public UILabel coinsLabel;
    public UISprite autoTrash;
    public UISprite autoShutdown;
    public UISprite timeStop;
    /// <summary>
    /// Each banner tween is reset before playing, so a later activation shows the banner from its
    /// start rather than leaving it at its end position.
    /// </summary>
    public TweenPosition timefreezeActivated;
    public TweenPosition autoStopActivated;
    public TweenPosition autoTrashActivated;

    public override void  showPanel()
    {
        // If the store isn't initialized, no balance is checked and every button keeps whatever
        // state it already has.
        if (SoomlaStore.Initialized)
        {
            // Owning the chef helper pack makes every booster usable, so only without the pack are
            // boosters with a zero balance switched off.
            if (StoreInventory.GetItemBalance(Assets.CHEF_HELPER_PACK_ID) == 0)
            {

                if (StoreInventory.GetItemBalance(Assets.TIME_STOP_ID) == 0)
                {
                    // Disabling the collider stops clicks; the UIButton is then turned off and
                    // back on so it re-runs its enable handling after the collider change.
                    timeStop.GetComponent<BoxCollider>().enabled=false;
                    timeStop.GetComponent<UIButton>().enabled=false;
                    timeStop.GetComponent<UIButton>().enabled=true;
                }
                if(StoreInventory.GetItemBalance(Assets.AUTO_SHUTDOWN_ID) == 0)
                {
                    autoShutdown.GetComponent<BoxCollider>().enabled=false;
                    autoShutdown.GetComponent<UIButton>().enabled=false;
                    autoShutdown.GetComponent<UIButton>().enabled=true;
                }
                if(StoreInventory.GetItemBalance(Assets.AUTO_TRASH_ID) == 0)
                {
                    autoTrash.GetComponent<BoxCollider>().enabled=false;
                    autoTrash.GetComponent<UIButton>().enabled=false;
                    autoTrash.GetComponent<UIButton>().enabled=true;
                }
            }
        }
        // Balances are checked before the base panel is shown, so the buttons are already in their
        // final state when it appears.
        base.showPanel();
    }

    /// <summary>
    /// Both tweens are reset before playing, so calls in quick succession restart the pulse instead
    /// of letting it finish first.
    /// </summary>
    public void AnimateTime()
    {
        timeLabel.GetComponent<TweenScale>().ResetToBeginning();
        timeLabel.GetComponent<TweenScale>().PlayForward();
        
        timeLabel.GetComponent<TweenColor>().ResetToBeginning();
        timeLabel.GetComponent<TweenColor>().PlayForward();
    }
    
    public void AnimateCustomersLabel()
    {
        customersServedLabel.GetComponent<TweenScale>().ResetToBeginning();
        customersServedLabel.GetComponent<TweenScale>().PlayForward();
        
        customersServedLabel.GetComponent<TweenColor>().ResetToBeginning();
        customersServedLabel.GetComponent<TweenColor>().PlayForward();
    }
    
    /// <summary>
    /// Pack owners activate auto trash for free; otherwise it needs an AUTO_TRASH_ID balance above
    /// zero, and with none the press is ignored entirely, with no log or sound.
    /// </summary>
    public void OnAutoTrashPress()
    {
        if (StoreInventory.GetItemBalance(Assets.CHEF_HELPER_PACK_ID) == 0)
        {
            if (StoreInventory.GetItemBalance(Assets.AUTO_TRASH_ID) > 0)
            {
                ConsoliGSSUtills.logScreen("AutoTrashActivated " + GameManager.instance.gameMode + " " + GameManager.instance.levelNo);
                // This screen sets the flag but never clears it.
                GameManager.instance.isAutoTrashActivated = true;
                // The item is taken only after the balance check above, so this path never takes
                // from a zero balance.
                StoreInventory.TakeItem(Assets.AUTO_TRASH_ID, 1);
                autoTrash.GetComponent<BoxCollider>().enabled=false;
                autoTrash.GetComponent<UIButton>().enabled=false;
                autoTrash.GetComponent<UIButton>().enabled=true;
                // Enabling the TweenScale lets its scale tween run on the now disabled button.
                autoTrash.GetComponent<TweenScale>().enabled=true;
                autoTrashActivated.ResetToBeginning();
                autoTrashActivated.PlayForward();
                // All three boosters play the same time freeze sound.
                GameManager.instance.playClip(GameManager.instance.timeFreezeSound);
            }
        }
        else
        {
            ConsoliGSSUtills.logScreen("AutoTrashActivated " + GameManager.instance.gameMode + " " + GameManager.instance.levelNo);
            GameManager.instance.isAutoTrashActivated = true;
            autoTrash.GetComponent<BoxCollider>().enabled=false;
            autoTrash.GetComponent<UIButton>().enabled=false;
            autoTrash.GetComponent<UIButton>().enabled=true;
            autoTrash.GetComponent<TweenScale>().enabled=true;
            autoTrashActivated.ResetToBeginning();
            autoTrashActivated.PlayForward();
            GameManager.instance.playClip(GameManager.instance.timeFreezeSound);
        }
    }
    
    /// <summary>
    /// Freezes time until timeStopRoutine ends 20 seconds later; the paid branch takes one
    /// TIME_STOP_ID unit, the pack branch takes nothing.
    /// </summary>
    public void OnTimeStopPress()
    {
        if (StoreInventory.GetItemBalance(Assets.CHEF_HELPER_PACK_ID) == 0)
        {
            if (StoreInventory.GetItemBalance(Assets.TIME_STOP_ID) > 0)
            {
                ConsoliGSSUtills.logScreen("TimeStopActivated " + GameManager.instance.gameMode + " " + GameManager.instance.levelNo);
                StoreInventory.TakeItem(Assets.TIME_STOP_ID, 1);
                timeStop.GetComponent<BoxCollider>().enabled=false;
                timeStop.GetComponent<UIButton>().enabled=false;
                timeStop.GetComponent<UIButton>().enabled=true;
                timeStop.GetComponent<TweenScale>().enabled=true;
                // stopTime and the coroutine work as a pair: timeStopRoutine is what calls
                // resumeTime, so dropping the StartCoroutine call would leave time stopped.
                GameManager.instance.stopTime();
                StartCoroutine(timeStopRoutine());
                timefreezeActivated.ResetToBeginning();
                timefreezeActivated.PlayForward();
                GameManager.instance.playClip(GameManager.instance.timeFreezeSound);
                // A playing time up clip is paused rather than stopped, so timeStopRoutine can
                // resume it from where it left off.
                if (GameManager.instance.timeUpAudioSource != null)
                {
                    if (GameManager.instance.timeUpAudioSource.isPlaying)
                    {
                        GameManager.instance.timeUpAudioSource.Pause();
                    }
                }
            }
        }
        else
        {
            ConsoliGSSUtills.logScreen("TimeStopActivated " + GameManager.instance.gameMode + " " + GameManager.instance.levelNo);
            timeStop.GetComponent<BoxCollider>().enabled=false;
            timeStop.GetComponent<UIButton>().enabled=false;
            timeStop.GetComponent<UIButton>().enabled=true;
            timeStop.GetComponent<TweenScale>().enabled=true;
            GameManager.instance.stopTime();
            StartCoroutine(timeStopRoutine());
            timefreezeActivated.ResetToBeginning();
            timefreezeActivated.PlayForward();
            GameManager.instance.playClip(GameManager.instance.timeFreezeSound);
            if (GameManager.instance.timeUpAudioSource != null)
            {
                if (GameManager.instance.timeUpAudioSource.isPlaying)
                {
                    GameManager.instance.timeUpAudioSource.Pause();
                }
            }
        }
    }
    /// <summary>
    /// Activates auto stop and also disables the auto trash button. Pack owners pay nothing;
    /// otherwise one AUTO_SHUTDOWN_ID unit is taken, and a zero balance makes the press do nothing.
    /// </summary>
    public void OnAutoStopPress()
    {
        if (StoreInventory.GetItemBalance(Assets.CHEF_HELPER_PACK_ID) == 0)
        {
            if (StoreInventory.GetItemBalance(Assets.AUTO_SHUTDOWN_ID) > 0)
            {
                ConsoliGSSUtills.logScreen("AutoStopActivated " + GameManager.instance.gameMode + " " + GameManager.instance.levelNo);
                GameManager.instance.isAutoStopActivated = true;
                StoreInventory.TakeItem(Assets.AUTO_SHUTDOWN_ID, 1);
                autoShutdown.GetComponent<BoxCollider>().enabled=false;
                autoShutdown.GetComponent<UIButton>().enabled=false;
                autoShutdown.GetComponent<UIButton>().enabled=true;
                autoShutdown.GetComponent<TweenScale>().enabled=true;
                // Auto trash is locked as well, so once auto stop is on, auto trash can't be
                // pressed even if it was never used.
                autoTrash.GetComponent<BoxCollider>().enabled=false;
                autoTrash.GetComponent<UIButton>().enabled=false;
                autoTrash.GetComponent<UIButton>().enabled=true;
                autoStopActivated.ResetToBeginning();
                autoStopActivated.PlayForward();
                // With nothing cooking no handler is subscribed.
                if (autoStopTriggered != null) autoStopTriggered();
                GameManager.instance.playClip(GameManager.instance.timeFreezeSound);
            }
        }
        else
        {
            ConsoliGSSUtills.logScreen("AutoStopActivated " + GameManager.instance.gameMode + " " + GameManager.instance.levelNo);
            GameManager.instance.isAutoStopActivated = true;
            autoShutdown.GetComponent<BoxCollider>().enabled=false;
            autoShutdown.GetComponent<UIButton>().enabled=false;
            autoShutdown.GetComponent<UIButton>().enabled=true;
            autoTrash.GetComponent<BoxCollider>().enabled=false;
            autoShutdown.GetComponent<TweenScale>().enabled=true;
            autoTrash.GetComponent<UIButton>().enabled=false;
            autoTrash.GetComponent<UIButton>().enabled=true;
            autoStopActivated.ResetToBeginning();
            autoStopActivated.PlayForward();
            if (autoStopTriggered != null) autoStopTriggered();
            GameManager.instance.playClip(GameManager.instance.timeFreezeSound);
        }
    }

    /// <summary>
    /// Pulses the label from yellow to green and plays the purchase sound. The label then shows
    /// GameManager.instance.coinsEarned, so that total must already include the new coins when this
    /// is called.
    /// </summary>
    public void AddCoin(int coins)
    {
        coinsLabel.GetComponent<TweenScale>().ResetToBeginning();
        coinsLabel.GetComponent<TweenScale>().PlayForward();

        coinsLabel.GetComponent<TweenColor>().ResetToBeginning();
        // Color takes components in the 0 to 1 range, so the 0 to 255 values are divided by 255.
        coinsLabel.GetComponent<TweenColor>().from = new Color(251f / 255f, 1f, 0f);
        coinsLabel.GetComponent<TweenColor>().to = new Color(0f, 1f, 33f / 255f);
        coinsLabel.GetComponent<TweenColor>().PlayForward();

        GameManager.instance.playClip(GameManager.instance.purchaseClip);
        coinsLabel.text = GameManager.instance.coinsEarned.ToString();
    }

    /// <summary>
    /// coinsEarned is reduced with no lower bound, so it can go negative; for example, 5 coins
    /// minus 8 shows -3.
    /// </summary>
    public void takeCoins(int coin)
    {
        GameManager.instance.coinsEarned -= coin;
        coinsLabel.text = GameManager.instance.coinsEarned.ToString();
        coinsLabel.GetComponent<TweenColor>().ResetToBeginning();
        coinsLabel.GetComponent<TweenColor>().to = new Color(255f, 0f, 0f, 255f);
        coinsLabel.GetComponent<TweenColor>().PlayForward();

        coinsLabel.GetComponent<TweenScale>().ResetToBeginning();
        coinsLabel.GetComponent<TweenScale>().PlayForward();
        // The error sound comes from MainMenuScript.instance, so that singleton has to exist while
        // this screen runs.
        MainMenuScript.instance.playClip(MainMenuScript.instance.invalidClip);
    }

    /// <summary>
    /// Runs 20 seconds after a time stop and undoes it. The button becomes clickable again and its
    /// scale tween is switched off. Scale is then reset to one, because disabling the tween leaves
    /// the sprite at whatever scale it had reached.
    /// </summary>
    IEnumerator timeStopRoutine()
    {
        // Only one of these routines can run at a time, because the time stop button stays
        // disabled until this wait ends.
        yield return new WaitForSeconds(20f);
        timeStop.GetComponent<BoxCollider>().enabled = true;
        timeStop.GetComponent<UIButton>().enabled = false;
        timeStop.GetComponent<UIButton>().enabled = true;
        timeStop.GetComponent<TweenScale>().enabled = false;
        timeStop.gameObject.transform.localScale = Vector3.one;
        if (GameManager.instance.timeUpAudioSource != null)
        {
            GameManager.instance.timeUpAudioSource.UnPause();
        }
        GameManager.instance.resumeTime();
    }
}
