using UnityEngine;

/// <summary>
/// Base for panels animated in and out by the GUIAnimNGUI component on the same object; subclasses call
/// base to run the animation.
/// </summary>
public class ScreenScript : MonoBehaviour {

	protected GUIAnimNGUI UIAnimator;

	void Awake() {
		UIAnimator = GetComponent<GUIAnimNGUI>();
	}
	
	public virtual void showPanel() {
		UIAnimator.MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
	}
	
	public virtual void hidePanel() {
		UIAnimator.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
	}
}
