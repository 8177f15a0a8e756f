/*
 * Component holding a single item name string, editable in the Inspector.
 */
using UnityEngine;
using Soomla.Store;
public class ItemNameScript : MonoBehaviour
{
	public string ItemName;
}
