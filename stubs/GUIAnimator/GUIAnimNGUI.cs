// Stand-in for the GUI animation kit (NGUI edition): moves panels in and out, shown or hidden.
// There is no drawing: a move shows or hides the widgets and takes a short span of real time.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GUIAnimNGUI : MonoBehaviour
{
    public enum ePosMove { UpperScreenEdge, LeftScreenEdge, RightScreenEdge, BottomScreenEdge, UpperLeft, UpperRight, BottomLeft, BottomRight, MiddleCenter }

    [Serializable]
    public class MoveIn_Info
    {
        public ePosMove MoveFrom = ePosMove.MiddleCenter;
        public bool Began, Done;
    }

    [Serializable]
    public class MoveOut_Info
    {
        public ePosMove MoveTo = ePosMove.MiddleCenter;
        public bool Began, Done;
    }

    public MoveIn_Info m_MoveIn = new MoveIn_Info();
    public MoveOut_Info m_MoveOut = new MoveOut_Info();
    bool shown, moved;
    float endTime = -1f;

    void Awake()
    {
        if (!moved) SetAlpha(0f);
    }

    void Update()
    {
        if (endTime < 0f || Time.realtimeSinceStartup + 1e-4f < endTime) return;
        endTime = -1f;
        if (shown) { m_MoveIn.Done = true; }
        else { m_MoveOut.Done = true; SetAlpha(0f); }
    }

    public void MoveIn(GUIAnimSystemNGUI.eGUIMove how)
    {
        if (how != GUIAnimSystemNGUI.eGUIMove.Children)
        {
            gameObject.SetActive(true);
            moved = shown = true;
            SetAlpha(1f);
            m_MoveIn.Began = true;
            m_MoveIn.Done = m_MoveOut.Began = m_MoveOut.Done = false;
            endTime = Time.realtimeSinceStartup + Duration();
        }
        if (how != GUIAnimSystemNGUI.eGUIMove.Self)
            foreach (var child in ChildAnimators(transform)) child.MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
    }

    public void MoveOut(GUIAnimSystemNGUI.eGUIMove how)
    {
        if (how != GUIAnimSystemNGUI.eGUIMove.Children)
        {
            moved = true;
            shown = false;
            m_MoveOut.Began = true;
            m_MoveOut.Done = m_MoveIn.Began = m_MoveIn.Done = false;
            endTime = Time.realtimeSinceStartup + Duration();
        }
        if (how != GUIAnimSystemNGUI.eGUIMove.Self)
            foreach (var child in ChildAnimators(transform)) child.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
    }

    /// <summary>Back to the start: hidden, no move begun.</summary>
    public void Reset()
    {
        shown = false;
        endTime = -1f;
        m_MoveIn.Began = m_MoveIn.Done = m_MoveOut.Began = m_MoveOut.Done = false;
        SetAlpha(0f);
    }

    public void ResetAllChildren()
    {
        foreach (var child in ChildAnimators(transform))
        {
            child.Reset();
            child.ResetAllChildren();
        }
    }

    static float Duration()
    {
        float speed = GUIAnimSystemNGUI.Instance.m_GUISpeed;
        return 0.5f / (speed > 0f ? speed : 1f);
    }

    /// <summary>The nearest animators below the transform, on active objects.</summary>
    internal static List<GUIAnimNGUI> ChildAnimators(Transform t)
    {
        var list = new List<GUIAnimNGUI>();
        for (int i = 0; i < t.childCount; i++)
        {
            var child = t.GetChild(i);
            if (!child.gameObject.activeSelf) continue;
            var anim = child.GetComponent<GUIAnimNGUI>();
            if (anim != null) list.Add(anim);
            else list.AddRange(ChildAnimators(child));
        }
        return list;
    }

    /// <summary>The widgets this animator shows and hides: its own and those below it up to the next animator.</summary>
    public static List<UIWidget> OwnWidgets(Transform t)
    {
        var list = new List<UIWidget>(t.gameObject.GetComponents<UIWidget>());
        for (int i = 0; i < t.childCount; i++)
            if (t.GetChild(i).GetComponent<GUIAnimNGUI>() == null) list.AddRange(OwnWidgets(t.GetChild(i)));
        return list;
    }

    void SetAlpha(float a)
    {
        foreach (var w in OwnWidgets(transform)) w.alpha = a;
    }

    /// <summary>An object is shown when the nearest animator on it or above it is shown.</summary>
    public static bool IsShown(GameObject go)
    {
        for (var t = go.transform; t != null; t = t.parent)
        {
            var anim = t.GetComponent<GUIAnimNGUI>();
            if (anim != null) return anim.shown;
        }
        return true;
    }
}

public class GUIAnimSystemNGUI : MonoBehaviour
{
    public enum eGUIMove { Self, Children, SelfAndChildren }

    static GUIAnimSystemNGUI instance;
    public bool m_AutoAnimation = true;
    public float m_GUISpeed = 1f;

    public static GUIAnimSystemNGUI Instance
    {
        get
        {
            if (instance == null) instance = new GameObject("GUIAnimSystemNGUI").AddComponent<GUIAnimSystemNGUI>();
            return instance;
        }
    }

    /// <summary>Turns that button's collider on or off.</summary>
    public void EnableButton(Transform button, bool enable)
    {
        var col = button.GetComponent<Collider>();
        if (col != null) col.enabled = enable;
    }

    public void EnableAllButtons(bool enable)
    {
        foreach (var go in Engine.Objects())
            if (go.GetComponent<UIButton>() != null) EnableButton(go.transform, enable);
    }
}
