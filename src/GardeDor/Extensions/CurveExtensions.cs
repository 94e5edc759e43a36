/*
 * Gives an animation curve's length as the time of its last key.
 */
using UnityEngine;

namespace GardeDor.Extensions
{
    public static class CurveExtensions
    {
        public static float getDuration(this AnimationCurve curve)
        {
            return curve[curve.length - 1].time;
        }
    }
}
