/// <summary>
/// Holds scene names as constants, tracks the current and previous scene, and loads scenes by name;
/// after the splash it sends first-time players to the interactive tutorial and others to the main
/// menu.
/// </summary>
public class Scene
{
    public const string SPLASH = "Splash";
    public const string PREFACE = "Preface";
    public const string MAIN_MENU = "MainMenu";
    public const string LEVEL_SELECT = "World";
    public const string GAMEPLAY = "GamePlay";
    public const string CREDITS = "Credits";
    public const string TUTORIAL = "HowToPlay";
    public const string INTERACTIVE_TUTURIAL = "InteractiveTutorial";
    public const string WORLD_SELECT = "WorldSelect";
    public const string DOT_INFINITY = "DotInfinity";
    public const string DOT_INFINITY_SELECTION = "DotInfinitySelection";
    public const string DOT_STUDIO = "DotStudio";
    public const string MATCH_22_DEMO = "Match22Demo";
    public const string PURCHASE_PRO = "PurchasePro";
    public const string PURCHASE_THANKYOU = "PurchaseThankyou";

    /// <summary>
    /// Starts as the splash because only loadLevel updates it.
    /// </summary>
    public static string CURRENT_SCENE = SPLASH;
    public static string PENULTIMATE_SCENE;

    public static void loadLevel(string levelName)
    {
        UnityEngine.Debug.Log("Opening :" + levelName);
        // The previous scene must be recorded before the current one is overwritten.
        PENULTIMATE_SCENE = CURRENT_SCENE;
        CURRENT_SCENE = levelName;
        // Loads by name through the legacy Application.LoadLevel API.
        UnityEngine.Application.LoadLevel(levelName);
    }
    public static void loadSceneAfterSplash ()
    {
        // The flag is written before loading, so only the first launch, or one after preferences
        // are cleared, goes to the tutorial.
        if (UnityEngine.PlayerPrefs.GetInt ("IsPrefaceShown", 0) == 0) {
            UnityEngine.PlayerPrefs.SetInt ("IsPrefaceShown", 1);
            loadLevel (INTERACTIVE_TUTURIAL);
        } else {
            loadLevel (MAIN_MENU);
        }
    }
}
