/*
 * Static helpers for centring a grid of square cells on a point and for zero-padded "MM:SS" time
 * text.
 */
using UnityEngine;

public class HelperUtils : MonoBehaviour
{
    public static Vector2 getGridTopLeftPosition(int rowCount, int columnCount, float size, float gap)
    {
        return getGridTopLeftPosition(ScreenUtils.getScreenCenter(), rowCount, columnCount, size, gap);
    }

    public static Vector2 getGridTopLeftPosition(Vector2 center, int rowCount, int columnCount, float size, float gap)
    {
        Vector2 topLeftPosition = center;

        // Returns the top-left cell's centre, with y growing upward; integer halving makes 4
        // columns of size 1, gap 0 give center.x - 1 - 0.5, and 3 columns give center.x - 0 - 1.
        topLeftPosition.x -= (columnCount / 2 - 1) * (size + gap);
        topLeftPosition.y += (rowCount / 2 - 1) * (size + gap);

        topLeftPosition.x -= (columnCount % 2 == 0) ? (gap / 2 + size / 2) : (gap + size);
        topLeftPosition.y += (rowCount % 2 == 0) ? (gap / 2 + size / 2) : (gap + size);

        return topLeftPosition;
    }

    public static string getFormattedTime(float timeInSec)
    {
        // The int cast binds before % and /, so 125.7 s gives "02:05"; minutes are not wrapped at
        // 60.
        int seconds = (int)timeInSec % 60;
        int minutes = (int) timeInSec / 60;
        return getNormalizedInteger(minutes, 2) + ":" + getNormalizedInteger(seconds, 2);
    }

    public static string getNormalizedInteger(int num, int requiredNumOfDigits)
    {
        // Zero counts as one digit, and values already wider than requested come back unpadded.
        int numOfDigits = 1;
        int temp = num;
        while (temp / 10 != 0)
        {
            temp /= 10;
            numOfDigits++;
        }
        if (requiredNumOfDigits < numOfDigits)
            return num.ToString();

        string prefixZero = string.Empty;
        for (int i = 0; i < requiredNumOfDigits - numOfDigits; i++)
        {
            prefixZero += "0";
        }

        return prefixZero + num.ToString();
    }
}
