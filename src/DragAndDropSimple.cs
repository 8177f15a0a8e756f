/*
 * Handles dragging ready-made items that go straight onto a plate. A press records the start
 * position in GameManager.returnPosition. A release on a plate that lists the item's name hands it
 * to PlateScript.AddItemToPlate and removes that entry. Any other release plays the invalid sound,
 * tweens the item back over 0.2 seconds and destroys it on arrival.
 */
using UnityEngine;

public class DragAndDropSimple : UIDragDropItem
{
	
	protected override void OnPress (bool isPressed)
	{
		GameManager.instance.returnPosition = transform.position;
		base.OnPress (isPressed);
	}
	
	#region Release handler
	protected override void OnDragDropRelease (GameObject surface)
	{
		// Only plates are valid targets; any other surface, or none, sends the item back and destroys it.
		if (surface != null && surface.tag == KitchenItemNames.PlateTag) {
			GameManager.instance.playClip (GameManager.instance.placeOnPlateClip);
			PlateScript plateScript = surface.GetComponent<PlateScript>();
			ItemNameScript itemNameScript = GetComponent<ItemNameScript>();
			// Only the first entry with a matching ItemName is used.
			foreach (ItemNameScript ins in plateScript.items) {
				if (ins.ItemName == itemNameScript.ItemName) {
					plateScript.AddItemToPlate (gameObject, ins.gameObject);
					// The return below must directly follow this removal, since the collection is
					// being enumerated.
					plateScript.items.Remove (ins);
					// Runs only on level 1 in FastFood mode while "tut1a" is 0; setting it to 1
					// here keeps the tutorial step from repeating.
					if(GameManager.instance.levelNo==1 && GameManager.instance.gameMode==GameManager.GameMode.FastFood
						&& PlayerPrefs.GetInt("tut1a",0)==0)
					{
						GameManager.instance.tutorial1Button.transform.parent= GameManager.instance.fastFoodButton.transform;
						GameManager.instance.tutorial1Button.GetComponent<UIWidget>().ParentHasChanged();
						GameManager.instance.tutorial1Button.SetActive(false);
						GameManager.instance.tutorial1Button.SetActive(true);
						GameManager.instance.tutorial1bhand.SetActive(false);
						
						PlayerPrefs.SetInt("tut1a",1);
					}
					// return
					return;
				}
			}
            
		}
		returnToStartPosition ();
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
		// Bound by method name, so onReturnReached must keep this exact name.
		EventDelegate myDele = new EventDelegate(this, "onReturnReached");
		EventDelegate.Add(comp.onFinished, myDele);
		comp.PlayForward();
		
		UtilityScript.debugLog ("returntoposition called");
	}
	
	
	private void onReturnReached() {
		
		// The item is destroyed even after returning.
		NGUITools.Destroy(gameObject);
	}
	#endregion
}
