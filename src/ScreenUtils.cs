/*
 * Converts the screen's size, center and corners into world coordinates through Camera.main, which
 * must exist when these are called.
 */
using UnityEngine;


public class ScreenUtils : MonoBehaviour
{
    public enum ScreenLocation
    {
        TopRight,
        TopLeft,
        BottomRight,
        BottomLeft
    }

    public static Vector2 getScreenSize()
    {
        // Difference between the world points of opposite corners gives the visible world width
        // and height.
        Vector2 screenUnits = Camera.main.ScreenToWorldPoint(new Vector2(Screen.width, Screen.height)) -
                              Camera.main.ScreenToWorldPoint(new Vector2(0, 0));

        // Rounded to whole units, so 17.78 becomes 18.
        screenUnits = new Vector2(Mathf.Round(screenUnits.x), Mathf.Round(screenUnits.y));
        return screenUnits;
    }

    public static Vector2 getScreenCenter()
    {
        return Camera.main.ScreenToWorldPoint(new Vector2(Screen.width / 2f, Screen.height / 2f));
    }

    public static Vector2 getScreenExtremePoint(ScreenLocation screenPoint)
    {
        if (screenPoint == ScreenLocation.TopRight)
            return Camera.main.ScreenToWorldPoint(new Vector2(Screen.width, Screen.height));
        else if (screenPoint == ScreenLocation.TopLeft)
            return Camera.main.ScreenToWorldPoint(new Vector2(0, Screen.height));
        else if (screenPoint == ScreenLocation.BottomRight)
            return Camera.main.ScreenToWorldPoint(new Vector2(Screen.width, 0));
        else if (screenPoint == ScreenLocation.BottomLeft) return Camera.main.ScreenToWorldPoint(new Vector2(0, 0));

        // Any value outside the four named locations gives zero.
        return Vector2.zero;
    }
}
