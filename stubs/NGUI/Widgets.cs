// Stand-in for the NGUI UI kit: the widgets the scripts write to (label text, sprite fill, slider value, panel alpha).
using System;
using UnityEngine;

/// <summary>A text label. The scripts set <c>text</c> and toggle <c>enabled</c>.</summary>
public class UILabel : MonoBehaviour
{
    public string text = "";
}

/// <summary>A sprite. <c>fillAmount</c> is kept within 0..1, as NGUI does.</summary>
public class UISprite : MonoBehaviour
{
    float fill = 1f;
    public float fillAmount { get => fill; set => fill = Math.Clamp(value, 0f, 1f); }
}

/// <summary>A slider. <c>value</c> is kept within 0..1, as NGUI does.</summary>
public class UISlider : MonoBehaviour
{
    float current = 1f;
    public float value { get => current; set => current = Math.Clamp(value, 0f, 1f); }
}

/// <summary>A panel. Fully shown at 1 (its start value), hidden at 0. A TweenAlpha on the same object drives it.</summary>
public class UIPanel : MonoBehaviour
{
    float current = 1f;
    public float alpha { get => current; set => current = Math.Clamp(value, 0f, 1f); }
}
