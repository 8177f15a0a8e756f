// Stand-in for the NGUI interface kit: tweens and the event delegates they call when they finish.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Unlike NGUI's UITweener, this stub has no delay and no loop or ping-pong style, so every tween
/// plays once, then disables itself and runs onFinished.
/// </summary>
public abstract class UITweener : MonoBehaviour
{
    public float duration = 1f;
    /// <summary>True: the tween runs on real time, so it also plays while the game is paused.</summary>
    public bool ignoreTimeScale = true;
    public AnimationCurve animationCurve = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(1f, 1f));
    public List<EventDelegate> onFinished = new List<EventDelegate>();
    float factor;
    int direction = 1;

    void Update()
    {
        float delta = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
        factor += (duration > 0f ? delta / duration : 1f) * direction;
        bool finished = direction > 0 ? factor >= 1f : factor <= 0f;
        if (finished) factor = direction > 0 ? 1f : 0f;
        Sample(animationCurve.Evaluate(factor));
        if (finished)
        {
            enabled = false;
            EventDelegate.Execute(onFinished);
        }
    }

    public void PlayForward() { direction = 1; enabled = true; }
    public void PlayReverse() { direction = -1; enabled = true; }

    public void ResetToBeginning()
    {
        factor = direction < 0 ? 1f : 0f;
        Sample(animationCurve.Evaluate(factor));
    }

    protected abstract void Sample(float value);
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one, to = Vector3.one;
    protected override void Sample(float v) { transform.localScale = Vector3.Lerp(from, to, v); }
}

public class TweenPosition : UITweener
{
    public Vector3 from, to;
    public bool worldSpace;

    protected override void Sample(float v)
    {
        if (worldSpace) transform.position = Vector3.Lerp(from, to, v);
        else transform.localPosition = Vector3.Lerp(from, to, v);
    }
}

public class TweenAlpha : UITweener
{
    public float from = 1f, to = 1f;

    protected override void Sample(float v)
    {
        var w = GetComponent<UIWidget>();
        if (w != null) w.alpha = from + (to - from) * v;
    }
}

public class TweenColor : UITweener
{
    public Color from = Color.white, to = Color.white;

    protected override void Sample(float v)
    {
        var w = GetComponent<UIWidget>();
        if (w != null) w.color = Color.Lerp(from, to, v);
    }
}

/// <summary>A call of a method by name on a script, with its parameter values; private methods too.</summary>
[Serializable]
public class EventDelegate
{
    [Serializable]
    public class Parameter
    {
        public object value;
    }

    MonoBehaviour mTarget;
    string mMethodName;
    Parameter[] mParameters;

    public EventDelegate(MonoBehaviour target, string methodName)
    {
        mTarget = target;
        mMethodName = methodName;
        var m = Messages.Find(target.GetType(), methodName);
        if (m == null) throw new ArgumentException(target.GetType().Name + " has no method " + methodName);
        mParameters = new Parameter[m.GetParameters().Length];
        for (int i = 0; i < mParameters.Length; i++) mParameters[i] = new Parameter();
    }

    public Parameter[] parameters { get { return mParameters; } }

    public void Execute()
    {
        if (mTarget == null) return;
        var values = new object[mParameters.Length];
        for (int i = 0; i < values.Length; i++) values[i] = mParameters[i].value;
        Messages.Call(mTarget, mMethodName, values);
    }

    public static void Add(List<EventDelegate> list, EventDelegate del)
    {
        foreach (var d in list) if (d.mTarget == (object)del.mTarget && d.mMethodName == del.mMethodName) return;
        list.Add(del);
    }

    public static void Execute(List<EventDelegate> list)
    {
        foreach (var d in list.ToArray()) d.Execute();
    }
}
