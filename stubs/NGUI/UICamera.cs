// Stand-in for the NGUI interface kit's input (UICamera): the clicks and drags of the start and the tests.
using UnityEngine;

public static class UICamera
{
    /// <summary>Clicks the object; returns null when it took the click, else why it did not.</summary>
    public static string Click(GameObject go)
    {
        string why = Refused(go);
        if (why != null) return why;
        Engine.Guard(() => go.SendMessage("OnClick"));
        return null;
    }

    /// <summary>Drags the item onto the target (or what lies under it); returns null, or why it was refused.</summary>
    public static string Drag(GameObject item, GameObject target)
    {
        string why = Refused(item);
        if (why != null) return why;
        var drag = item.GetComponent<UIDragDropItem>();
        if (drag == null || !drag.enabled) return item.name + " can't be dragged";
        var surface = target;
        while (surface != null && !(surface.activeInHierarchy && ColliderOn(surface)))
            surface = surface.transform.parent == null ? null : surface.transform.parent.gameObject;
        if (surface == null) return "nothing under " + (target == null ? "the target" : target.name) + " takes a drop";
        Engine.Guard(() =>
        {
            Messages.Call(drag, "OnPress", true);
            var dragged = item;
            if (drag.cloneOnDrag)
            {
                dragged = NGUITools.AddChild(item.transform.parent.gameObject, item);
                dragged.transform.localPosition = item.transform.localPosition;
            }
            dragged.transform.position = surface.transform.position;
            Messages.Call(dragged.GetComponent<UIDragDropItem>(), "OnDragDropRelease", surface);
        });
        return surface == target ? null : "dropped on " + surface.name;
    }

    static string Refused(GameObject go)
    {
        if (go == null) return "no such object";
        if (!go.activeInHierarchy) return go.name + " is not active";
        if (!GUIAnimNGUI.IsShown(go)) return go.name + " is hidden";
        if (!ColliderOn(go)) return go.name + " takes no clicks (collider off)";
        return null;
    }

    static bool ColliderOn(GameObject go)
    {
        var col = go.GetComponent<Collider>();
        return col != null && col.enabled;
    }
}
