/*
 * Opens the inspector-set URL through Application.OpenURL when OpenURL runs.
 */
using UnityEngine;

public class OpenLinkScript : MonoBehaviour {

	public string URL ;

	public void OpenURL () {
		Application.OpenURL (URL) ;
	}
}
