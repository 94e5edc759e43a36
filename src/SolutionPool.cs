/*
 * Holds one array of solution strings per world, and getSolution turns the entry for a world and
 * level into an int array. Each entry is read as comma-separated integers, so the arrays must be
 * filled before getSolution is called.
 */
using System;
using UnityEngine;

public partial class SolutionPool {

    public static string[] world0Solution;

    public static string[] world1Solution;

    public static string[] world2Solution;

    public static string[] world3Solution;

    public static string[] world4Solution;

    public static string[] world5Solution;

    static string[] world6Solution;

    static string[] world7Solution;

    public static int[] getSolution(int world, int levelIndex)
    {
        int[] solutionInt = null;

        string mySolutionString = string.Empty;

        // Only worlds 0 to 7 with levelIndex below 160 select an entry; a negative index throws
        // IndexOutOfRangeException.
        if (world == 0)
        {
            if (levelIndex < 160)
                mySolutionString = world0Solution[levelIndex];
        }
        else if (world == 1)
        {
            if (levelIndex < 160)
                mySolutionString = world1Solution[levelIndex];
        }
        else if (world == 2)
        {
            if (levelIndex < 160)
                mySolutionString = world2Solution[levelIndex];
        }
        else if (world == 3)
        {
            if (levelIndex < 160)
                mySolutionString = world3Solution[levelIndex];
        }
        else if (world == 4)
        {
            if (levelIndex < 160)
                mySolutionString = world4Solution[levelIndex];
        }
        else if (world == 5)
        {
            if (levelIndex < 160)
                mySolutionString = world5Solution[levelIndex];
        }
        else if (world == 6)
        {
            if (levelIndex < 160)
                mySolutionString = world6Solution[levelIndex];
        }
        else if (world == 7)
        {
            if (levelIndex < 160)
                mySolutionString = world7Solution[levelIndex];
        }

        // For any other world or index the string stays empty, Split returns one empty element,
        // and Int32.Parse then throws FormatException.
        var solutionString = mySolutionString.Split(',');

        solutionInt = new int[solutionString.Length];

        for (int i = 0; i < solutionString.Length; i++)
        {
            // For example, "3,0,12" parses to {3, 0, 12}; spaces or a trailing comma would make
            // parsing fail.
            solutionInt[i] = Int32.Parse(solutionString[i]);
        }

        return solutionInt;
    }
}
