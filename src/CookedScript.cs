/*
 * Drives one food item on a stove from raw to cooked to burned, using NGUI alpha tweens on the raw
 * and fried sprites and a single coroutine that waits out the stove's cook time and then its burn
 * time. Start launches the coroutine, which reads both timings from the StoveScript two levels up
 * the hierarchy. It turns off the item's collider and DragAndDropCooked until cooking ends, then
 * swaps in cooked and burned marker prefabs. While enabled, the item listens for the gameplay
 * screen's auto-stop event to freeze the fry fade, and StopCooking halts the tweens and every
 * coroutine on the component.
 */
using UnityEngine;
using System.Collections;

public class CookedScript : MonoBehaviour
{
    public int CookingTime ;
    public GameObject raw;
    public GameObject fry;
    public GameObject burn;

    /// <summary>
    /// Set true once the cook wait ends, in either the tutorial branch or the normal branch of
    /// Cook.
    /// </summary>
    public bool isReady=false;
    /// <summary>
    /// Set true only when the burn step runs with auto stop off.
    /// </summary>
    public bool isBurn=false;

    /// <summary>
    /// These tweens are added by Cook at runtime, so fryAlpha stays null until the cook wait has
    /// ended.
    /// </summary>
    private TweenAlpha rawAlpha;
    private TweenAlpha fryAlpha;
    private TweenAlpha burnAlpha;
    public GameObject temp;

    public GameObject smokeHolder;

    /// <summary>
    /// Subscribing on enable and unsubscribing on disable keeps a disabled or destroyed item from
    /// receiving the event. GameManager.instance and its gameplay screen must exist before this
    /// object is enabled.
    /// </summary>
    void OnEnable()
    {
        GameManager.instance.gameplayScreenScript.autoStopTriggered += autoStopTriggered;
    }
    void OnDisable()
    {
        GameManager.instance.gameplayScreenScript.autoStopTriggered -= autoStopTriggered;
    }
    /// <summary>
    /// Disabling the tween freezes the fry sprite at its current alpha instead of resetting it.
    /// </summary>
    void autoStopTriggered()
    {
        if (fryAlpha != null)
        {
            fryAlpha.enabled = false;
        }
    }
    void Start()
    {

        StartCoroutine("Cook");
       

    }
    /// <summary>
    /// Cook calls this itself in the tutorial branch. StopAllCoroutines means Cook is not resumed
    /// after its next yield, so the burn step never runs there.
    /// </summary>
    public void StopCooking()
    {
        
        if (fryAlpha != null)
        {
            fryAlpha.enabled = false;
        }
        if (burnAlpha != null)
        {
            burnAlpha.enabled = false;
        }
        rawAlpha.enabled = false;
        StopAllCoroutines();
    }

    /// <summary>
    /// Example with a cook time of 5 and a BurnTime of 4: raw fades over 5 s, the item becomes
    /// draggable at 5 s, the fry sprite starts a 12 s fade, and at 9 s the item burns unless auto
    /// stop is on.
    /// </summary>
    IEnumerator Cook()
    {
        GetComponent<BoxCollider>().enabled = false;
        smokeHolder = NGUITools.AddChild(gameObject, GameManager.instance.smoke);
        smokeHolder.transform.localPosition = new Vector3(-10, 30, 0);
        GetComponent<DragAndDropCooked>().enabled = false;
        fry.SetActive(true);
        burn.SetActive(false);
        raw.SetActive(true);
        rawAlpha = raw.AddComponent<TweenAlpha>();
        rawAlpha.ignoreTimeScale = false;
        rawAlpha.from = 1;
        rawAlpha.to = 0;
        
        // The StoveScript must sit on the grandparent (item under pan under stove). Otherwise
        // GetComponent returns null and this line throws.
        rawAlpha.duration = transform.parent.parent.gameObject.GetComponent<StoveScript>().checkCookTime();
        rawAlpha.PlayForward();
        
        // PlayerPrefs.GetInt returns 0 for a missing key, so the fixed 2 s tutorial wait applies
        // on level 1 until tut2a is stored as nonzero.
        if(GameManager.instance.levelNo==1 && PlayerPrefs.GetInt("tut2a")==0)
        { 
           yield return new WaitForSeconds(2f);
        }
        else
        {
            yield return new WaitForSeconds(transform.parent.parent.gameObject.GetComponent<StoveScript>().checkCookTime());
            
        }
        
        // If the level failed during the wait, the item stays undraggable, but the coroutine still
        // goes on to the burn wait.
        if (!GameManager.instance.islevelFailed)
        {
            GameManager.instance.playClip(GameManager.instance.cookingCompleteClip);
            temp = NGUITools.AddChild(gameObject, GameManager.instance.cookedPrefab);
            if (GameManager.instance.levelNo == 1 && PlayerPrefs.GetInt("tut2a") == 0)
            {
                GetComponent<DragAndDropCooked>().enabled = true;
                GetComponent<DragAndDropCooked>().isCooked = true;
                GetComponent<BoxCollider>().enabled = true;
                raw.SetActive(false);
                fry.SetActive(true);
                isReady = true;
                StopCooking();
                GameManager.instance.tutorial2chand.SetActive(true);
            }
            else
            {
                burn.SetActive(true);
                fryAlpha = fry.AddComponent<TweenAlpha>();
                fryAlpha.ignoreTimeScale = false;
                if (!GameManager.instance.isAutoStopActivated)
                {
                    fryAlpha.from = 1;
                    fryAlpha.to = 0;

                    // The fade lasts three burn times while burning happens after one, so a third
                    // of the fade has elapsed when the item burns.
                    fryAlpha.duration = transform.parent.parent.gameObject.GetComponent<StoveScript>().BurnTime*3;
                    fryAlpha.PlayForward();
                }
                raw.SetActive(false);
                fry.SetActive(true);
                burn.SetActive(true);
                isReady = true;
                GetComponent<DragAndDropCooked>().enabled = true;
                GetComponent<DragAndDropCooked>().isCooked = true;
                GetComponent<BoxCollider>().enabled = true;
            }
            
        }
        
        // Runs in both branches. Auto stop is checked after this wait, not at the moment cooking
        // ended.
        yield return new WaitForSeconds(transform.parent.parent.gameObject.GetComponent<StoveScript>().BurnTime);
        if (!GameManager.instance.islevelFailed)
        {
            if (GameManager.instance.isAutoStopActivated)
            {
                // With auto stop on, only the cooked marker is removed. The item stays cooked and
                // is never marked burned.
                NGUITools.Destroy(temp);
                StopCoroutine(Cook());
            }
            else
            {
                NGUITools.Destroy(temp);
                temp = NGUITools.AddChild(gameObject, GameManager.instance.burnedPrefab);
                GameManager.instance.playClip(GameManager.instance.placeCookedItemOnPanClip);
                GetComponent<DragAndDropCooked>().isBurned = true;
                fry.SetActive(true);
                burn.SetActive(true);
                raw.SetActive(false);
                isBurn = true;
                // Auto trash removes the burned item on its own, via autoTrashEnabled below.
                if (GameManager.instance.isAutoTrashActivated)
                {
                    StartCoroutine(autoTrashEnabled());
                }
            }
        }

    }
    /// <summary>
    /// After 0.6 s, frees the cooking spot and re-enables its collider, then hands the item to
    /// GameManager to move to the trash. Items whose name contains CookedEgg free
    /// DragAndDropCooked's lastUsedPan; all others free the stove two levels up.
    /// </summary>
    IEnumerator autoTrashEnabled()
    {
        yield return new WaitForSeconds(0.6f);
        
        if (name.Contains("CookedEgg"))
        {
            GetComponent<DragAndDropCooked>().lastUsedPan.isSpotFree = true;
            GetComponent<DragAndDropCooked>().lastUsedPan.panCollider.enabled = true;
        }
        else
        {
            transform.parent.parent.gameObject.GetComponent<StoveScript>().isSpotFree = true;
            transform.parent.parent.gameObject.GetComponent<StoveScript>().panCollider.enabled = true;
        }
        GameManager.instance.moveItemToTrash(gameObject);
    }
}
