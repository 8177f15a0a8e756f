/*
 * Runs a demo screen in which a single dialog re-enters from a chosen direction. Start brings in
 * the bars, then one-second coroutines add the titles, then the dialog, and finally re-enable the
 * demo buttons. Each of the nine OnButton handlers moves the dialog out and switches off buttons
 * through GUIAnimSystemNGUI for two seconds. Through DialogMoveIn, each handler then sets, 1.5
 * seconds later, where the dialog enters from, resets the dialog and moves it in. HideAllGUIs
 * removes the dialog at once, then the titles and bars a second later.
 */
using UnityEngine;
using System.Collections;

public class Demo02_NGUI : MonoBehaviour {

    public GUIAnimNGUI m_Title1;
    public GUIAnimNGUI m_Title2;
    public GUIAnimNGUI m_TopBar;
    public GUIAnimNGUI m_BottomBar;
    public GUIAnimNGUI m_Dialog;

    void Awake()
    {
        // The shared singleton's settings are changed only when this component is enabled, so a
        // disabled demo script leaves them untouched.
        if (enabled)
        {
            GUIAnimSystemNGUI.Instance.m_AutoAnimation = false;
            GUIAnimSystemNGUI.Instance.m_GUISpeed = 5f;
        }
    }

    // Use this for initialization
    void Start()
    {
        // Timeline from Start: bars at 0 s, titles at 1 s, dialog at 2 s, demo buttons re-enabled
        // at 3 s. Each step is started by the coroutine of the previous one.
        m_TopBar.MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
        m_BottomBar.MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);

        StartCoroutine(MoveInTitleGameObjects());

        EnableAllDemoButtons(false);
    }

    // Update is called once per frame
    void Update()
    {

    }

    IEnumerator MoveInTitleGameObjects()
    {
        yield return new WaitForSeconds(1f);

        m_Title1.MoveIn(GUIAnimSystemNGUI.eGUIMove.Self);
        m_Title2.MoveIn(GUIAnimSystemNGUI.eGUIMove.Self);

        StartCoroutine(ShowDialog());
    }

    /// <summary>
    /// Third link of the start chain: one second after the titles, the dialog and its children move
    /// in, and one second after that the demo buttons are enabled.
    /// </summary>
    IEnumerator ShowDialog()
    {
        yield return new WaitForSeconds(1f);

        m_Dialog.MoveIn( GUIAnimSystemNGUI.eGUIMove.SelfAndChildren );

        StartCoroutine(EnableAllDemoButtons());
    }

    /// <summary>
    /// The dialog leaves immediately, and HideTitleTextMeshes takes the titles and bars out one
    /// second later.
    /// </summary>
    public void HideAllGUIs()
    {
        m_Dialog.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);

        StartCoroutine(HideTitleTextMeshes());
    }

    IEnumerator HideTitleTextMeshes()
    {
        yield return new WaitForSeconds(1f);

        m_Title1.MoveOut(GUIAnimSystemNGUI.eGUIMove.Self);
        m_Title2.MoveOut(GUIAnimSystemNGUI.eGUIMove.Self);

        m_TopBar.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
        m_BottomBar.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
    }

    IEnumerator EnableAllDemoButtons()
    {
        yield return new WaitForSeconds(1f);
        EnableAllDemoButtons(true);
    }

    void EnableAllDemoButtons(bool IsEnable)
    {
        // Same eight fixed button names as the other demos; any name GameObject.Find does not
        // return is skipped without error.
        for (int i = 1; i <= 8; i++)
        {
            GameObject GO = GameObject.Find("ButtonDemoscene" + i.ToString() + " (TextMesh)");
            if (GO != null)
                GUIAnimSystemNGUI.Instance.EnableButton(GO.transform, IsEnable);
        }
    }

    /// <summary>
    /// Uses EnableAllButtons on the shared system rather than EnableButton on a single transform,
    /// so this turns off every button that system handles, not just the eight demo buttons, and
    /// turns them back on after the wait.
    /// </summary>
    IEnumerator DisableAllButtonsForSeconds(float DisableTime)
    {
        GUIAnimSystemNGUI.Instance.EnableAllButtons(false);
        yield return new WaitForSeconds(DisableTime);
        GUIAnimSystemNGUI.Instance.EnableAllButtons(true);
    }

    /// <summary>
    /// Timeline for each handler: the move-out starts at 0 s, the dialog re-enters at 1.5 s, and
    /// buttons come back at 2 s, half a second after the move-in begins.
    /// </summary>
    public void OnButton_UpperEdge()
    {
        m_Dialog.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
		
        StartCoroutine(DisableAllButtonsForSeconds(2f));
        StartCoroutine(DialogMoveIn(GUIAnimNGUI.ePosMove.UpperScreenEdge));
    }

    public void OnButton_LeftEdge()
    {
        m_Dialog.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
		
        StartCoroutine(DisableAllButtonsForSeconds(2f));
        StartCoroutine(DialogMoveIn(GUIAnimNGUI.ePosMove.LeftScreenEdge));
    }

    public void OnButton_RightEdge()
    {
        m_Dialog.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
		
        StartCoroutine(DisableAllButtonsForSeconds(2f));
        StartCoroutine(DialogMoveIn(GUIAnimNGUI.ePosMove.RightScreenEdge));
    }

    public void OnButton_BottomEdge()
    {
        m_Dialog.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
		
        StartCoroutine(DisableAllButtonsForSeconds(2f));
        StartCoroutine(DialogMoveIn(GUIAnimNGUI.ePosMove.BottomScreenEdge));
    }

    /// <summary>
    /// The corner handlers follow the same pattern as the edge handlers, passing a corner position
    /// instead.
    /// </summary>
    public void OnButton_UpperLeft()
    {
        m_Dialog.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
		
        StartCoroutine(DisableAllButtonsForSeconds(2f));
        StartCoroutine(DialogMoveIn(GUIAnimNGUI.ePosMove.UpperLeft));
    }

    public void OnButton_UpperRight()
    {
        m_Dialog.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
		
        StartCoroutine(DisableAllButtonsForSeconds(2f));
        StartCoroutine(DialogMoveIn(GUIAnimNGUI.ePosMove.UpperRight));
    }

    public void OnButton_BottomLeft()
    {
        m_Dialog.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
		
        StartCoroutine(DisableAllButtonsForSeconds(2f));
        StartCoroutine(DialogMoveIn(GUIAnimNGUI.ePosMove.BottomLeft));
    }

    public void OnButton_BottomRight()
    {
        m_Dialog.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
		
        StartCoroutine(DisableAllButtonsForSeconds(2f));
        StartCoroutine(DialogMoveIn(GUIAnimNGUI.ePosMove.BottomRight));
    }

    /// <summary>
    /// MiddleCenter has no case of its own in DialogMoveIn, so the default branch handles it.
    /// </summary>
    public void OnButton_Center()
    {
        m_Dialog.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
		
        StartCoroutine(DisableAllButtonsForSeconds(2f));
        StartCoroutine(DialogMoveIn(GUIAnimNGUI.ePosMove.MiddleCenter));
    }

    /// <summary>
    /// Each handler starts this coroutine in the same frame as the dialog's move-out, so the 1.5 s
    /// wait is the only gap between the exit and the new entrance.
    /// </summary>
    IEnumerator DialogMoveIn(GUIAnimNGUI.ePosMove PosMoveIn)
    {
        yield return new WaitForSeconds(1.5f);

        // Every case copies PosMoveIn into m_MoveIn.MoveFrom and points m_MoveOut.MoveTo at
        // MiddleCenter, so the next move-out, whether from a button or HideAllGUIs, targets the
        // centre. Example: UpperLeft sets MoveFrom to UpperLeft. Any value without a case,
        // MiddleCenter included, falls to the default branch, and the dialog enters from the
        // centre.
        switch( PosMoveIn )
        {
            case GUIAnimNGUI.ePosMove.UpperScreenEdge: { m_Dialog.m_MoveIn.MoveFrom = GUIAnimNGUI.ePosMove.UpperScreenEdge; m_Dialog.m_MoveOut.MoveTo = GUIAnimNGUI.ePosMove.MiddleCenter; } break;
            case GUIAnimNGUI.ePosMove.LeftScreenEdge: { m_Dialog.m_MoveIn.MoveFrom = GUIAnimNGUI.ePosMove.LeftScreenEdge; m_Dialog.m_MoveOut.MoveTo = GUIAnimNGUI.ePosMove.MiddleCenter; } break;
            case GUIAnimNGUI.ePosMove.RightScreenEdge: { m_Dialog.m_MoveIn.MoveFrom = GUIAnimNGUI.ePosMove.RightScreenEdge; m_Dialog.m_MoveOut.MoveTo = GUIAnimNGUI.ePosMove.MiddleCenter; } break;
            case GUIAnimNGUI.ePosMove.BottomScreenEdge: { m_Dialog.m_MoveIn.MoveFrom = GUIAnimNGUI.ePosMove.BottomScreenEdge; m_Dialog.m_MoveOut.MoveTo = GUIAnimNGUI.ePosMove.MiddleCenter; } break;
                
            case GUIAnimNGUI.ePosMove.UpperLeft: { m_Dialog.m_MoveIn.MoveFrom = GUIAnimNGUI.ePosMove.UpperLeft; m_Dialog.m_MoveOut.MoveTo = GUIAnimNGUI.ePosMove.MiddleCenter; } break;
            case GUIAnimNGUI.ePosMove.UpperRight: { m_Dialog.m_MoveIn.MoveFrom = GUIAnimNGUI.ePosMove.UpperRight; m_Dialog.m_MoveOut.MoveTo = GUIAnimNGUI.ePosMove.MiddleCenter; } break;
            case GUIAnimNGUI.ePosMove.BottomLeft: { m_Dialog.m_MoveIn.MoveFrom = GUIAnimNGUI.ePosMove.BottomLeft; m_Dialog.m_MoveOut.MoveTo = GUIAnimNGUI.ePosMove.MiddleCenter; } break;
            case GUIAnimNGUI.ePosMove.BottomRight: { m_Dialog.m_MoveIn.MoveFrom = GUIAnimNGUI.ePosMove.BottomRight; m_Dialog.m_MoveOut.MoveTo = GUIAnimNGUI.ePosMove.MiddleCenter; } break;

            default:                        { m_Dialog.m_MoveIn.MoveFrom = GUIAnimNGUI.ePosMove.MiddleCenter; m_Dialog.m_MoveOut.MoveTo = GUIAnimNGUI.ePosMove.MiddleCenter; } break;
        }

        // Reset runs only after both fields are assigned and just before MoveIn; the same dialog
        // has already moved in and out, and it is reset before being played again with the new
        // direction.
        m_Dialog.Reset();
        m_Dialog.MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
    }
}
