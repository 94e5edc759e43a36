using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Resets the engine, PlayerPrefs and the game's statics before each test, and drives the game
/// through the example's host as a player would.
/// </summary>
public abstract class GameTest : System.IDisposable
{
    protected GameTest()
    {
        SceneManager.echo = false;
        SceneManager.Reset();
        SceneManager.output.Clear();
        PlayerPrefs.DeleteAll();
        UnityEngine.Random.InitState(7);
        UnityPurchasing.approvePurchases = false;
        Scene.CURRENT_SCENE = Scene.SPLASH;
        Scene.PENULTIMATE_SCENE = null;
        BoardGenerator.tutorialLevel = -1;
        BrainOfGame.levelCompletedThisSession = 0;
        BrainOfGame.purchaseProShown = false;
        BrainOfGame.adAfterNLevel = 5;
        BrainOfGame.showEarnedSolverDialog = false;
        GameplayManager.levelIndex = -1;
        GameplayManager.discardInput = false;
        DotInfinityCounter.counter = 0;
        SetStatic(typeof(Banner), "bannerRequestCounter", 0);
        SetStatic(typeof(Generator), "rateShownThisSession", false);
        SetStatic(typeof(CompleteProject.Purchaser), "m_StoreController", null);
        SetStatic(typeof(SolutionSaver), "counter", 0);
        SetStatic(typeof(SolutionSaver), "masterData", null);
        SetStatic(typeof(LevelSaver), "counter", 0);
        SetStatic(typeof(LevelSaver), "masterData", null);
    }

    /// <summary>No script may have thrown: the engine logs an exception and goes on, as Unity does.</summary>
    public void Dispose()
    {
        Assert.DoesNotContain(SceneManager.output, l => l.StartsWith("Exception: "));
    }

    protected static void SetStatic(System.Type type, string name, object value)
    {
        type.GetField(name, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).SetValue(null, value);
    }

    /// <summary>The apps the in-house banner promotes, as the banner keeps them.</summary>
    protected static string[] AppPackages()
    {
        return (string[])typeof(Banner).GetField("appPackageNames", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(new Banner());
    }

    /// <summary>Launches the game as its given session and waits past the splash.</summary>
    protected static void Launch(int session = 1, RuntimePlatform platform = RuntimePlatform.Android, float settle = 1.5f)
    {
        PlayerPrefs.SetInt("session_count", session - 1);
        if (session > 1) PlayerPrefs.SetInt("IsPrefaceShown", 1);
        Host.Start(platform);
        PastSplash(settle);
    }

    /// <summary>Quits and launches again: the next session, with the prefs kept.</summary>
    protected static void Relaunch()
    {
        SceneManager.Reset();
        Host.Start();
        PastSplash(1.5f);
    }

    protected static void PastSplash(float settle)
    {
        for (int frame = 0; frame < 600 && Current == Scene.SPLASH; frame++) SceneManager.Step();
        Wait(settle);
    }

    /// <summary>A path from the level's start through every open tile once, by up, down, left or right steps.</summary>
    protected static bool IsSolution(LevelInformation level, int[] path)
    {
        int tiles = level.rowCount * level.columnCount;
        if (path.Length != tiles - level.blockedNodes.Length || path[0] != level.startPosition) return false;
        if (path.Distinct().Count() != path.Length || path.Any(t => t < 0 || t >= tiles || level.blockedNodes.Contains(t))) return false;
        for (int i = 1; i < path.Length; i++)
        {
            int a = path[i - 1], b = path[i], columns = level.columnCount;
            bool sideways = a / columns == b / columns && System.Math.Abs(a - b) == 1;
            if (!sideways && System.Math.Abs(a - b) != columns) return false;
        }
        return true;
    }

    protected static void Wait(float seconds) { SceneManager.Run(seconds); }

    protected static void Tap(string name) { Assert.True(Host.Tap(name), "could not tap " + name); }

    protected static GameObject Find(string name) { return Host.Find(name); }

    protected static string Text(string name) { return Find(name).GetComponent<TextMesh>().text; }

    protected static bool Printed(string line) { return SceneManager.output.Any(l => l.Contains(line)); }

    protected static string Current { get { return Application.loadedLevelName; } }

    /// <summary>From the main menu, opens world and level through the game's own buttons.</summary>
    protected static void OpenLevel(int world, int level)
    {
        Tap("DotJourney");
        Wait(1);
        Tap("World " + world);
        Wait(2);
        Tap("Level " + level);
        Wait(1);
    }

    /// <summary>Drags along the stored solution of the level on the board.</summary>
    protected static void PlaySolution(int world, int level)
    {
        int[] solution = SolutionPool.getSolution(world, level);
        Assert.True(Host.Drag(solution.Select(i => "Tile(Clone)#" + i).ToArray()));
        Wait(1);
    }
}
