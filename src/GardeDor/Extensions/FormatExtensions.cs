/*
 * Formats a time in seconds as zero-padded "MM:SS" through a left-padding helper.
 */
using UnityEngine;

namespace GardeDor.Extensions
{
    public class FormatExtensions : MonoBehaviour
    {
        public static string getFormattedTime(float timeInSec)
        {
            // Whole minutes and leftover seconds, e.g. 125.7 gives "02:05"; fractions are dropped.
            int seconds = ((int) timeInSec) % 60;
            int minutes = ((int) timeInSec) / 60;

            return (getNormalizedInteger(minutes, 2) + ":" + getNormalizedInteger(seconds, 2));
        }

        public static string getNormalizedInteger(int num, int requiredNumOfDigits)
        {
            int numOfDigits = 1;
            int numToCheck = num;

            // Counts digits by repeated division by 10; 0 counts as one digit.
            while ((numToCheck / 10) != 0)
            {
                numToCheck = numToCheck / 10;
                numOfDigits++;
            }

            // Numbers already longer than requested are returned unpadded, so 125 minutes stays
            // "125".
            if (requiredNumOfDigits < numOfDigits)
            {
                return num.ToString();
            }

            string temp = string.Empty;
            // Pads with leading zeros up to the requested width; 7 with width 2 gives "07".
            for (int i = 0; i < requiredNumOfDigits - numOfDigits; i++)
            {
                temp = temp + "0";
            }
            return temp + num.ToString();
        }
    }
}
