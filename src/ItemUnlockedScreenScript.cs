/*
 * Screen subclass that adds only one UISprite reference to the base behaviour.
 */
using UnityEngine;
using Soomla.Store;
public class ItemUnlockedScreenScript : ScreenScript
{

	public UISprite itemSprite;

}
