/*
 * Replays whole player journeys against the running game, each test starting from the state the
 * base class resets. A test seeds PlayerPrefs, launches a given session on a platform, then taps,
 * drags, swipes and presses keys by scene-object name, and waits so the engine clock can run scene
 * loads, tweens and timers. It then checks the current scene, stored prefs, components found by
 * name and lines that stubbed services printed. Waits must follow each action that loads a scene
 * or starts an animation, since the next lookup would otherwise see the old scene or a half-moved
 * object.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// One test a job of JOBS.md, each started the way a player starts it.
/// </summary>
public class JobTests : GameTest
{
    /// <summary>
    /// Session 1 leaves session_count at 0 and IsPrefaceShown unset, which is why the first launch
    /// lands in the interactive tutorial rather than the menu.
    /// </summary>
    [Fact]
    public void GameStart()
    {
        Launch(1);
        Assert.True(Printed("plays QuadAppear once"));
        Assert.Equal("InteractiveTutorial", Current);
        // Relaunch keeps the prefs, so after two launches the stored count is 2 and the menu opens
        // directly.
        Relaunch();
        Assert.Equal("MainMenu", Current);
        Assert.Equal(2, PlayerPrefs.GetInt("session_count"));
        // With every pref wiped, the third launch starts as a fresh install; Escape must still
        // bring the game to the main menu.
        PlayerPrefs.DeleteAll();
        Relaunch();
        Host.Key(KeyCode.Escape);
        PastSplash(1.5f);
        Assert.Equal("MainMenu", Current);
        // After three launches and several scene loads, each of these managers must exist exactly
        // once, so a copy created on every load would fail here.
        Assert.Single(Object.FindObjectsOfType<InputManager>());
        Assert.Single(Object.FindObjectsOfType<SaveLevelInformation>());
        Assert.Single(Object.FindObjectsOfType<MusicPlayerManager>());
        Tap("DotJourney");
        Wait(1);
        // Leaving the menu for world select records the menu as the scene left behind.
        Assert.Equal("MainMenu", Scene.PENULTIMATE_SCENE);
    }

    [Fact]
    public void InteractiveTutorial()
    {
        Launch(1);
        // The counter shows the tutorial step out of four, starting at 0 before the first advance.
        Assert.Equal("0/4", Text("Counter"));
        Assert.NotNull(Find("Skip(Clone)"));
        Tap("LoadTuturial");
        Wait(1);
        Assert.Equal("1/4", Text("Counter"));
        Tap("Tile#1");
        Wait(0.5f);
        Tap("LoadTuturial");
        Wait(1);
        // Right after advancing, the board tiles are hidden; the extra 2.5 seconds let them
        // reappear before the drag starts.
        Assert.False(Find("Tile#0").activeSelf);
        Assert.False(Find("Tile#1").activeSelf);
        Wait(2.5f);
        Assert.True(Find("Tile#1").activeSelf);
        Assert.EndsWith("Here! Now solve.", Text("TutorialText"));
        // Drag returns false if the host could not move through every named tile in order.
        Assert.True(Host.Drag("Tile#6", "Tile#7", "Tile#4", "Tile#1", "Tile#2"));
        Wait(0.5f);
        Tap("LoadTuturial");
        Wait(3.5f);
        // The third step turns Tile#4 into a blocked tile, so the following path goes around it.
        Assert.Equal("BlockedTile", Find("Tile#4").tag);
        Assert.True(Host.Drag("Tile#3", "Tile#6", "Tile#7", "Tile#8", "Tile#5", "Tile#2", "Tile#1"));
        Wait(0.5f);
        Tap("LoadTuturial");
        Wait(3.5f);
        // The last step starts from Tile#4 and covers all nine tiles before the tutorial offers
        // the way to the menu.
        Assert.True(Host.Drag("Tile#4", "Tile#3", "Tile#0", "Tile#1", "Tile#2", "Tile#5", "Tile#8", "Tile#7", "Tile#6"));
        Wait(0.5f);
        Tap("OpenMainMenu");
        Wait(1);
        Assert.Equal("MainMenu", Current);
    }

    [Fact]
    public void MainMenuAndNavigation()
    {
        Launch(2);
        Assert.True(Printed("AudioSource MusicPlayer plays Ambient looped"));
        // The third argument is the decimal precision, so 0.9 is matched to three places while the
        // button pulses.
        Assert.Equal(0.9f, Find("DotJourney").transform.localScale.x, 3);
        // Twenty taps on the title are what set the hidden StarEnabled flag.
        for (int i = 0; i < 20; i++) Tap("GameName");
        Assert.Equal(1, PlayerPrefs.GetInt("StarEnabled"));
        // Each pair names a menu button and the scene it must load.
        string[][] routes =
        {
            new[] { "DotJourney", "WorldSelect" }, new[] { "Tutorial", "HowToPlay" }, new[] { "Credits", "Credits" },
            new[] { "DotStudio", "DotStudio" }, new[] { "MoreGamesInteractive", "Match22Demo" },
            new[] { "PurchasePro", "PurchasePro" }, new[] { "DotInfinitySelection", "DotInfinitySelection" }
        };
        foreach (string[] route in routes)
        {
            Tap(route[0]);
            Wait(1.5f);
            Assert.Equal(route[1], Current);
            // Escape from every listed scene must return to the main menu, which the next route
            // relies on to find its button.
            Host.Key(KeyCode.Escape);
            Wait(1.5f);
            Assert.Equal("MainMenu", Current);
        }
        // Escape on the main menu itself quits, which the stub only prints.
        Host.Key(KeyCode.Escape);
        Assert.True(Printed("Application.Quit"));
    }

    [Fact]
    public void LinksAndSharing()
    {
        Launch(2);
        Tap("Share");
        // On Android, sharing goes through a chooser intent, and the stubbed Java bridge prints
        // the calls made.
        Assert.True(Printed("startActivity: android.content.Intent.createChooser"));
        Assert.True(Printed("setAction(android.intent.action.SEND)"));
        Assert.Equal(1, PlayerPrefs.GetInt("IsGameShared"));
        Tap("MoreGames");
        Tap("Feedback");
        Assert.Equal(1, PlayerPrefs.GetInt("IsFeedGiven"));
        Tap("OpenRatePopup");
        Wait(0.5f);
        Tap("Rate(Clone)");
        Assert.Equal(1, PlayerPrefs.GetInt("RateStatus"));
        Tap("Credits");
        Wait(1);
        foreach (string name in new[] { "Facebook", "Twitter", "Youtube", "LinkedIn", "PrivacyPolicy" }) Tap(name);
        // Eight links in all: MoreGames, Feedback and the rate button make three, the five Credits
        // links make five.
        Assert.Equal(8, SceneManager.output.Count(l => l.StartsWith("OpenURL: ")));
        // Only these three social links store a flag; LinkedIn and PrivacyPolicy are only counted
        // above.
        foreach (string flag in new[] { "IsFbLiked", "IsTwitterFollowed", "IsYouTubeSuscribed" }) Assert.Equal(1, PlayerPrefs.GetInt(flag));
        Tap("Collaborate");
        Wait(0.2f);
        Tap("KillParent");
        Wait(0.2f);
        Assert.Null(Find("Collaborate(Clone)"));
    }

    [Fact]
    public void NightMode()
    {
        Launch(2);
        Tap("NightMode");
        Assert.Equal(1, PlayerPrefs.GetInt("FluxState"));
        // The same night shade must appear on the camera, the back button and, below, the rate
        // popup's blur.
        Assert.Equal(0.26666668f, Camera.main.backgroundColor.r);
        Assert.Equal("NightModeOn", Find("NightMode").GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal(0.26666668f, Find("Back").GetComponent<SpriteRenderer>().color.g);
        Assert.Equal(Color.white, Find("GameName").GetComponent<TextMesh>().color);
        Tap("OpenRatePopup");
        Wait(0.5f);
        Assert.Equal(0.26666668f, Find("RatePopup").transform.Find("Blur(Clone)").Find("Blur").GetComponent<SpriteRenderer>().color.g);
        Tap("KillParent");
        Wait(0.2f);
        Tap("DotJourney");
        Wait(1);
        Assert.Equal(0.26666668f, Camera.main.backgroundColor.r);
        Tap("World 0");
        Wait(2);
        Tap("Level 0");
        Wait(1);
        Assert.Equal("GamePlay", Current);
        Assert.Equal(0.26666668f, Camera.main.backgroundColor.r);
        // A restart without the splash wait: after one frame the splash is already dark, so the
        // mode is read from prefs before the first scene shows.
        SceneManager.Reset();
        Host.Start();
        SceneManager.Step();
        Assert.Equal(Scene.SPLASH, Current);
        Assert.Equal(0.26666668f, Camera.main.backgroundColor.r);
        PastSplash(1.5f);
        // Tapping again switches night mode off and restores the black title and the off icon.
        Tap("NightMode");
        Assert.Equal(Color.black, Find("GameName").GetComponent<TextMesh>().color);
        Assert.Equal("NightModeOff", Find("NightMode").GetComponent<SpriteRenderer>().sprite.name);
    }

    [Fact]
    public void AudioSettings()
    {
        Launch(2);
        Tap("Volume");
        Wait(0.2f);
        // The audio popup needs a moment to open before its toggles can be found.
        Assert.Equal("UI - On", Find("VolumeUi").transform.Find("Text").GetComponent<TextMesh>().text);
        Tap("VolumeUi");
        Assert.Equal("UI - Off", Find("VolumeUi").transform.Find("Text").GetComponent<TextMesh>().text);
        Assert.Equal(0, Find("InputManager").GetComponent<AudioSource>().volume);
        // The main volume icon stays on while only UI sound is muted.
        Assert.Equal("VolumeOn", Find("Volume").GetComponent<SpriteRenderer>().sprite.name);
        Tap("VolumeMusic");
        // The default of 1 is passed so that 0 proves the value was written, under the key as the
        // game spells it.
        Assert.Equal(0f, PlayerPrefs.GetFloat("MusciVolumeStatus", 1));
        Assert.Equal(0, Find("MusicPlayer").GetComponent<AudioSource>().volume);
        // Only with music muted as well does the main icon turn off.
        Assert.Equal("VolumeOff", Find("Volume").GetComponent<SpriteRenderer>().sprite.name);
    }

    [Fact]
    public void WorldSelect()
    {
        // The stored value is the index of the last completed level, so 4 means levels 0 to 4 are
        // done and the world shows 5/160.
        PlayerPrefs.SetInt("World1LevelCompleted", 4);
        Launch(2);
        Tap("DotJourney");
        Wait(1);
        Assert.Equal("5/160", Find("World 0").transform.Find("Percentage").GetComponent<TextMesh>().text);
        Assert.Equal(Constants.dotColor[2], Find("World 2").GetComponent<SpriteRenderer>().color);
        Assert.True(Find("World 5").transform.Find("Lock").gameObject.activeSelf);
        // Without a donation World 4 stays on world select and offers a purchase popup instead.
        Tap("World 4");
        Wait(0.5f);
        Assert.NotNull(Find("DotJourneyBuy(Clone)"));
        Assert.Equal("WorldSelect", Current);
        // World 3 is open and passes its number to the shared LevelStateSaver.
        Tap("World 3");
        Wait(1);
        Assert.Equal("World", Current);
        Assert.Equal(3, Find("LevelStateSaver").GetComponent<SaveLevelInformation>().worldNum);

        // After a donation, the PurchasePro button is gone and World 4 opens like any other.
        PlayerPrefs.SetInt("DonateStatus", 1);
        Relaunch();
        Tap("DotJourney");
        Wait(1);
        Assert.Null(Find("PurchasePro"));
        Tap("World 4");
        Wait(1);
        Assert.Equal("World", Current);
    }

    [Fact]
    public void LevelSelect()
    {
        // Index 44 completed means Level 45, labelled 46 since labels count from one, is next and
        // pulses, while Level 46 is still blocked.
        PlayerPrefs.SetInt("World1LevelCompleted", 44);
        Launch(2);
        Tap("DotJourney");
        Wait(1);
        Tap("World 0");
        Wait(2);
        Assert.Equal(160, SceneManager.SceneObjects().Count(g => g.tag == "Level"));
        Assert.Equal("46", Find("Level 45").transform.Find("LevelNumber").GetComponent<TextMesh>().text);
        Assert.True(Find("Level 45").GetComponent<ZoomInOut>().loop);
        Assert.True(Find("Level 46").transform.Find("Block").gameObject.activeSelf);
        // The camera opens on the page holding the next level; each page is 5.625 units wide, so
        // 5.625 is the second page and its dot "2" takes the world colour.
        Assert.Equal(5.625f, Camera.main.transform.position.x, 3);
        Assert.Equal(Constants.dotColor[0], Find("2").GetComponent<SpriteRenderer>().color);
        Host.Swipe(true);
        Wait(1);
        // One swipe forward moves one page, to 11.25 and dot "3".
        Assert.Equal(11.25f, Camera.main.transform.position.x, 3);
        Assert.Equal(Constants.dotColor[0], Find("3").GetComponent<SpriteRenderer>().color);
        Host.Swipe(false);
        Wait(1);
        // Tapping a blocked level must not leave the level grid.
        Tap("Level 46");
        Wait(0.5f);
        Assert.Equal("World", Current);
        for (int page = 2; page < 5; page++)
        {
            Host.Swipe(true);
            Wait(1);
        }
        // Three more swipes from the second page reach 4 times 5.625, the fifth page, which holds
        // the rate button.
        Assert.Equal(22.5f, Camera.main.transform.position.x, 3);
        Assert.Equal(Constants.dotColor[0], Find("5").GetComponent<SpriteRenderer>().color);
        Tap("Rate");
        Assert.True(Printed("OpenURL: "));
        Assert.Equal(1, PlayerPrefs.GetInt("RateStatus"));
        // Three swipes back return to the second page, where Level 45 can be tapped.
        for (int page = 5; page > 2; page--)
        {
            Host.Swipe(false);
            Wait(1);
        }
        Tap("Level 45");
        Wait(0.5f);
        Assert.Equal("GamePlay", Current);
        Assert.Equal(45, Find("LevelStateSaver").GetComponent<SaveLevelInformation>().levelNum);
    }

    [Fact]
    public void PlayALevel()
    {
        Launch(2);
        OpenLevel(0, 0);
        // The true argument makes the count include inactive objects, so all nine tiles of the
        // first board are found.
        Assert.Equal(9, SceneManager.SceneObjects(true).Count(g => g.name == "Tile(Clone)"));
        Assert.Equal(Find("Tile#0").transform.position, Find("Player(Clone)").transform.position);
        PlaySolution(0, 0);
        Assert.NotNull(Find("LevelCompletedPopup(Clone)"));
        // Completing level 0 stores index 0; the -1 default shows the key was written at all.
        Assert.Equal(0, PlayerPrefs.GetInt("World1LevelCompleted", -1));
        Tap("NextLevel");
        Wait(1);
        Assert.Equal("Level: 2", Text("LevelName"));
        Tap("Restart");
        Wait(1);
        Assert.Equal("Level: 2", Text("LevelName"));
        Tap("Pause");
        Wait(0.5f);
        Assert.NotNull(Find("PausePopup(Clone)"));
        // Editing the saver and reloading builds a 2 by 15 board, whose tiles must all fit between
        // -2.8125 and 2.8125.
        SaveLevelInformation saver = Find("LevelStateSaver").GetComponent<SaveLevelInformation>();
        saver.numOfRows = 2;
        saver.numOfColumns = 15;
        saver.numOfSteps = 30;
        saver.blockedNodes = new int[0];
        Scene.loadLevel("GamePlay");
        Wait(1);
        Assert.All(SceneManager.SceneObjects(true).Where(g => g.name == "Tile(Clone)"), t => Assert.InRange(t.transform.position.x, -2.8125f, 2.8125f));
    }

    [Fact]
    public void Hints()
    {
        Launch(2);
        OpenLevel(0, 0);
        // The tap spends a hint at once, showing and storing the same remaining count.
        Tap("Solver");
        Assert.Equal("9", Text("Text"));
        Assert.Equal(9, PlayerPrefs.GetInt("NumOfSolver"));
        Wait(1.5f);
        // After 1.5 seconds the solver has placed one player marker on each of the nine tiles and
        // completed the level.
        Assert.Equal(9, SceneManager.SceneObjects().Count(g => g.name == "Player(Clone)"));
        Assert.NotNull(Find("LevelCompletedPopup(Clone)"));
        // With no hints left, the solver button opens the buy popup instead.
        PlayerPrefs.SetInt("NumOfSolver", 0);
        Tap("Restart");
        Wait(1);
        Tap("Solver");
        Wait(0.2f);
        Assert.NotNull(Find("BuySolver(Clone)"));
    }

    [Fact]
    public void OffersAndAdsBetweenLevels()
    {
        // This key, spelled as the game reads it, unlocks the first levels of world 1; opening one
        // shows an interstitial ad.
        PlayerPrefs.SetInt("World1Leve2Completed", 10);
        Launch(2);
        OpenLevel(1, 0);
        Assert.True(Printed("AdMob: interstitial shown"));
        // Five levels completed in a row with NextLevel lead to the PurchasePro scene and set the
        // session flag.
        for (int level = 0; level < 5; level++)
        {
            PlaySolution(1, level);
            Tap("NextLevel");
            Wait(1);
        }
        Assert.Equal("PurchasePro", Current);
        Assert.True(BrainOfGame.purchaseProShown);
    }

    [Fact]
    public void Donations()
    {
        Launch(2);
        Assert.True(Printed("OnInitialized: PASS"));
        Tap("PurchasePro");
        Wait(1);
        // Purchases start refused by the stubbed store, so the first donation fails and gives no
        // donation status.
        Tap("Donate199");
        Assert.True(Printed("OnPurchaseFailed: FAIL. Product: '" + InAppPurchaseStore.kProductIdDonate199 + "'"));
        Assert.False(Pref.isDonationGiven());
        // Once approvals are on, the next purchase succeeds, stores its product key and moves to
        // the thank-you scene.
        UnityPurchasing.approvePurchases = true;
        Tap("Donate699");
        Wait(0.5f);
        Assert.True(Pref.isDonationGiven());
        Assert.Equal(1, PlayerPrefs.GetInt(InAppPurchaseStore.kProductIdDonate699));
        Assert.Equal("PurchaseThankyou", Current);
        // Restore is only offered on Apple platforms; on Android it prints the failure message.
        Find("LevelStateSaver").GetComponent<CompleteProject.Purchaser>().RestorePurchases();
        Assert.True(Printed("RestorePurchases FAIL. Not supported on this platform. Current = Android"));
        Tap("OpenMainMenu");
        Wait(1);
        // After a donation, the PurchasePro button leads straight to the thank-you scene with the
        // gold crown.
        Tap("PurchasePro");
        Wait(1);
        Assert.Equal("PurchaseThankyou", Current);
        Assert.Equal("Thank you for your support", Text("ProText"));
        Assert.Equal(new Color(232f / 255, 183f / 255, 26f / 255, 1), Find("Crown").GetComponent<SpriteRenderer>().color);
    }

    [Fact]
    public void EndlessMode()
    {
        Launch(2);
        Tap("DotInfinitySelection");
        Wait(1);
        Tap("DotInfinity");
        Wait(1);
        // The round counter is three digits from 001; a buy popup covers the first round and is
        // closed before play.
        Assert.Equal("001", Text("RoundCounter"));
        Assert.NotNull(Find("DotInfinityBuy(Clone)"));
        Tap("KillParent");
        Wait(0.2f);
        SaveLevelInformation saver = Find("LevelStateSaver").GetComponent<SaveLevelInformation>();
        // The level label counts from one, so it is the saver's zero-based levelNum plus 1.
        Assert.Equal("Lvl: " + (saver.levelNum + 1), Text("LevelText"));
        PlaySolution(saver.worldNum, saver.levelNum);
        // Solving the round's level advances the counter to 002.
        Assert.Equal("002", Text("RoundCounter"));
        Tap("DotInfinityFeedback");
        Wait(0.2f);
        Assert.NotNull(Find("DotInfinityFeedback(Clone)"));
        Host.Key(KeyCode.Escape);
        Wait(1);
        Assert.Equal("MainMenu", Current);
    }

    [Fact]
    public void ShapeStudio()
    {
        Launch(2);
        Tap("DotStudio");
        Wait(1);
        // Sixty shapes are laid out; one swipe shifts their container one 5.625-wide page to the
        // left.
        Assert.Equal(60, SceneManager.SceneObjects().Count(g => g.tag == "DotShape"));
        Host.Swipe(true);
        Wait(1);
        Assert.Equal(-5.625f, Find("DotStudioItemContainer").transform.position.x, 3);
        Tap("DotShape 30");
        Wait(0.5f);
        // Selecting a shape enlarges it to 0.8 and shows its selection mark.
        Assert.Equal(0.8f, Find("DotShape 30").transform.localScale.x, 3);
        Assert.True(Find("DotShape 30").transform.Find("Select").gameObject.activeSelf);
        // Without a donation, trying to unlock opens the buy popup.
        Tap("UnlockDotStudio");
        Wait(0.2f);
        Assert.NotNull(Find("DotStudioBuy(Clone)"));

        // With a donation, saving shape 7 returns to the menu and stores its index.
        PlayerPrefs.SetInt("DonateStatus", 1);
        Relaunch();
        Tap("DotStudio");
        Wait(1);
        Tap("DotShape 7");
        Wait(0.5f);
        Tap("SaveDotStudio");
        Wait(1);
        Assert.Equal("MainMenu", Current);
        Assert.Equal(7, PlayerPrefs.GetInt("DotStudioSelectedShapeIndex"));
        OpenLevel(0, 0);
        GameObject player = Find("Player(Clone)");
        // In play, the player uses the saved shape's sprite and its studio colour on the
        // connectors.
        Assert.Equal("DotShape_07", player.GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal(Constants.getDotStudioColor(7), player.transform.Find("UpConnector").GetComponent<SpriteRenderer>().color);
        // Escape in play opens the pause popup, whose button returns to the menu.
        Host.Key(KeyCode.Escape);
        Wait(0.5f);
        Tap("OpenMainMenuG2MM");
        Wait(1);
        Tap("DotStudio");
        Wait(1);
        // Reset turns the studio off again by clearing IsDotStudioActivated.
        Tap("ResetDotStudio");
        Wait(1);
        Assert.Equal(0, PlayerPrefs.GetInt("IsDotStudioActivated"));
    }

    [Fact]
    public void DiscMatchingDemo()
    {
        Launch(2);
        Tap("MoreGamesInteractive");
        Wait(1);
        // The demo starts with its download button hidden and the first disc unsolved.
        Assert.False(Find("OpenMatch22#0").activeSelf);
        Assert.False(Find("Disc 0").GetComponent<DiscManager>().DiscSolved());
        // Two taps turn Disc 0 into place, which reveals the continue button and the praise text.
        Tap("Disc 0");
        Wait(0.3f);
        Tap("Disc 0");
        Wait(0.3f);
        Assert.True(Find("Disc 0").GetComponent<DiscManager>().DiscSolved());
        Assert.True(Find("ContinueMatch22").activeSelf);
        Assert.StartsWith("Wonderful!", Text("TextUp"));
        Tap("ContinueMatch22");
        Wait(1.5f);
        // For each of the three demo levels, the disc count must match the level data and the
        // fewest-moves count must equal the three-star target; SolveLevel then finishes it and six
        // seconds let the next level load.
        for (int level = 0; level < 3; level++)
        {
            Assert.Equal(level, GameplayManager.levelIndex);
            Assert.Equal(LevelConfig.GetLevelData(level).GetDiscIndex().Count, SceneManager.SceneObjects().Count(g => g.tag == "Disc"));
            Assert.Equal(Brain.leastRotaionReqToSolve, Brain.MovesToGetStar(3));
            Object.FindObjectOfType<Brain>().SolveLevel();
            Wait(6);
        }
        Assert.NotNull(Find("Match22Download(Clone)"));
        Tap("OpenMatch22");
        // The expected address is read from the game's private constant rather than written out,
        // so the test follows it.
        Assert.True(Printed("OpenURL: " + typeof(Constants).GetField("MATCH_22_URL", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)));
    }

    [Fact]
    public void InHouseBanner()
    {
        // Marking every task and every promoted app leaves Twitter as the only banner subject
        // still open.
        string[] done = { "RateStatus", "IsGameShared", "IsFbLiked", "IsYouTubeSuscribed", "IsFeedGiven", "DonateStatus" };
        foreach (string key in done.Concat(AppPackages())) PlayerPrefs.SetInt(key, 1);
        // Starting the counter at 23 keeps the banner off the first menu visit; it appears after
        // returning from Credits.
        SetStatic(typeof(Banner), "bannerRequestCounter", 23);
        Launch(2);
        Assert.Null(Find("InHouseBanner"));
        Tap("Credits");
        Wait(1);
        Host.Key(KeyCode.Escape);
        Wait(1);
        string title = Find("InHouseBanner").transform.Find("BannerTitle").GetComponent<TextMesh>().text;
        // The banner is either the open Twitter task or the fallback title.
        Assert.Contains(title, new[] { "Follow On Twitter", "Happy To Have You" });
        Assert.True(Printed("Analytics: InHouseBannerShowed InHouseBannerName="));
        Tap("InHouseBanner");
        Wait(0.1f);
        Assert.Null(Find("InHouseBanner"));
        Assert.True(Printed("Analytics: InHouseBannerClicked"));
        // Tapping the banner removes it, logs the click and sets the Twitter flag only when that
        // was the banner shown.
        Assert.Equal(title == "Follow On Twitter" ? 1 : 0, PlayerPrefs.GetInt("IsTwitterFollowed"));
    }

    [Fact]
    public void Analytics()
    {
        // Index 158 completed in world 3 unlocks its last level, 159.
        PlayerPrefs.SetInt("World1Leve4Completed", 158);
        Launch(2);
        OpenLevel(3, 159);
        // Analytics numbers levels across worlds of 160: 3 times 160 plus 159 gives 639.
        Assert.True(Printed("Analytics: LevelStart LevelNumber=639"));
        PlaySolution(3, 159);
        Assert.True(Printed("Analytics: LevelEnd LevelNumber=639 TimeSpent="));
        Assert.True(Printed("LevelEndMethod=LevelCompleted"));
        // Finishing the last level of the last world also reports the world and the whole game
        // completed.
        Assert.True(Printed("Analytics: WorldCompleted WorldNumber=3"));
        Assert.True(Printed("Analytics: GameCompleted"));
        // Restart and leaving through the pause popup each end the level again, with their own end
        // method.
        Tap("Restart");
        Wait(1);
        Assert.True(Printed("LevelEndMethod=Restart"));
        Tap("Pause");
        Wait(0.5f);
        Tap("OpenMainMenuG2MM");
        Assert.True(Printed("LevelEndMethod=Exit"));
        Wait(1);
        Tap("PurchasePro");
        Wait(1);
        // With purchases refused in this test, the donation is still reported to analytics but not
        // granted.
        Tap("Donate299");
        Assert.True(Printed("Analytics: GooglePlayDonationPerformed DonateAmount=2.99"));
        Assert.False(Pref.isDonationGiven());
    }

    [Fact]
    public void MenuAndPopupAnimation()
    {
        // A settle of only 0.3 seconds catches the menu mid-animation: Feedback still at -6 while
        // Tutorial is already moving up.
        Launch(2, RuntimePlatform.Android, 0.3f);
        Assert.Equal(-6, Find("Feedback").transform.position.y, 3);
        Assert.True(Find("Tutorial").transform.position.y > -6);
        // Three seconds later every item has reached -4 and shows its underline.
        Wait(3);
        foreach (string item in new[] { "Tutorial", "Credits", "Share", "Feedback" })
        {
            Assert.Equal(-4, Find(item).transform.position.y, 3);
            Assert.True(Find(item).transform.Find("UnderLine").GetComponent<SpriteRenderer>().enabled);
        }
        Tap("Volume");
        Wait(0.2f);
        // Opening the rate popup closes the audio popup and places the rate popup at depth -2 with
        // a closer object.
        Tap("OpenRatePopup");
        Wait(0.5f);
        Assert.Null(Find("AudioPopup(Clone)"));
        Assert.Equal(new Vector3(0, 0, -2), Find("RatePopup(Clone)").transform.position);
        Assert.NotNull(Find("KillParent(Clone)"));
    }

    [Fact]
    public void AnimationAndLayoutHelpers()
    {
        Launch(2);
        Tap("DotStudio");
        Wait(0.1f);
        // Only 0.05 seconds into the swipe tween the container is between its old and new page;
        // after a further second it has reached -5.625.
        Host.Swipe(true);
        Wait(0.05f);
        float x = Find("DotStudioItemContainer").transform.position.x;
        Assert.True(x < 0 && x > -5.625f);
        Wait(1);
        Assert.Equal(-5.625f, Find("DotStudioItemContainer").transform.position.x, 3);
        Host.Key(KeyCode.Escape);
        Wait(1);
        Tap("Credits");
        Wait(1.5f);
        // On the credits scene the animated cubes must have moved from their start positions
        // within 1.5 seconds.
        Vector3 cube = Find("CubeA").transform.position;
        Assert.True(cube.x < -1 && cube.y > -3);
        Transform target = Find("CubeC").transform;
        Assert.Equal(2, target.position.y, 2);
        Assert.True(target.position.x > 0 && target.localScale.y < 0.3f && target.localScale.y > 0.2f);
        Camera camera = Camera.main;
        // The camera colour tween lasts one second, so after 1.1 seconds it must have reached
        // exactly black.
        camera.DOColor(Color.black, 1);
        Wait(1.1f);
        Assert.Equal(Color.black, camera.backgroundColor);
    }

    [Fact]
    public void LevelDataTools()
    {
        // Donation plus index 154 opens level 155 of world 0 for the level tools.
        PlayerPrefs.SetInt("DonateStatus", 1);
        PlayerPrefs.SetInt("World1LevelCompleted", 154);
        Launch(2);
        OpenLevel(0, 155);
        // Each tool component added writes one solution line and the wait gives it a frame to run;
        // three are added.
        SetStatic(typeof(SolutionSaver), "counter", 157);
        for (int level = 155; level < 158; level++)
        {
            new GameObject("Tools").AddComponent<SolutionSaver>();
            Wait(1);
        }
        string[] lines = ReadAndDelete("*Solution_0.txt");
        Assert.Equal(3, lines.Length);
        string[] stored = SolutionPool.world0Solution;
        try
        {
            // The written lines are stripped of their comma and quotes and swapped in for the
            // stored solutions, so solutions 0 to 2 must solve levels 155 to 157.
            SolutionPool.world0Solution = lines.Select(l => l.TrimEnd(',').Trim('"')).ToArray();
            for (int level = 0; level < 3; level++)
                Assert.True(IsSolution(LevelPool.getLevel(0, 155 + level), SolutionPool.getSolution(0, level)));
        }
        finally
        {
            // The shared static is restored even when an assertion fails, since the base class
            // does not reset it for later tests.
            SolutionPool.world0Solution = stored;
        }

        SetStatic(typeof(LevelSaver), "counter", 159);
        new GameObject("Tools").AddComponent<LevelSaver>();
        Wait(1);
        LevelInformation level158 = LevelPool.getLevel(0, 158);
        // The level tool writes level 158 as one quoted, comma-joined line of rows, columns, start
        // and blocked tiles, ending in a comma.
        Assert.Equal(new[] { "\"" + string.Join(",", new[] { level158.rowCount, level158.columnCount, level158.startPosition }
            .Concat(level158.blockedNodes)) + "\"," }, ReadAndDelete("*Level_0.txt"));

        // The disc level 0 must come out as a single formatted line.
        UtilityClass.writeToFile(LevelConfig.GetLevelData(0).getFormattedLevel());
        Assert.Equal(new[] { "levelInformation.Add (\"2, 2, 0, 1, 2, 3\");" }, ReadAndDelete("*SelectedLevelData.txt"));
    }

    /// <summary>Reads and removes the one file the tool wrote in the working folder.</summary>
    static string[] ReadAndDelete(string pattern)
    {
        // Single fails if the tool wrote no file or several, and deleting the file keeps a later
        // run from reading it again.
        string path = Assert.Single(System.IO.Directory.GetFiles(".", pattern));
        string[] lines = System.IO.File.ReadAllLines(path);
        System.IO.File.Delete(path);
        return lines;
    }
}
