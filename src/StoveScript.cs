using UnityEngine;
using Soomla.Store;

/// <summary>
/// One stove of the kitchen, tied to one pan of the store. Child 0 is the pan the food cooks on,
/// child 1 the button that buys the pan; a stove whose pan is not owned stays locked until it is.
/// </summary>
public class StoveScript : MonoBehaviour {

	public string panID;
	public float cookingTime = 10f;
	public float BurnTime = 5f;
	public bool isSpotFree;
	public BoxCollider panCollider;

	void OnEnable() {
		StoreEvents.OnGoodBalanceChanged += onGoodBalanceChanged;
	}

	void OnDisable() {
		StoreEvents.OnGoodBalanceChanged -= onGoodBalanceChanged;
	}

	void Start() {
		setLocked(StoreInventory.GetItemBalance(panID) == 0);
	}

	void onGoodBalanceChanged(VirtualGood good, int balance, int amountAdded) {
		if (good.ItemId == panID && balance > 0) {
			setLocked(false);
		}
	}

	void setLocked(bool locked) {
		isSpotFree = !locked;
		panCollider.enabled = !locked;
		transform.GetChild(1).gameObject.SetActive(locked);
	}

	/// <summary>
	/// Upgrade levels 1, 2 and 3 of the pan cut the cooking time by 5, 10 and 15 %.
	/// </summary>
	public float checkCookTime() {
		switch (StoreInventory.GetGoodUpgradeLevel(panID)) {
			case 1:
				return cookingTime * 0.95f;
			case 2:
				return cookingTime * 0.9f;
			case 3:
				return cookingTime * 0.85f;
			default:
				return cookingTime;
		}
	}
}
