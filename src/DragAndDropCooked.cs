/*
 * Handles dragging a food item around the kitchen. On press it stores the item's world position in
 * GameManager.returnPosition and halts any cooking on it. On release it branches on the surface
 * tag and the isCooked and isBurned flags. A trash drop destroys the item and costs coins. A raw
 * item on a free pan is replaced by a clone of rawItem inside that pan. A cooked item on a plate
 * that lists its name is handed to the plate and frees its pan. Most other drops tween back to
 * returnPosition, and onReturnReached then destroys the item or re-enables its collider.
 */
using UnityEngine;

public class DragAndDropCooked : UIDragDropItem
{
	/// <summary>
	/// These flags pick the release branch: both false means raw, cooked alone allows plating, and
	/// any burned item can only be trashed.
	/// </summary>
	public bool isCooked=false,isBurned=false;
	public StoveScript lastUsedPan=null;
	/// <summary>
	/// Prefab cloned into the pan when this item is dropped raw on a free pan; the dragged object
	/// itself is destroyed.
	/// </summary>
	public GameObject rawItem=null;
	
	protected override void OnPress (bool isPressed)
	{
		// Saved before the base press handling so returnToStartPosition has a target to tween back
		// to.
		GameManager.instance.returnPosition = transform.position;
		CookedScript cookedscript = GetComponent<CookedScript> ();
		// Lifting an item with a CookedScript hides its smoke and calls StopCooking.
		if (cookedscript != null) {
			cookedscript.smokeHolder.SetActive (false);
			cookedscript.StopCooking ();
		}
		base.OnPress (isPressed);
	}
	
	#region Release handler
	protected override void OnDragDropRelease (GameObject surface)
	{
		if (surface != null && surface.tag == KitchenItemNames.Trash) {
			// Trashing costs 5 coins through takeCoins.
			GameManager.instance.gameplayScreenScript.takeCoins (5);
			GameManager.instance.isTrashSomething = true;
			
			// Food from a pan sits two levels below it; freeing the spot and re-enabling the
			// collider lets the pan accept a new drop. A raw item from a list has no pan.
			StoveScript pan = transform.parent.parent.GetComponent<StoveScript>();
			if (pan != null) {
				pan.isSpotFree = true;
				pan.panCollider.enabled = true;
			}
			NGUITools.Destroy(gameObject);
			
			GameManager.instance.playClip (GameManager.instance.trashClip);
			return;
		}

		// Raw items only go onto a pan; a raw item dropped on a non-pan, or on nothing, tweens back.
		if (!isCooked && !isBurned) {
            if (surface != null && surface.tag == KitchenItemNames.PanTag)
            {
				GameManager.instance.playClip (GameManager.instance.placeCookedItemOnPanClip);
                // The pan tag sits on a child of the object that holds StoveScript, hence the
                // parent lookup.
                StoveScript pan = surface.transform.parent.GetComponent<StoveScript>();
                if (pan.isSpotFree == true)
                {
                    // Marking the spot taken and disabling the collider blocks further drops until
                    // a trash or plate drop restores both.
                    pan.isSpotFree = false;
                    pan.panCollider.enabled = false;
                    // The clone goes under the pan's first child at local offset (15, 7.5, 0).
                    GameObject cookingClone = NGUITools.AddChild(pan.gameObject.transform.GetChild(0).gameObject, rawItem);
                    cookingClone.transform.localPosition = new Vector3(15f, 7.5f, 0f);                    
                    NGUITools.Destroy(gameObject);
					if(GameManager.instance.levelNo==1 && GameManager.instance.gameMode==GameManager.GameMode.FastFood
						&& PlayerPrefs.GetInt("tut2a",0)==0)
					{
						GameManager.instance.tutorial2bhand.SetActive(false);
						GameManager.instance.tutorial2Item.transform.parent=GameManager.instance.tutorial2ItemParent.transform;
						GameManager.instance.tutorial2Item.GetComponent<UIWidget>().ParentHasChanged();
						
						GameManager.instance.tutorial2ahand.SetActive(false);
						GameManager.instance.tutorial2bhand.SetActive(false);
						GameManager.instance.tutorial2Button.transform.parent= GameManager.instance.fastFoodButton.transform;
						GameManager.instance.tutorial2Button.GetComponent<UIWidget>().ParentHasChanged();
						// Tutorial objects are toggled off then on after reparenting and
						// ParentHasChanged.
						GameManager.instance.tutorial2Button.SetActive(false);
						GameManager.instance.tutorial2Button.SetActive(true);
						GameManager.instance.tutorial1Button.SetActive(true);
						GameManager.instance.tutorial1Button.transform.parent=GameManager.instance.fastFoodButton.transform;
						GameManager.instance.tutorial1Button.GetComponent<UIWidget>().ParentHasChanged();
						GameManager.instance.tutorial1Button.SetActive(false);
						GameManager.instance.tutorial1Button.SetActive(true);
					}
                    return;
                }
			}else{	
				returnToStartPosition ();	
			}
		}
		else if (isCooked && !isBurned)
        {
            if (surface != null && surface.tag == KitchenItemNames.PlateTag)
            {
				GameManager.instance.playClip (GameManager.instance.placeOnPlateClip);
                PlateScript plate = surface.GetComponent<PlateScript>();
                ItemNameScript itemNameScript = GetComponent<ItemNameScript>();
				// The first plate entry whose ItemName matches is the one consumed.
				foreach (ItemNameScript ins in plate.items)
                {
                    if (ins.ItemName == itemNameScript.ItemName)
                    {
						GetComponent<CookedScript>().smokeHolder.SetActive(false);
                        StoveScript pan = transform.parent.parent.GetComponent<StoveScript>();
                        pan.isSpotFree = true;
                        pan.panCollider.enabled = true;
                        plate.AddItemToPlate(gameObject, ins.gameObject);
						// Also destroys the object held in CookedScript.temp before the item is
						// counted as plated.
						NGUITools.Destroy (GetComponent<CookedScript>().temp);
                        // The collection is changed inside its own foreach, so the return below
                        // must stay directly after this removal.
                        plate.items.Remove(ins);
						
						if(GameManager.instance.levelNo==1 && GameManager.instance.gameMode==GameManager.GameMode.FastFood
							&& PlayerPrefs.GetInt("tut2a",0)==0)
						{
							GameManager.instance.tutorial2Pan.transform.parent=GameManager.instance.tutorial2PanParent.transform;
							GameManager.instance.tutorial2Pan.GetComponent<UIWidget>().ParentHasChanged();
							GameManager.instance.tutorial2Pan.SetActive(false);
							GameManager.instance.tutorial2Pan.SetActive(true);
							GameManager.instance.tutorial2chand.SetActive(false);
							PlayerPrefs.SetInt("tut2a",1);
							
						}
						
                        return;
                    }
                }
			}
			// Reached when the surface is not a plate or the plate lists no matching name.
			returnToStartPosition();
		}
		else {
			returnToStartPosition();
		}
	}
	
	/// <summary>
	/// Returns to start position.
	/// </summary>
	private void returnToStartPosition(){
		GameManager.instance.playClip (GameManager.instance.invalidMovementClip);
		
		// Return to the start position if valid target was not acquired
		TweenPosition comp = gameObject.AddComponent<TweenPosition>();
		comp.from = gameObject.transform.position;
		comp.to = GameManager.instance.returnPosition;
		comp.worldSpace = true;
		comp.duration = .2f;
		// The callback is bound by method name, so renaming onReturnReached silently breaks it.
		EventDelegate myDele = new EventDelegate(this, "onReturnReached");
		EventDelegate.Add(comp.onFinished, myDele);
		comp.PlayForward();
		UtilityScript.debugLog ("returntoposition called");
	}
	
	
	/// <summary>
	/// Items without a CookedScript are destroyed on arrival. Cooked items get their BoxCollider
	/// re-enabled so they can be picked up again.
	/// </summary>
	private void onReturnReached() {
		CookedScript comp = GetComponent<CookedScript>();
		if (comp == null) {
			NGUITools.Destroy(gameObject);
		}
        else {
			BoxCollider bc = GetComponent <BoxCollider > ();
			bc.enabled = true;
		}
	}
	#endregion
}
