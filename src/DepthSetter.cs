using UnityEngine;

/// <summary>
/// Forces the UISprite draw order from the inspector value once, at Start.
/// </summary>
public class DepthSetter : MonoBehaviour
{
    public int depth;

	// Use this for initialization
	void Start ()
	{
	    this.GetComponent<UISprite>().depth = depth;
	}
}
