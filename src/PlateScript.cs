/*
 * Runs one customer's plate from order to payment. Start sets the plate sprite from the plate
 * level, plays a scale-in tween and plays the place-order clip. placeOrder chooses an order count
 * from the level, adds that many order icons to the panel grid and asks GameManager for the next
 * order. Each AddItemToPlate call moves a dragged item into the next slot on the plate and shrinks
 * one order icon away. When the last icon is destroyed, the order panel tweens in reverse and
 * onGridScaleFinished pays coins, counts the customer and then either completes the level or frees
 * the spot and requests another order, destroying the plate either way.
 */
using UnityEngine;
using System.Collections.Generic;
using Soomla.Store;

public class PlateScript : MonoBehaviour {

	/// <summary>
	/// Plate slots, filled in order through currentIndex with one slot per item added.
	/// </summary>
	public GameObject[] positions;
	/// <summary>
	/// Sprite names indexed by GameManager.instance.platesLevel.
	/// </summary>
	public string[] platesLevelID;
	/// <summary>
	/// Next free slot in positions, advanced once per AddItemToPlate call.
	/// </summary>
	public int currentIndex;
	public GameObject orderPanel;
	/// <summary>
	/// Orders still unfilled; set in placeOrder, decremented per item added, and checked for 0
	/// after each order icon is destroyed.
	/// </summary>
	public int totalOrders;
	/// <summary>
	/// ItemNameScript of each order icon, appended once per addOrder call.
	/// </summary>
	public List<ItemNameScript> items = new List<ItemNameScript>();
	/// <summary>
	/// Holder spot released when this plate finishes and the level goes on.
	/// </summary>
	public OrderHolderScript usedPosition;

	/// <summary>
	/// Order count kept for the coin award, because totalOrders is counted down to 0.
	/// </summary>
	private int totalItems;
	/// <summary>
	/// Set once every order is filled; placeOrder then leaves totalItems unchanged.
	/// </summary>
	private bool isComplete = false;
	
	void Start () {
		GetComponent<UISprite>().spriteName = platesLevelID[GameManager.instance.platesLevel];
		GetComponent<TweenScale>().PlayForward();
		GameManager.instance.playClip(GameManager.instance.placeOrderClip);
	}

	public void placeOrder() {
		// Levels 1 to 3 get 1 order and levels 4 to 5 get 2. Any other level uses
		// Random.Range(1,4), whose int upper bound is exclusive, so it gives 1, 2 or 3.
		int randOrders = 0;
		if(GameManager.instance.levelNo == 1 || GameManager.instance.levelNo == 2 || GameManager.instance.levelNo == 3) {
			randOrders = 1;
		}
		else if(GameManager.instance.levelNo == 4 || GameManager.instance.levelNo == 5) {
			randOrders = 2;
		}
		else {
			randOrders = Random.Range(1,4);
		}

		// Each case calls addOrder randOrders times and records that count as the orders to fill.
		switch(randOrders) {
			case 1:
				addOrder();
				totalOrders = randOrders;
				break;
			case 2: 
				for(int i = 0; i < 2; i++) { 
					addOrder();
				}
				totalOrders = randOrders;
				break;
			case 3:
				for(int i = 0; i < 3; i++) {
					addOrder();
				}
				totalOrders = randOrders;
				break;

		}
		if(!isComplete) {
			totalItems = randOrders;
		}
		GameManager.instance.nextOrder();
	}

	void addOrder() {
		// Order icons go into the UIGrid on orderPanel's first child, and Reposition lays them out
		// after each add.
		UIGrid orderPanelGrid = orderPanel.transform.GetChild(0).GetComponent<UIGrid>();

		GameObject go = null;
		// On level 1 in FastFood, the flags are checked in order tut1a, tut2a, end1, end2, and the
		// first unset one serves a fixed order. Only end1 and end2 are set here, so each of those
		// two fires once.
		if(GameManager.instance.levelNo == 1 && GameManager.instance.gameMode == GameManager.GameMode.FastFood && PlayerPrefs.GetInt("tut1a", 0) == 0) {
			go = NGUITools.AddChild(orderPanelGrid.gameObject, GameManager.instance.ordersList[7]);
			GameManager.instance.tutorial1Button.transform.parent = GameManager.instance.tutorialPanel.transform;
			GameManager.instance.tutorial1Button.GetComponent<UIWidget>().ParentHasChanged();
			GameManager.instance.tutorial1Button.GetComponent<BoxCollider>().enabled = true;
			// Turning the button off and back on makes Unity run its disable and enable handling
			// again after the reparent.
			GameManager.instance.tutorial1Button.GetComponent<UIButton>().enabled = false;
			GameManager.instance.tutorial1Button.GetComponent<UIButton>().enabled = true;
			GameManager.instance.tutorial1ahand.SetActive(true);
			GameManager.instance.tutorialBlocker.SetActive(true);
		}
		else if(GameManager.instance.levelNo == 1 && GameManager.instance.gameMode == GameManager.GameMode.FastFood && PlayerPrefs.GetInt("tut2a", 0) == 0) {
			go = NGUITools.AddChild(orderPanelGrid.gameObject, GameManager.instance.ordersList[0]);
			GameManager.instance.tutorial1Button.transform.parent = GameManager.instance.tutorial2Button.transform.parent;
			GameManager.instance.tutorial1Button.GetComponent<UIWidget>().ParentHasChanged();
			GameManager.instance.tutorial2Button.transform.parent = GameManager.instance.tutorialPanel.transform;
			GameManager.instance.tutorial2Button.GetComponent<UIWidget>().ParentHasChanged();
			GameManager.instance.tutorial2Button.GetComponent<BoxCollider>().enabled = true;
			GameManager.instance.tutorial2Button.GetComponent<UIButton>().enabled = false;
			GameManager.instance.tutorial2Button.GetComponent<UIButton>().enabled = true;
			GameManager.instance.tutorial2ahand.SetActive(true);
		}
		else if(GameManager.instance.levelNo == 1 && GameManager.instance.gameMode == GameManager.GameMode.FastFood && PlayerPrefs.GetInt("end1", 0) == 0) {
			GameManager.instance.tutorialPanel.SetActive(false);
			go = NGUITools.AddChild(orderPanelGrid.gameObject, GameManager.instance.ordersList[2]);
			PlayerPrefs.SetInt("end1", 1);
		}
		else if(GameManager.instance.levelNo == 1 && GameManager.instance.gameMode == GameManager.GameMode.FastFood && PlayerPrefs.GetInt("end2", 0) == 0) {
			go = NGUITools.AddChild(orderPanelGrid.gameObject, GameManager.instance.ordersList[9]);
			PlayerPrefs.SetInt("end2", 1);
		}
		else if(GameManager.instance.levelNo == 3 && GameManager.instance.gameMode == GameManager.GameMode.FastFood && (PlayerPrefs.GetInt("tut3a", 0) == 0 || PlayerPrefs.GetInt("tut3b", 0) == 0) && 
			 (StoreInventory.GetItemBalance(Assets.PAN2_ITEM_ID) == 0 || StoreInventory.GetGoodUpgradeLevel(Assets.PAN1_ITEM_ID) == 0)) {
			go = NGUITools.AddChild(orderPanelGrid.gameObject, GameManager.instance.ordersList[0]);
		}
		else {
			// The int Random.Range excludes its upper bound, so any index of ordersList can be
			// picked.
			go = NGUITools.AddChild(orderPanelGrid.gameObject, GameManager.instance.ordersList[Random.Range(0,GameManager.instance.ordersList.Length)]);
		}

		// Order icons only show what is wanted, so dragging them is turned off.
		UIDragDropItem drag = go.GetComponent<UIDragDropItem>();
		if(drag != null) {
			drag.enabled = false;
		}

		items.Add(go.GetComponent<ItemNameScript>());

		// Pop effect: the curve runs 0 to 1 to 0, so the scale goes 1 to 1.3 and back to 1 over
		// 0.2s. itemScaleFinished then removes the tween.
		TweenScale ts = go.AddComponent<TweenScale>();
		ts.from = new Vector3(1, 1, 1);
		ts.to = new Vector3(1.3f, 1.3f, 1.3f);
		ts.duration = 0.2f;
		ts.animationCurve = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(0.5f, 1f), new Keyframe(1f, 0f));
		// The callback is bound by method name, with its parameter set to this tween.
		EventDelegate finished = new EventDelegate(this, "itemScaleFinished");
		finished.parameters[0].value = ts;
		EventDelegate.Add(ts.onFinished, finished);
		ts.PlayForward();

		orderPanelGrid.Reposition();
	}

	void itemScaleFinished(TweenScale ts) {
		NGUITools.Destroy(ts);
	}

	public void AddItemToPlate(GameObject itemToAdd, GameObject itemToRemove) {
		totalOrders--;

		// The item is reparented to the current slot before the tween reads positions, so the
		// tween goes from its world position to the slot's.
		itemToAdd.transform.parent = positions[currentIndex].transform;
		currentIndex++;

		itemToAdd.GetComponent<UIDragDropItem>().enabled = false;
		TweenPosition tp = itemToAdd.AddComponent<TweenPosition>();
		tp.from = itemToAdd.transform.position;
		tp.to = itemToAdd.transform.parent.position;
		tp.duration = 0.1f;
		tp.worldSpace = true;
		tp.PlayForward();
		
		// itemToRemove shrinks to zero and is destroyed in ontweenscalefinished.
		TweenScale ts = itemToRemove.AddComponent<TweenScale>();
		ts.from = new Vector3(1,1,1);
		ts.to = new Vector3(0, 0, 0);
		ts.duration = 0.2f;
		EventDelegate finished = new EventDelegate(this, "ontweenscalefinished");
		EventDelegate.Add(ts.onFinished, finished);
		finished.parameters[0].value = itemToRemove;
		ts.PlayForward();
	}

	void ontweenscalefinished(GameObject go) {
		NGUITools.Destroy(go);

		// Completion is checked after the destroy, so the panel only closes once the last order
		// icon has gone.
		if(totalOrders == 0) {
			isComplete = true;

			TweenScale panelScale = orderPanel.GetComponent<TweenScale>();
			EventDelegate finished = new EventDelegate(this, "onGridScaleFinished");
			EventDelegate.Add(panelScale.onFinished, finished);
			panelScale.PlayReverse();
		}
	}

	void onGridScaleFinished() {
		// Coins use totalItems, the order count from placeOrder.
		GameManager.instance.coinsBasedOnPlateLevel(totalItems);
		GameManager.instance.customersServed+=1;
		GameManager.instance.gameplayScreenScript.customersServedLabel.text = GameManager.instance.customersServed.ToString();
		GameManager.instance.gameplayScreenScript.AnimateCustomersLabel();
		// When served customers reach GameManager's total, the level completes unless it failed,
		// and the spot is not freed.
		if(GameManager.instance.customersServed == GameManager.instance.totalOrders) {
			if(!GameManager.instance.islevelFailed) {
				GameManager.instance.levelComplete();
			}
			NGUITools.Destroy(gameObject);
		}
		else {
			usedPosition.isSpotFree = true;
			GameManager.instance.nextOrder();
			NGUITools.Destroy(gameObject);
		}
	}
}
