// Stand-in for the NGUI interface kit: widgets, buttons, toggles, grid and drag-and-drop items.
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public float alpha = 1f;
    public Color color = Color.white;
    public int depth;

    /// <summary>NGUI re-finds the panel that draws the widget; there is no drawing here.</summary>
    public void ParentHasChanged() { }
}

public class UILabel : UIWidget
{
    public string text = "";
}

public class UISprite : UIWidget
{
    public string spriteName = "";
}

public class UIButton : MonoBehaviour
{
    public List<EventDelegate> onClick = new List<EventDelegate>();

    void OnClick()
    {
        if (enabled) EventDelegate.Execute(onClick);
    }
}

/// <summary>A check box; those of one group (not 0) are radio buttons: turning one on turns the others off.</summary>
public class UIToggle : MonoBehaviour
{
    public int group;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    bool state;

    public bool value
    {
        get { return state; }
        set
        {
            if (state == value) return;
            if (value && group != 0)
            {
                foreach (var go in Engine.Objects())
                    foreach (var other in go.GetComponents<UIToggle>())
                        if (other != this && other.group == group && other.state) other.value = false;
            }
            state = value;
            EventDelegate.Execute(onChange);
        }
    }

    void OnClick()
    {
        if (!enabled) return;
        if (group != 0 && state) return;
        value = !state;
    }
}

/// <summary>Lays its active children out in a row.</summary>
public class UIGrid : MonoBehaviour
{
    public float cellWidth = 100f;

    public void Reposition()
    {
        int n = 0;
        for (int i = 0; i < transform.childCount; i++)
        {
            var child = transform.GetChild(i);
            if (!child.gameObject.activeSelf || child.gameObject.destroyed) continue;
            child.localPosition = new Vector3(n++ * cellWidth, 0, 0);
        }
    }
}

public class UIDragDropItem : MonoBehaviour
{
    public bool cloneOnDrag;

    protected virtual void OnPress(bool isPressed) { }

    protected virtual void OnDragDropRelease(GameObject surface) { }
}

public static class NGUITools
{
    /// <summary>Instantiates the prefab under the parent, at the parent's origin.</summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        var go = Object.Instantiate(prefab);
        go.transform.parent = parent.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        return go;
    }

    public static void Destroy(Object obj)
    {
        if (obj != null) Object.Destroy(obj);
    }
}
