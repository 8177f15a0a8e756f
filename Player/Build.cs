using UnityEngine;

/// <summary>
/// What the editor would have made: objects, widgets, buttons wired to the method they call,
/// placeholder sprites and silent clips.
/// </summary>
public static class Build
{
    public static GameObject Go(string name, GameObject parent = null, bool active = true)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.parent = parent.transform;
        if (!active) go.SetActive(false);
        return go;
    }

    public static UISprite Sprite(string name, GameObject parent, string spriteName = "", bool active = true)
    {
        var sprite = Go(name, parent, active).AddComponent<UISprite>();
        sprite.spriteName = spriteName;
        return sprite;
    }

    public static UILabel Label(string name, GameObject parent, string text = "")
    {
        var label = Go(name, parent).AddComponent<UILabel>();
        label.text = text;
        return label;
    }

    /// <summary>A label that pulses and flashes, its tweens off until the code plays them.</summary>
    public static UILabel TweenedLabel(string name, GameObject parent, string text = "")
    {
        var label = Label(name, parent, text);
        var ts = label.gameObject.AddComponent<TweenScale>();
        ts.to = new Vector3(1.2f, 1.2f, 1.2f);
        ts.duration = 0.2f;
        ts.enabled = false;
        label.gameObject.AddComponent<TweenColor>().enabled = false;
        return label;
    }

    public static EventDelegate Call(MonoBehaviour target, string method, params object[] args)
    {
        var del = new EventDelegate(target, method);
        for (int i = 0; i < args.Length; i++) del.parameters[i].value = args[i];
        return del;
    }

    /// <summary>A sprite with a collider and a UIButton that calls the method.</summary>
    public static GameObject Button(string name, GameObject parent, MonoBehaviour target, string method, params object[] args)
    {
        var go = Clickable(name, parent);
        if (target != null) go.GetComponent<UIButton>().onClick.Add(Call(target, method, args));
        return go;
    }

    public static GameObject Clickable(string name, GameObject parent, bool active = true)
    {
        var go = Sprite(name, parent, name, active).gameObject;
        go.AddComponent<BoxCollider>();
        go.AddComponent<UIButton>();
        return go;
    }

    /// <summary>A panel moved in and out by the GUI animation kit, with a background sprite.</summary>
    public static GUIAnimNGUI Panel(string name, GameObject parent)
    {
        var go = Go(name, parent);
        go.AddComponent<UISprite>().spriteName = name;
        return go.AddComponent<GUIAnimNGUI>();
    }

    public static T Screen<T>(string name, GameObject parent) where T : Component
    {
        return Panel(name, parent).gameObject.AddComponent<T>();
    }

    public static AudioClip Clip(string name, float length = 0.5f)
    {
        return new AudioClip(name, length);
    }
}
