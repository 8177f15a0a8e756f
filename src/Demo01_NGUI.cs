/*
 * Drives an animated NGUI demo screen. On start the top and bottom bars slide in, then chained
 * one-second coroutines bring in the titles, then the three primary A elements, and finally
 * re-enable the demo buttons. The three OnButton handlers each toggle one secondary B panel and
 * close any other panel that is open; three bool flags track which panels are open. The handlers
 * also switch off the clickable A elements for 0.3 or 0.6 seconds. HideAllGUIs reverses the
 * entrance in two steps, and all movement is delegated to GUIAnimNGUI objects and the shared
 * GUIAnimSystemNGUI instance.
 */
using UnityEngine;
using System.Collections;

public class Demo01_NGUI : MonoBehaviour {

    public GUIAnimNGUI m_Title1;
    public GUIAnimNGUI m_Title2;
    public GUIAnimNGUI m_TopBar;
    public GUIAnimNGUI m_BottomBar;
    public GUIAnimNGUI m_TopLeft_A;
    public GUIAnimNGUI m_TopLeft_B;
    public GUIAnimNGUI m_BottomLeft_A;
    public GUIAnimNGUI m_BottomLeft_B;
    public GUIAnimNGUI m_RightBar_A;
    public GUIAnimNGUI m_RightBar_B;
    public GUIAnimNGUI m_RightBar_C;

    /// <summary>
    /// True while the matching B panel has been moved in by its toggle. Only the Toggle methods
    /// change these flags; HideAllGUIs reads them to decide which B panels to move out but leaves
    /// their values unchanged.
    /// </summary>
    bool m_TopLeft_IsOn = false;
    bool m_BottomLeft_IsOn = false;
    bool m_RightBar_IsOn = false;

    void Awake()
    {
        // The shared GUIAnimSystemNGUI singleton is written to only when this component is
        // enabled, so a disabled demo script in the same scene leaves m_AutoAnimation and
        // m_GUISpeed as they were.
        if( enabled )
        {
            GUIAnimSystemNGUI.Instance.m_AutoAnimation = false;
            GUIAnimSystemNGUI.Instance.m_GUISpeed = 5f;
        }
    }
	// Use this for initialization
	void Start () {

        // Timeline from Start: bars at 0 s, titles at 1 s, primary A elements at 2 s, demo buttons
        // re-enabled at 3 s. Each step is started by the coroutine of the previous one.
        m_TopBar.MoveIn( GUIAnimSystemNGUI.eGUIMove.SelfAndChildren );
        m_BottomBar.MoveIn( GUIAnimSystemNGUI.eGUIMove.SelfAndChildren );

        StartCoroutine( MoveInTitleGameObjects() );

        // StartCoroutine above returns at the coroutine's first one-second wait, so this runs in
        // the same frame and the demo buttons stay off until the coroutine chain enables them at 3
        // s.
        EnableAllDemoButtons( false );
	}
	
	// Update is called once per frame
	void Update () {
        
	}

    /// <summary>
    /// Waits one second, moves only the titles themselves in (not their children), then hands off
    /// to MoveInPrimaryButtons for the next link of the chain.
    /// </summary>
    IEnumerator MoveInTitleGameObjects()
    {
        yield return new WaitForSeconds( 1f );

        m_Title1.MoveIn( GUIAnimSystemNGUI.eGUIMove.Self );
        m_Title2.MoveIn( GUIAnimSystemNGUI.eGUIMove.Self );

        StartCoroutine(MoveInPrimaryButtons());
    }

    IEnumerator MoveInPrimaryButtons()
    {
        yield return new WaitForSeconds( 1f );

        // Only the A elements come in here; the B panels stay out until a toggle brings them in.
        m_TopLeft_A.MoveIn( GUIAnimSystemNGUI.eGUIMove.Self );
        m_BottomLeft_A.MoveIn( GUIAnimSystemNGUI.eGUIMove.Self );
        m_RightBar_A.MoveIn( GUIAnimSystemNGUI.eGUIMove.Self );

        StartCoroutine(EnableAllDemoButtons());
    }

    /// <summary>
    /// The A elements leave at once, together with any B panel whose flag is set; the titles and
    /// bars follow one second later through HideTitleTextMeshes.
    /// </summary>
    public void HideAllGUIs()
    {
        m_TopLeft_A.MoveOut( GUIAnimSystemNGUI.eGUIMove.SelfAndChildren );
        m_BottomLeft_A.MoveOut( GUIAnimSystemNGUI.eGUIMove.SelfAndChildren );
        m_RightBar_A.MoveOut( GUIAnimSystemNGUI.eGUIMove.Self );

        if( m_TopLeft_IsOn )
            m_TopLeft_B.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);

        if( m_BottomLeft_IsOn )
            m_BottomLeft_B.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);

        if (m_RightBar_IsOn)
            m_RightBar_B.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);

        StartCoroutine(HideTitleTextMeshes());
    }

    IEnumerator HideTitleTextMeshes()
    {
        yield return new WaitForSeconds( 1f );

        m_Title1.MoveOut( GUIAnimSystemNGUI.eGUIMove.Self );
        m_Title2.MoveOut( GUIAnimSystemNGUI.eGUIMove.Self );

        m_TopBar.MoveOut( GUIAnimSystemNGUI.eGUIMove.SelfAndChildren );
        m_BottomBar.MoveOut( GUIAnimSystemNGUI.eGUIMove.SelfAndChildren );
    }

    /// <summary>
    /// Coroutine overload: waits one second and then calls the bool overload with true. The two
    /// methods share a name and differ only in their parameters.
    /// </summary>
    IEnumerator EnableAllDemoButtons()
    {
        yield return new WaitForSeconds(1f);
        EnableAllDemoButtons(true);
    }

    void EnableAllDemoButtons(bool IsEnable)
    {
        // Looks up eight fixed names, ButtonDemoscene1 (TextMesh) through ButtonDemoscene8
        // (TextMesh). Any name not found, including inactive objects, which GameObject.Find does
        // not return, is skipped silently.
        for( int i = 1; i <= 8; i++ )
        {
            GameObject GO = GameObject.Find("ButtonDemoscene" + i.ToString() + " (TextMesh)");
            if( GO != null )
                GUIAnimSystemNGUI.Instance.EnableButton( GO.transform , IsEnable );
        }
    }

    /// <summary>
    /// Disables one button, waits, then enables it again. Calls for the same button are not
    /// counted, so when two overlap, whichever wait ends first turns the button back on.
    /// </summary>
    IEnumerator DisableButtonForSeconds(GameObject GO, float DisableTime)
    {
        GUIAnimSystemNGUI.Instance.EnableButton(GO.transform, false);
        yield return new WaitForSeconds(DisableTime);
        GUIAnimSystemNGUI.Instance.EnableButton(GO.transform, true);
    }

    /// <summary>
    /// The two left A buttons are off for 0.3 s and the two right-bar buttons for 0.6 s. The
    /// top-left toggle runs first, then any other open panel is closed, so starting from all flags
    /// false at most one panel is open at a time. Example: with the right bar open, a click here
    /// turns top-left on and toggles the right bar off, which brings RightBar_A back in.
    /// </summary>
    public void OnButton_TopLeft()
    {
        StartCoroutine( DisableButtonForSeconds( m_TopLeft_A.gameObject, 0.3f ) );
        StartCoroutine(DisableButtonForSeconds(m_RightBar_A.gameObject, 0.6f));
        StartCoroutine(DisableButtonForSeconds(m_RightBar_C.gameObject, 0.6f));
        StartCoroutine(DisableButtonForSeconds(m_BottomLeft_A.gameObject, 0.3f));

        ToggleTopLeft();
        if (m_BottomLeft_IsOn) ToggleBottomLeft();
        if (m_RightBar_IsOn) ToggleRightBar();
    }

    /// <summary>
    /// Same pattern as OnButton_TopLeft, with the bottom-left panel as the one toggled.
    /// </summary>
    public void OnButton_BottomLeft()
    {
        StartCoroutine(DisableButtonForSeconds(m_TopLeft_A.gameObject, 0.3f));
        StartCoroutine(DisableButtonForSeconds(m_RightBar_A.gameObject, 0.6f));
        StartCoroutine(DisableButtonForSeconds(m_RightBar_C.gameObject, 0.6f));
        StartCoroutine(DisableButtonForSeconds(m_BottomLeft_A.gameObject, 0.3f));

        ToggleBottomLeft();
        if (m_TopLeft_IsOn) ToggleTopLeft();
        if (m_RightBar_IsOn) ToggleRightBar();
    }

    /// <summary>
    /// Same pattern again; closing the left panels after the right-bar toggle keeps at most one
    /// panel open.
    /// </summary>
    public void OnButton_RightBar()
    {
        StartCoroutine(DisableButtonForSeconds(m_TopLeft_A.gameObject, 0.3f));
        StartCoroutine(DisableButtonForSeconds(m_RightBar_A.gameObject, 0.6f));
        StartCoroutine(DisableButtonForSeconds(m_RightBar_C.gameObject, 0.6f));
        StartCoroutine(DisableButtonForSeconds(m_BottomLeft_A.gameObject, 0.3f));
        
        ToggleRightBar();
        if (m_TopLeft_IsOn) ToggleTopLeft();
        if (m_BottomLeft_IsOn) ToggleBottomLeft();
    }

    /// <summary>
    /// Flips the flag first, then animates according to the new value, so each call moves the panel
    /// to the state opposite the flag's value before the call.
    /// </summary>
    void ToggleTopLeft()
    {
        m_TopLeft_IsOn = !m_TopLeft_IsOn;

        if( m_TopLeft_IsOn )
        {
            m_TopLeft_B.MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
        }
        else
        {
            m_TopLeft_B.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
        }
    }

    void ToggleBottomLeft()
    {
        m_BottomLeft_IsOn = !m_BottomLeft_IsOn;

        if (m_BottomLeft_IsOn)
        {
            m_BottomLeft_B.MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
        }
        else
        {
            m_BottomLeft_B.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
        }
    }

    /// <summary>
    /// The right bar swaps its A and B elements: opening moves A out and B in, and closing does the
    /// reverse. The left panels work differently, because their A elements stay in place.
    /// </summary>
    void ToggleRightBar()
    {
        m_RightBar_IsOn = !m_RightBar_IsOn;

        if( m_RightBar_IsOn )
        {
            m_RightBar_A.MoveOut( GUIAnimSystemNGUI.eGUIMove.SelfAndChildren );
            m_RightBar_B.MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
        }
        else
        {
            m_RightBar_A.MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
            m_RightBar_B.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
        }
    }
}
