/*
 * Adds DOTween helpers that animate a sprite renderer's tint or a camera's background color toward
 * a target color over a given duration.
 */
using DG.Tweening;
using DG.Tweening.Core;
using UnityEngine;

public static class DOTweenExtensions
{
    public static Tween DOColor(this SpriteRenderer target, Color endValue, float duration)
    {
        return DOTween.To(() => target.color, x => target.color = x, endValue, duration);
    }

    public static Tween DOColor(this Camera target, Color endValue, float duration)
    {
        return DOTween.To(() => target.backgroundColor, x => target.backgroundColor = x, endValue, duration);
    }
}
