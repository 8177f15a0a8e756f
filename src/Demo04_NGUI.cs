/*
 * Runs a demo with four dialogs that are animated independently. Start brings in the bars, then
 * one-second coroutines add the titles, then all four dialogs with their children, and finally
 * re-enable the demo buttons. Pressing a dialog's button moves that dialog out and disables its
 * button for two seconds. Its DialogN_MoveIn coroutine then brings it back after 1.5 seconds,
 * resetting its children first. One more handler does the same for every dialog whose move-out has
 * neither begun nor finished, and HideAllGUIs removes the dialogs, then the titles and bars a
 * second later.
 */
using UnityEngine;
using System.Collections;

public class Demo04_NGUI : MonoBehaviour {

    public GUIAnimNGUI m_Title1;
    public GUIAnimNGUI m_Title2;
    public GUIAnimNGUI m_TopBar;
    public GUIAnimNGUI m_BottomBar;
    public GUIAnimNGUI m_Dialog1;
    public GUIAnimNGUI m_Dialog2;
    public GUIAnimNGUI m_Dialog3;
    public GUIAnimNGUI m_Dialog4;

    void Awake()
    {
        // The shared singleton's settings are changed only when this component is enabled.
        if (enabled)
        {
            GUIAnimSystemNGUI.Instance.m_AutoAnimation = false;
            GUIAnimSystemNGUI.Instance.m_GUISpeed = 5f;
        }
    }

    void Start()
    {
        m_TopBar.MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
        m_BottomBar.MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);

        StartCoroutine(MoveInTitleGameObjects());

        // The demo buttons stay off until the chain from MoveInTitleGameObjects re-enables them at
        // 3 s.
        EnableAllDemoButtons(false);
    }

    void Update()
    {

    }

    IEnumerator MoveInTitleGameObjects()
    {
        yield return new WaitForSeconds(1f);

        m_Title1.MoveIn(GUIAnimSystemNGUI.eGUIMove.Self);
        m_Title2.MoveIn(GUIAnimSystemNGUI.eGUIMove.Self);

        StartCoroutine(MoveInPrimaryButtons());
    }

    IEnumerator MoveInPrimaryButtons()
    {
        yield return new WaitForSeconds(1f);

        // All four dialogs start moving in together 2 s after Start, and the demo buttons follow
        // one second later.
        m_Dialog1.MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
        m_Dialog2.MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
        m_Dialog3.MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
        m_Dialog4.MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);

        StartCoroutine(EnableAllDemoButtons());
    }

    public void HideAllGUIs()
    {
        m_Dialog1.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
        m_Dialog2.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
        m_Dialog3.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
        m_Dialog4.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);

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
        // Same eight fixed button names as the other demos; any name that is not found is skipped.
        for (int i = 1; i <= 8; i++)
        {
            GameObject GO = GameObject.Find("ButtonDemoscene" + i.ToString() + " (TextMesh)");
            if (GO != null)
                GUIAnimSystemNGUI.Instance.EnableButton(GO.transform, IsEnable);
        }
    }

    /// <summary>
    /// Disables one button, waits, then enables it again. Overlapping calls for the same button are
    /// not counted, so the first wait to end turns it back on.
    /// </summary>
    IEnumerator DisableButtonForSeconds(GameObject GO, float DisableTime)
    {
        GUIAnimSystemNGUI.Instance.EnableButton(GO.transform, false);
        yield return new WaitForSeconds(DisableTime);
        GUIAnimSystemNGUI.Instance.EnableButton(GO.transform, true);
    }

    /// <summary>
    /// Timeline: the dialog moves out at 0 s and comes back in at 1.5 s through Dialog1_MoveIn, and
    /// its button stays off until 2 s. The other three handlers are identical for their own
    /// dialogs.
    /// </summary>
    public void OnButton_Dialog1()
    {
        m_Dialog1.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
        StartCoroutine(DisableButtonForSeconds(m_Dialog1.gameObject, 2f));
        StartCoroutine(Dialog1_MoveIn());
    }

    public void OnButton_Dialog2()
    {
        m_Dialog2.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
        StartCoroutine(DisableButtonForSeconds(m_Dialog2.gameObject, 2f));
        StartCoroutine(Dialog2_MoveIn());
    }

    public void OnButton_Dialog3()
    {
        m_Dialog3.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
        StartCoroutine(DisableButtonForSeconds(m_Dialog3.gameObject, 2f));
        StartCoroutine(Dialog3_MoveIn());
    }

    public void OnButton_Dialog4()
    {
        m_Dialog4.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
        StartCoroutine(DisableButtonForSeconds(m_Dialog4.gameObject, 2f));
        StartCoroutine(Dialog4_MoveIn());
    }

    public void OnButton_MoveOutAllDialogs()
    {
        // All four buttons are disabled for two seconds here, whether or not their dialog moves
        // below.
        StartCoroutine(DisableButtonForSeconds(m_Dialog1.gameObject, 2f));
        StartCoroutine(DisableButtonForSeconds(m_Dialog2.gameObject, 2f));
        StartCoroutine(DisableButtonForSeconds(m_Dialog3.gameObject, 2f));
        StartCoroutine(DisableButtonForSeconds(m_Dialog4.gameObject, 2f));

        // A dialog is moved out and rescheduled only when its move-out reports neither Began nor
        // Done. Example: if Dialog2's move-out from its own button already reports Began, Dialog2
        // is skipped here and keeps its earlier re-entry, while the other dialogs move out now and
        // return 1.5 s later.
        if ( (m_Dialog1.m_MoveOut.Began == false) && (m_Dialog1.m_MoveOut.Done == false) )
        {
            m_Dialog1.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
            StartCoroutine(Dialog1_MoveIn());
        }

        if ((m_Dialog2.m_MoveOut.Began == false) && (m_Dialog2.m_MoveOut.Done == false))
        {
            m_Dialog2.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
            StartCoroutine(Dialog2_MoveIn());
        }

        if ((m_Dialog3.m_MoveOut.Began == false) && (m_Dialog3.m_MoveOut.Done == false))
        {
            m_Dialog3.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
            StartCoroutine(Dialog3_MoveIn());
        }

        if ((m_Dialog4.m_MoveOut.Began == false) && (m_Dialog4.m_MoveOut.Done == false))
        {
            m_Dialog4.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
            StartCoroutine(Dialog4_MoveIn());
        }
    }
    /// <summary>
    /// Waits 1.5 s so the move-in follows the move-out started alongside it. It then resets the
    /// dialog's children and moves the whole dialog back in. Dialog2_MoveIn to Dialog4_MoveIn do
    /// the same for their own dialogs.
    /// </summary>
    IEnumerator Dialog1_MoveIn()
    {
        yield return new WaitForSeconds(1.5f);

        m_Dialog1.ResetAllChildren();
        m_Dialog1.MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
    }

    IEnumerator Dialog2_MoveIn()
    {
        yield return new WaitForSeconds(1.5f);

        m_Dialog2.ResetAllChildren();
        m_Dialog2.MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
    }

    IEnumerator Dialog3_MoveIn()
    {
        yield return new WaitForSeconds(1.5f);

        m_Dialog3.ResetAllChildren();
        m_Dialog3.MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
    }

    IEnumerator Dialog4_MoveIn()
    {
        yield return new WaitForSeconds(1.5f);

        m_Dialog4.ResetAllChildren();
        m_Dialog4.MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
    }
}
