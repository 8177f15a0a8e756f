/*
 * Holds one screen name string per GameObject.
 */
using UnityEngine;

public class ScreenLoaderHelper : MonoBehaviour {

	public string ScreenName;
}
