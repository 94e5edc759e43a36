using System.Linq;
using GardeDor.Extensions;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// The rules, branches and error paths that the jobs rest on.
/// </summary>
public class RuleTests : GameTest
{
    /// <summary>
    /// Counts the live "Player(Clone)" objects; the tests read this count as how many cells the
    /// current path covers.
    /// </summary>
    static int Players { get { return SceneManager.SceneObjects().Count(g => g.name == "Player(Clone)"); } }

    /// <summary>
    /// Counts the captured output lines that contain the text, so it tells how many times a message
    /// was written, not just whether it was.
    /// </summary>
    static int Shown(string line) { return SceneManager.output.Count(l => l.Contains(line)); }

    [Fact]
    public void PathTakesOnlyOpenNeighboursRewindsAndWinsWhenEveryTileIsCovered()
    {
        // With the highest completed level of world index 0 stored as 3, OpenLevel can reach level
        // index 4, following the highest-plus-one unlock rule checked in the progress test.
        PlayerPrefs.SetInt("World1LevelCompleted", 3);
        Launch(2);
        OpenLevel(0, 4);
        // Neither of these two taps raises the count above one, so neither cell can extend the
        // path from where it stands.
        Tap("Tile#1");
        Tap("Tile#2");
        Assert.Equal(1, Players);
        Tap("Tile#4");
        // Last picks the newest player, and its DownConnector being active shows that the segment
        // joining it to the step below is drawn.
        Assert.True(SceneManager.SceneObjects().Last(g => g.name == "Player(Clone)").transform.Find("DownConnector").gameObject.activeSelf);
        Tap("Tile#3");
        Tap("Tile#0");
        Wait(0.2f);
        // The count has gone from 1 to 4 over taps on Tile#4, Tile#3 and Tile#0, yet some tiles
        // are still uncovered, so no completion popup may exist.
        Assert.Equal(4, Players);
        Assert.Null(Find("LevelCompletedPopup(Clone)"));
        // Tapping a cell already on the path rewinds to it. Here the count falls from 4 to 2, and
        // Tile#3 and Tile#0 become active again so they can be re-entered.
        Tap("Tile#4");
        Wait(0.1f);
        Assert.Equal(2, Players);
        Assert.True(Find("Tile#3").activeSelf && Find("Tile#0").activeSelf);
        // Dragging out to Tile#5 and straight back to Tile#4 undoes that step, so the count stays
        // at 2.
        Assert.True(Host.Drag("Tile#4", "Tile#5", "Tile#4"));
        Wait(0.1f);
        Assert.Equal(2, Players);
        Tap("Tile#7");
        // The completion popup appears only once PlaySolution has covered every tile.
        PlaySolution(0, 4);
        Assert.NotNull(Find("LevelCompletedPopup(Clone)"));
    }

    [Fact]
    public void RemovedTutorialTilesCannotBeEntered()
    {
        // The static tutorialLevel is set before Launch so the board that gets generated is the
        // tutorial layout with some tiles removed.
        BoardGenerator.tutorialLevel = 1;
        Launch(1);
        Wait(2);
        // Tile#3 is one of the removed tiles: the drag reports success, but the path gains no
        // cell. Tile#7 in the next drag does add one.
        Assert.True(Host.Drag("Tile#6", "Tile#3"));
        Assert.Equal(1, Players);
        Assert.True(Host.Drag("Tile#6", "Tile#7"));
        Assert.Equal(2, Players);
    }

    [Fact]
    public void LastLevelOfAWorldShowsWorldCompletedWithItsName()
    {
        // Progress keys differ by world index: 0 uses "World1LevelCompleted", 1 uses
        // "World1Leve2Completed" and 2 uses "World1Leve3Completed". A value of 158 here unlocks
        // level 159, the last index of world index 1.
        PlayerPrefs.SetInt("World1Leve2Completed", 158);
        // RateStatus set to 1 counts as already rated, which is why the RateCard on the
        // world-completed popup is expected to stay hidden.
        PlayerPrefs.SetInt("RateStatus", 1);
        Launch(2);
        OpenLevel(1, 159);
        PlaySolution(1, 159);
        GameObject popup = Find("WorldCompleted(Clone)");
        Assert.Contains("\"So many Dots\"", popup.transform.Find("CongCard").Find("WorldCompletedText").GetComponent<TextMesh>().text);
        Assert.False(popup.transform.Find("RateCard").gameObject.activeSelf);
        // Finishing level 159 stores 159, so the last level is recorded like any other.
        Assert.Equal(159, PlayerPrefs.GetInt("World1Leve2Completed"));
    }

    [Fact]
    public void ProgressIsSavedAsTheHighestLevelAndUnlocksTheNextOne()
    {
        Launch(2);
        SaveLevelInformation saver = Find("LevelStateSaver").GetComponent<SaveLevelInformation>();
        saver.worldNum = 2;
        saver.levelNum = 5;
        // Completing level 5 and then level 3 leaves 5 stored. The saved value is the highest
        // level completed, and a lower completion never lowers it.
        saver.LevelCompleted();
        saver.levelNum = 3;
        saver.LevelCompleted();
        Assert.Equal(5, PlayerPrefs.GetInt("World1Leve3Completed"));
        Assert.True(saver.CanAddSolver() == false);
        // With 5 as the highest completed level in world index 2, level 6 may load but level 7 may
        // not, so exactly one level past the highest is open.
        LevelInformation level = new GameObject("Level 6").AddComponent<LevelInformation>();
        level.levelNum = 6;
        Assert.True(saver.CanLevelBeLoaded(level.gameObject));
        level.levelNum = 7;
        Assert.False(saver.CanLevelBeLoaded(level.gameObject));
        saver.worldNum = 1;
        saver.levelNum = 0;
        // World index 1, level 0 counts as a first-timer case under these prefs.
        Assert.True(saver.isFirstTimer());
        saver.worldNum = 0;
        // SaveLevel(4) for world index 0 fills blockedNodes, numOfSteps and startingPosition from
        // that level's stored data. The asserted values are 2, 8 and 7.
        saver.SaveLevel(4);
        Assert.Equal(new[] { 2 }, saver.blockedNodes);
        Assert.Equal(8, saver.numOfSteps);
        Assert.Equal(7, saver.startingPosition);
        // After a relaunch, maxLevelCompleted is rebuilt from prefs, indexed by world, so world
        // index 2 reads 5 again.
        Relaunch();
        Assert.Equal(5, Find("LevelStateSaver").GetComponent<SaveLevelInformation>().maxLevelCompleted[2]);
    }

    [Fact]
    public void HintsAreCountedAndEarnedEveryTwentyLevels()
    {
        Launch(2);
        OpenLevel(0, 0);
        SolverManager solver = Find("Solver").GetComponent<SolverManager>();
        // Fresh prefs allow ten solves and refuse the eleventh. NumOfSolver then exists with the
        // value 0, since the -1 default is not returned.
        for (int i = 0; i < 10; i++) Assert.True(solver.isSolvePossible());
        Assert.False(solver.isSolvePossible());
        Assert.Equal(0, PlayerPrefs.GetInt("NumOfSolver", -1));
        // Each AddSolver only raises CounterSolver until it reaches 19. The twentieth call turns
        // the counter into one NumOfSolver and resets CounterSolver to 0.
        for (int i = 0; i < 19; i++) solver.AddSolver();
        Assert.Equal(19, PlayerPrefs.GetInt("CounterSolver"));
        solver.AddSolver();
        Assert.Equal(1, PlayerPrefs.GetInt("NumOfSolver"));
        Assert.Equal(0, PlayerPrefs.GetInt("CounterSolver"));
        // Once DonateStatus is set, the "Text" object is absent after a restart, and twelve solves
        // succeed while NumOfSolver stays at 1, so donors' solves use up no stored hint.
        PlayerPrefs.SetInt("DonateStatus", 1);
        Tap("Restart");
        Wait(1);
        Assert.Null(Find("Text"));
        solver = Find("Solver").GetComponent<SolverManager>();
        for (int i = 0; i < 12; i++) Assert.True(solver.isSolvePossible());
        Assert.Equal(1, PlayerPrefs.GetInt("NumOfSolver"));
    }

    [Fact]
    public void InterstitialsSkipTheFirstSessionAndDonors()
    {
        Launch(1);
        AdvertisementManager ads = Find("LevelStateSaver").GetComponent<AdvertisementManager>();
        // With the second argument left at its default, this launch shows nothing. Passing false
        // gets exactly one interstitial shown.
        ads.loadInterstitial(AdUnit.ADMOB_BETWEEN_LEVELS_INTERSTITIAL);
        Assert.Equal(0, Shown("interstitial shown"));
        ads.loadInterstitial(AdUnit.ADMOB_BETWEEN_LEVELS_INTERSTITIAL, false);
        Assert.Equal(1, Shown("interstitial shown"));
        // Loading is counted apart from showing: after the two calls, three load messages have
        // been written.
        Assert.Equal(3, Shown("interstitial loaded"));
        PlayerPrefs.SetInt("DonateStatus", 1);
        // Once DonateStatus is set, a further call with false shows nothing, and the shown count
        // stays at 1.
        ads.loadInterstitial(AdUnit.ADMOB_BETWEEN_LEVELS_INTERSTITIAL, false);
        Assert.Equal(1, Shown("interstitial shown"));
    }

    [Fact]
    public void OffersBetweenLevelsFollowWorldLevelAndSessionCount()
    {
        PlayerPrefs.SetInt("World1LevelCompleted", 8);
        Launch(2);
        // Opening level index 9 of world index 0 brings up the rate popup in place of an
        // interstitial.
        OpenLevel(0, 9);
        Assert.Equal(0, Shown("interstitial shown"));
        Assert.NotNull(Find("RatePopup(Clone)"));
        // Restarting the level removes the rate popup and does not bring it back.
        Tap("Restart");
        Wait(1);
        Assert.Null(Find("RatePopup(Clone)"));
        Host.Key(KeyCode.Escape);
        Wait(0.5f);
        Tap("OpenMainMenuG2MM");
        Wait(1);
        // Entering world index 1 from the main menu shows one interstitial.
        OpenLevel(1, 0);
        Assert.Equal(1, Shown("interstitial shown"));
        PlaySolution(1, 0);
        // Moving on with NextLevel adds no second interstitial.
        Tap("NextLevel");
        Wait(1);
        Assert.Equal(1, Shown("interstitial shown"));
        // The statics are set so that a restart meets this session count with the pro offer
        // already shown. The scene must then still be GamePlay afterwards.
        BrainOfGame.levelCompletedThisSession = 5;
        BrainOfGame.purchaseProShown = true;
        Tap("Restart");
        Wait(1);
        Assert.Equal("GamePlay", Current);
    }

    [Fact]
    public void DonationIsAnyOfTheStoredPurchaseFlags()
    {
        // Empty prefs hold no flag, so no donation is reported.
        Assert.False(Pref.isDonationGiven());
        string[] flags = { InAppPurchaseStore.kProductIdDonate99, InAppPurchaseStore.kProductIdDonate199, InAppPurchaseStore.kProductIdDonate299,
            InAppPurchaseStore.kProductIdDonate399, InAppPurchaseStore.kProductIdDonate499, "DonateStatus" };
        // DeleteAll runs before each flag so that every pass proves that one flag on its own is
        // enough.
        foreach (string flag in flags)
        {
            PlayerPrefs.DeleteAll();
            PlayerPrefs.SetInt(flag, 1);
            Assert.True(Pref.isDonationGiven(), flag);
        }
        PlayerPrefs.DeleteAll();
        // A DonateStatus of 2 is not counted as a donation, so that key is checked for a specific
        // value, not just for being present.
        PlayerPrefs.SetInt("DonateStatus", 2);
        Assert.False(Pref.isDonationGiven());
    }

    [Fact]
    public void BannerIsDroppedWhenEveryActionIsDoneAndAnAppPromotionOpensItsStorePage()
    {
        // All six action keys are marked done, leaving the banner none of those actions to offer.
        string[] done = { "RateStatus", "IsGameShared", "IsTwitterFollowed", "IsYouTubeSuscribed", "IsFeedGiven", "DonateStatus" };
        foreach (string key in done) PlayerPrefs.SetInt(key, 1);
        Launch(2);
        string header = null;
        // The header can differ from one visit to the next, so the menu is visited up to ten times
        // until the app-promotion header appears.
        for (int attempt = 0; attempt < 10 && header != "More games from us"; attempt++)
        {
            // The static counter is reset to the same value before each visit, so every attempt
            // starts from the same banner state.
            SetStatic(typeof(Banner), "bannerRequestCounter", 24);
            Tap("Credits");
            Wait(0.5f);
            Host.Key(KeyCode.Escape);
            Wait(0.5f);
            header = Find("BannerHeader").GetComponent<TextMesh>().text;
        }
        Assert.Equal("More games from us", header);
        string package = Find("InHouseBanner").GetComponent<Banner>().currentAppPackageName;
        // Tapping the promotion opens that package's store page and stores 1 under the package
        // name.
        Tap("InHouseBanner");
        Assert.True(Printed("OpenURL: market://details?id=" + package));
        Assert.Equal(1, PlayerPrefs.GetInt(package));

        // When every promoted package is marked, nothing is left to promote, and no InHouseBanner
        // object remains.
        foreach (string app in AppPackages()) PlayerPrefs.SetInt(app, 1);
        SetStatic(typeof(Banner), "bannerRequestCounter", 24);
        Tap("Credits");
        Wait(0.5f);
        Host.Key(KeyCode.Escape);
        Wait(0.5f);
        Assert.Null(Find("InHouseBanner"));
    }

    [Fact]
    public void EveryStoredSolutionIsAPathThroughItsLevel()
    {
        // Eight worlds of 160 levels are checked. Each stored solution must be a valid path, each
        // grid must be 3 to 8 columns wide, and no world's first level may be wider than its last.
        for (int world = 0; world < 8; world++)
        {
            for (int level = 0; level < 160; level++)
            {
                LevelInformation layout = LevelPool.getLevel(world, level);
                Assert.True(IsSolution(layout, SolutionPool.getSolution(world, level)), "world " + world + " level " + level);
                Assert.InRange(layout.columnCount, 3, 8);
            }
            Assert.True(LevelPool.getLevel(world, 0).columnCount <= LevelPool.getLevel(world, 159).columnCount);
        }
    }

    [Fact]
    public void LevelStringsParseOrThrow()
    {
        // "3,4,1,5" parses as 3 rows and 4 columns, followed by disc indices 1 and 5. The
        // formatted form puts a space after each comma inside an Add call.
        LevelModel model = new LevelModel("3,4,1,5");
        Assert.Equal(3, model.getRowCount());
        Assert.Equal(4, model.getColumnCount());
        Assert.Equal(new[] { 1, 5 }, model.GetDiscIndex());
        Assert.Equal("levelInformation.Add (\"3, 4, 1, 5\");", model.getFormattedLevel());
        // A string holding only the row count throws IndexOutOfRangeException, because the column
        // value is read without a length check.
        Assert.Throws<System.IndexOutOfRangeException>(() => new LevelModel("3"));
        Assert.Equal(new[] { 0, 4 }, new LevelInformationMatch22(2, 3, "0,4").GetDiscLocation());
        // An empty entry between commas fails integer parsing with FormatException.
        Assert.Throws<System.FormatException>(() => new LevelInformationMatch22(2, 3, "0,,4").GetDiscLocation());
        string[] stored = SolutionPool.world0Solution;
        try
        {
            // A trailing comma likewise leaves an empty last entry that throws. The static pool is
            // restored in finally so later tests still see the stored solutions.
            SolutionPool.world0Solution = new[] { "4,5,9" , "4,5,9," };
            Assert.Equal(new[] { 4, 5, 9 }, SolutionPool.getSolution(0, 0));
            Assert.Throws<System.FormatException>(() => SolutionPool.getSolution(0, 1));
        }
        finally
        {
            SolutionPool.world0Solution = stored;
        }
    }

    [Fact]
    public void DiscsMatchOnTheSidesThatFaceANeighbour()
    {
        DiscManager left = new GameObject("Disc 0").AddComponent<DiscManager>();
        DiscManager right = new GameObject("Disc 1").AddComponent<DiscManager>();
        // Neighbour slot 1 is used as the right side and slot 3 as the left. Left's colour at
        // index 1 and right's colour at index 3 are both 1, so both discs count as solved.
        left.neighbour[1] = right.gameObject;
        right.neighbour[3] = left.gameObject;
        left.pieColor = new[] { 0, 1, 2, 3 };
        right.pieColor = new[] { 3, 2, 1, 1 };
        left.UpdatePieIndex();
        right.UpdatePieIndex();
        Assert.True(left.DiscSolved() && right.DiscSolved());
        // A rotation of 1 shifts which colour of right faces left, breaking the match.
        right.actualRotaion = 1;
        right.UpdatePieIndex();
        Assert.False(right.DiscSolved());
        right.initialRotaion = 1;
        Assert.Equal(3, right.RotationToSolve());

        Brain.leastRotaionReqToSolve = 5;
        // With a least rotation of 5, stars 3, 2 and 1 need 5, 8 and 10 moves, and 4 gives 0. With
        // 3, star 2 needs 4, so there is no fixed offset.
        Assert.Equal(new[] { 5, 8, 10, 0 }, new[] { 3, 2, 1, 4 }.Select(Brain.MovesToGetStar));
        Brain.leastRotaionReqToSolve = 3;
        Assert.Equal(4, Brain.MovesToGetStar(2));
    }

    [Fact]
    public void FormattingAndLayoutHelpers()
    {
        // 125.7 seconds is 2 minutes and 5 seconds, and the fraction is dropped. Padding widens 5
        // to "05" but never cuts 123 down to width 2.
        Assert.Equal("02:05", HelperUtils.getFormattedTime(125.7f));
        Assert.Equal("02:05", FormatExtensions.getFormattedTime(125.7f));
        Assert.Equal("05", HelperUtils.getNormalizedInteger(5, 2));
        Assert.Equal("123", FormatExtensions.getNormalizedInteger(123, 2));
        Assert.Equal("07", UtilityClass.AddZeroAtBeg(7));
        // Four cells of size 1 with gaps of 0.2 span 4.6. Half of that is 2.3, and less half a
        // cell this gives -1.8. Three cells span 3.4, which gives -1.2.
        Assert.Equal(-1.8f, HelperUtils.getGridTopLeftPosition(Vector2.zero, 4, 4, 1, 0.2f).x, 4);
        Assert.Equal(-1.2f, HelperUtils.getGridTopLeftPosition(Vector2.zero, 3, 3, 1, 0.2f).x, 4);
        Assert.Equal(-1.5f, UtilityClass.GetTopLeftPosition(4, 4, 1, 0, 0).x, 4);
        Assert.Equal(0.7f * 1.28f, UtilityClass.getDiscSize(5, 5), 4);
        Assert.Equal(0.8f, UtilityClass.getSizeFactor(12, 3));
        Assert.Equal(new Vector3(-1, 0, 0), UtilityClass.VectorLerp(new Vector3(2, 0, 0), new Vector3(-4, 0, 0), 0.5f));
        Assert.Equal(new Vector3(-4, 0, 0), MotionUtils.VectorLerp(new Vector3(2, 0, 0), new Vector3(-4, 0, 0), 1));
        Assert.Equal(4f / 5 / 1.2f, GridExtensions.getNormalizedScale(1, 5, Vector2.one, 0.2f, new Vector2(4, 10)), 4);
        // Each hex pair maps to a channel out of 255, and alpha defaults to 1.
        Color orange = ColorExtensions.fromHex("ff8000");
        Assert.Equal(new[] { 1f, 128f / 255, 0f, 1f }, new[] { orange.r, orange.g, orange.b, orange.a });
        Assert.Equal(0.5f, Color.white.WithAlpha(0.5f).a);
        // The duration is the time of the last keyframe.
        Assert.Equal(2f, new AnimationCurve(new Keyframe(0, 0), new Keyframe(2, 1)).getDuration());
        Assert.Equal(166f / 255, Constants.getDotStudioColor(1).r, 4);
        // The enum's Color12 maps to index 11 of the zero-based array.
        Assert.Equal(Constants.dotColor[11], Constants.getColorFor(Constants.ColorName.Color12));
        Assert.Equal(0.375f, BoardGenerator.getSizeFactor(2));
        // Inputs above 1 are clamped to the end value. The elastic curve overshoots 1 at 0.6, and
        // LINEAR returns its input.
        Assert.Equal(1f, EasingProvider.get(Ease.ELASTIC_IN_OUT, 1.2f));
        Assert.Equal(0f, EasingProvider.get(Ease.ELASTIC_IN_OUT, 0));
        Assert.True(EasingProvider.get(Ease.ELASTIC_IN_OUT, 0.6f) > 1);
        Assert.Equal(0.25f, EasingProvider.get(Ease.LINEAR, 0.25f));

        Launch(2);
        Assert.Equal(new Vector2(6, 10), ScreenUtils.getScreenSize());
        Assert.Equal(2.8125f, ScreenUtils.getScreenExtremePoint(ScreenUtils.ScreenLocation.TopRight).x, 4);
        Assert.Equal(5.625f - 0.5f + 2, GridExtensions.getPositionInGrid(2, 2, 2, 2, Vector3.zero, Vector2.one, Vector2.zero).x, 3);
        Assert.Equal(0.6f * 1.28f, Find("Volume").GetObjectSize().x, 4);
        Assert.Equal(-4.42f - 0.384f, Find("Tutorial").GetMaxBounds().min.y, 3);
        Assert.Equal("DotShape_07", Constants.getSpriteOfIndex(7).name);
        ColorConfig colors = new GameObject("ColorConfig").AddComponent<ColorConfig>();
        // Only the seventh entry is white, so SCREEN_BACKGROUND must read index 6, while
        // BUTTON_BACKGROUND reads one of the two black entries.
        colors.allColor = new[] { Color.red, Color.red, Color.red, Color.red, Color.black, Color.black, Color.white };
        Assert.Equal(Color.white, colors.getColor(ColorConfig.ColorType.SCREEN_BACKGROUND));
        Assert.Equal(Color.black, colors.getColor(ColorConfig.ColorType.BUTTON_BACKGROUND));
    }

    [Fact]
    public void PopupComponentsAppearInTurnAndPeekHidesThePopupWhilePressed()
    {
        Launch(2);
        OpenLevel(0, 0);
        Tap("Pause");
        // Right after Pause, the menu button is not yet active, and it appears within half a
        // second.
        Assert.False(Find("OpenMainMenuG2MM#0").activeSelf);
        Wait(0.5f);
        Assert.True(Find("OpenMainMenuG2MM").activeSelf);
        // While Peek is held, the pause popup is hidden. Releasing it shows the popup again one
        // step later.
        Input.Press((Vector2)Host.ScreenPoint("Peek"));
        SceneManager.Step();
        Assert.False(Find("PausePopup(Clone)#0").activeSelf);
        Input.Release();
        SceneManager.Step();
        Assert.True(Find("PausePopup(Clone)#0").activeSelf);
        Tap("KillParent");
        Wait(0.2f);
        Assert.Null(Find("PausePopup(Clone)"));
        Assert.Equal(1, Players);
        Tap("Tile#3");
        Wait(0.05f);
        Assert.True(SceneManager.SceneObjects().Last(g => g.name == "Anim").transform.localScale.x > 0);
        // The drag covers the remaining cells of level 0. The NextLevel button comes in after a
        // delay, and WinText is one of three phrases.
        Host.Drag("Tile#3", "Tile#6", "Tile#7", "Tile#8", "Tile#5", "Tile#4", "Tile#1", "Tile#2");
        Wait(0.05f);
        Assert.False(Find("NextLevel#0").activeSelf);
        Wait(0.5f);
        Assert.True(Find("NextLevel").activeSelf);
        Assert.Contains(Find("WinText").GetComponent<TextMesh>().text, new[] { "Awesome!", "Well done!", "Brilliant!" });
    }

    [Fact]
    public void HowToPlayComponentsPlaceBlinkWaveAndPulse()
    {
        Launch(2);
        Tap("Tutorial");
        Wait(0.2f);
        Assert.Equal(5.625f, Find("Panel 1").transform.position.x, 3);
        Assert.Equal(54, Find("Version").GetComponent<GUIText>().fontSize);
        // TapText starts fully opaque and fades to 0 within half a second.
        Assert.Equal(255, Find("TapText").GetComponent<TextMesh>().color.a);
        Wait(0.5f);
        Assert.Equal(0, Find("TapText").GetComponent<TextMesh>().color.a);
        Wait(0.6f);
        GameObject fade = Find("PulseDotFade");
        // The pulse scales to 1.7 times its base and is drawn at about half alpha.
        Assert.Equal(0.4f * 1.7f, fade.GetComponent<ZoomInOut>().destinationScaleForward, 4);
        Assert.Equal(0.5019608f, fade.GetComponent<SpriteRenderer>().color.a);
        Wait(0.85f);
        Assert.True(Find("WaveDot0").transform.position.y > 0);
    }

    [Fact]
    public void BlockedSquaresAndDemoDiscsSpinByThemselves()
    {
        PlayerPrefs.SetInt("World1LevelCompleted", 3);
        Launch(2);
        OpenLevel(0, 4);
        // Waiting lets the blocked Tile#2 turn by itself without any input.
        Wait(2.2f);
        Assert.NotEqual(0, Find("Tile#2").transform.eulerAngles.z);
        Host.Key(KeyCode.Escape);
        Wait(0.5f);
        Tap("OpenMainMenuG2MM");
        Wait(1);
        // GameplayManager.levelIndex is set first so the demo screen opened next contains the
        // OpenMatch22 disc, which is expected to spin.
        GameplayManager.levelIndex = 3;
        Tap("MoreGamesInteractive");
        Wait(0.6f);
        Assert.NotEqual(0, Find("OpenMatch22").transform.eulerAngles.z);
    }

    [Fact]
    public void RatePromptsFollowSessionsAndTheRatedFlag()
    {
        // The rate popup and its Rate button both appear on this launch.
        Launch(6);
        Assert.NotNull(Find("RatePopup(Clone)"));
        Assert.NotNull(Find("Rate(Clone)"));
        PlayerPrefs.SetInt("session_count", 10);
        PlayerPrefs.SetInt("RateStatus", 1);
        // The static flag survives a relaunch, so it is cleared first. That way only the rated
        // flag and session count can be what suppresses the prompt.
        SetStatic(typeof(Generator), "rateShownThisSession", false);
        Relaunch();
        Assert.Null(Find("RatePopup(Clone)"));
        // Once the game is rated, opening the rate popup by hand creates no Rate object.
        Tap("OpenRatePopup");
        Wait(0.5f);
        Assert.Null(Find("Rate(Clone)"));
    }

    [Fact]
    public void SelectSolverTypeOffersAShareOfTheDots()
    {
        Launch(2);
        OpenLevel(0, 0);
        GameObject option = SceneManager.Asset(() =>
        {
            GameObject go = new GameObject("Option");
            new GameObject("SolverTxt").AddComponent<TextMesh>().transform.SetParent(go.transform);
            return go;
        });
        SelectSolverType select = new GameObject("SelectSolver").AddComponent<SelectSolverType>();
        select.blur = select.header = select.cancelBtn = SceneManager.Asset(() => new GameObject("Part"));
        // The same template fills all three slots. The texts that come out give 1, 3 and 5 dots
        // for level 0.
        select.solver20 = select.solver40 = select.solver60 = option;
        Wait(0.5f);
        string[] texts = SceneManager.SceneObjects().Where(g => g.name == "SolverTxt").Select(g => g.GetComponent<TextMesh>().text).ToArray();
        Assert.Equal(new[] { "Connect 1 dots", "Connect 3 dots", "Connect 5 dots" }, texts);
    }

    [Fact]
    public void BackKeyClosesPopupsBeforeLeavingAScene()
    {
        Launch(2);
        OpenLevel(0, 0);
        PlaySolution(0, 0);
        // Back first dismisses the completion popup without opening a pause popup.
        Host.Key(KeyCode.Escape);
        Wait(0.2f);
        Assert.Null(Find("PausePopup(Clone)"));
        Assert.NotNull(Find("LevelCompletedPopup(Clone)"));
        Tap("NextLevel");
        Wait(1);
        // In a level, the first Back opens pause and the second closes it, staying in GamePlay.
        Host.Key(KeyCode.Escape);
        Wait(0.5f);
        Host.Key(KeyCode.Escape);
        Wait(0.2f);
        Assert.Null(Find("PausePopup(Clone)"));
        Assert.Equal("GamePlay", Current);
        Host.Key(KeyCode.Escape);
        Wait(0.5f);
        Tap("LevelSelect");
        Wait(1);
        // Input stays disabled while level select is shown and comes back once Back returns to
        // WorldSelect.
        Assert.False(Find("InputManager").GetComponent<InputManager>().enabled);
        Host.Key(KeyCode.Escape);
        Wait(0.5f);
        Assert.Equal("WorldSelect", Current);
        Assert.True(Find("InputManager").GetComponent<InputManager>().enabled);
        Host.Key(KeyCode.Escape);
        Wait(1);
        Tap("Credits");
        Wait(1);
        Tap("Collaborate");
        Wait(0.2f);
        // Back closes the Collaborate popup before it ever leaves Credits.
        Host.Key(KeyCode.Escape);
        Wait(0.2f);
        Assert.Equal("Credits", Current);
        Assert.Null(Find("Collaborate(Clone)"));
        Host.Key(KeyCode.Escape);
        Wait(0.5f);
        Assert.Equal("MainMenu", Current);
    }

    [Fact]
    public void SplashQuickLoadAndPrefaceSkipGoStraightOn()
    {
        Host.Start();
        // With quickLoad set before the first step, the splash goes straight to
        // InteractiveTutorial and never writes "QuadAppear".
        Object.FindObjectOfType<SplashScreenManager>().quickLoad = true;
        SceneManager.Step();
        Assert.Equal("InteractiveTutorial", Current);
        Assert.DoesNotContain(SceneManager.output, l => l.Contains("QuadAppear"));
        Wait(0.5f);
        // Skip leaves the tutorial for the main menu.
        Tap("Skip");
        Wait(0.5f);
        Assert.Equal("MainMenu", Current);
    }
}
