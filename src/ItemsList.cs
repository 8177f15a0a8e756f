/*
 * Component holding a GameObject array that starts empty rather than null.
 */
using UnityEngine;

public class ItemsList : MonoBehaviour
{
	public GameObject[] items  = new GameObject[0];
}
