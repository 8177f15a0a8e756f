/*
 * Holds one flag telling whether this order spot is free; it starts out taken.
 */
using UnityEngine;

public class OrderHolderScript : MonoBehaviour {


	public bool isSpotFree = false;
}
