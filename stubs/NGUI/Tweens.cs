// Stand-in for the NGUI UI kit: the tweens (TweenAlpha, TweenPosition, TweenScale) that slide and fade the panels.
using System;
using UnityEngine;

/// <summary>
/// Moves a value from <c>from</c> (factor 0) to <c>to</c> (factor 1) over <c>duration</c> seconds of
/// unscaled time, so it runs while Time.timeScale is 0. PlayForward heads for <c>to</c>, PlayReverse
/// for <c>from</c>, each from wherever the tween stands; the end value is applied exactly, also when the
/// tween already stands there (it is applied once on the next frame). Runs only while its object is
/// active, as a component does.
/// </summary>
public abstract class UITweener : MonoBehaviour
{
    public float duration = 1f;
    /// <summary>Scene setting: play forward by itself at Start (NGUI plays a tween left enabled in the scene).</summary>
    public bool playOnStart;
    /// <summary>Called when a play reaches its end (NGUI's On Finished list, filled by the scene).</summary>
    public Action onFinished;

    float factor;
    int direction; // +1 forward, -1 reverse, 0 idle

    /// <summary>Where the tween stands: 0 at <c>from</c>, 1 at <c>to</c>.</summary>
    public float tweenFactor => factor;
    public bool isPlaying => direction != 0;

    public void PlayForward() => Play(1);
    public void PlayReverse() => Play(-1);

    void Play(int dir)
    {
        direction = dir;
        enabled = true;
    }

    protected void Start()
    {
        if (playOnStart && direction == 0) PlayForward();
    }

    protected void Update()
    {
        if (direction == 0) return;
        float step = duration > 0f ? Time.unscaledDeltaTime / duration : 1f;
        factor = Math.Clamp(factor + direction * step, 0f, 1f);
        bool done = direction > 0 ? factor >= 1f : factor <= 0f;
        Sample(factor);
        if (!done) return;
        direction = 0;
        onFinished?.Invoke();
    }

    /// <summary>Applies the value at factor f; f is exactly 0 or 1 at the ends.</summary>
    protected abstract void Sample(float f);
}

/// <summary>Fades the UIPanel on its own object (default 0 -> 1).</summary>
public class TweenAlpha : UITweener
{
    public float from = 0f;
    public float to = 1f;

    /// <summary>The alpha last applied (also kept when the object has no UIPanel).</summary>
    public float value { get; private set; }

    protected override void Sample(float f)
    {
        value = f >= 1f ? to : f <= 0f ? from : from + (to - from) * f;
        UIPanel panel = GetComponent<UIPanel>();
        if (panel) panel.alpha = value;
    }
}

/// <summary>Moves its object's transform.localPosition.</summary>
public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    protected override void Sample(float f)
    {
        transform.localPosition = f >= 1f ? to : f <= 0f ? from : Vector3.Lerp(from, to, f);
    }
}

/// <summary>Scales its object's transform.localScale (default 1 -> 1).</summary>
public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;

    protected override void Sample(float f)
    {
        transform.localScale = f >= 1f ? to : f <= 0f ? from : Vector3.Lerp(from, to, f);
    }
}
