using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Starts the game at Splash on Android and plays it by commands read from standard input, one a
/// line: wait S, tap NAME, drag A B ... (names without spaces), swipe left|right, key KEY, show,
/// quit. NAME#k picks the k-th object of that name. The optional argument names the PlayerPrefs
/// file.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        string prefsFile = args.Length > 0 ? args[0] : "playerprefs.txt";
        PlayerPrefs.Load(prefsFile);
        Host.Start();
        try
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0 || words[0].StartsWith("#")) continue;
                if (words[0] == "quit") break;
                if (!Run(words)) SceneManager.Print("Refused: " + line);
            }
        }
        finally
        {
            PlayerPrefs.Save(prefsFile);
        }
        return 0;
    }

    static bool Run(string[] words)
    {
        switch (words[0])
        {
            case "wait":
                SceneManager.Run(float.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture));
                return true;
            case "tap":
                return words.Length > 1 && Host.Tap(string.Join(" ", words.Skip(1)));
            case "drag":
                return words.Length > 2 && Host.Drag(words.Skip(1).ToArray());
            case "swipe":
                Host.Swipe(words[1] == "left");
                return true;
            case "key":
                Host.Key((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
                return true;
            case "show":
                Console.WriteLine(Host.Show());
                return true;
        }
        return false;
    }
}
