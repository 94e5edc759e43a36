/*
 * Color helpers: building an opaque color from hex digits and copying a color with a new alpha.
 */
using UnityEngine;

namespace GardeDor.Extensions
{
    public static class ColorExtensions
    {
        public static Color fromHex(string hex)
        {
            // Expects at least six hex digits without a leading '#'; "FF8000" gives r 255, g 128,
            // b 0, alpha 255.
            byte r = byte.Parse(hex.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
            byte g = byte.Parse(hex.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
            byte b = byte.Parse(hex.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);

            return new Color32(r, g, b, 255);
        }

        public static Color WithAlpha(this Color color, float alpha)
        {
            return new Color(color.r, color.g, color.b, alpha);
        }
    }
}
