/*
 * Builds every scene and prefab in code so the game can run without Unity's editor data. Register
 * runs once: RegisterPrefabs first fills the static prefab fields, then each scene name is bound
 * to a builder method that SceneManager calls when that scene loads. Scene builders read those
 * fields, so any scene built before RegisterPrefabs would wire null prefabs into its scripts. A
 * few small helpers layer the work: Obj places a tagged object, Art adds a sprite named after the
 * object, Tappable adds a collider, Button adds the "Button" tag, and Prefab wraps a build step in
 * SceneManager.Asset and adds the result to Resources.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The scenes and prefabs that Unity would load, built in code: each scene holds the objects its
/// scripts look up, with the field values an author would set. Art is blank placeholder sprites.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Guards Register so that a second Host.Start neither rebuilds the prefabs nor registers the
    /// scenes again.
    /// </summary>
    static bool registered;
    /// <summary>
    /// Prefabs set once in RegisterPrefabs and read later by scene builders (Generator, Board,
    /// World, DotStudio, Match22Demo, HowToPlay).
    /// </summary>
    static GameObject tile, player, gameInput, levelButton, levelCompleted, disc, brain, dotShape, preface, ripple;
    /// <summary>
    /// Four popups handed to every board's BoardGenerator; filled in RegisterPrefabs.
    /// </summary>
    static GameObject[] tutorialPopups;

    // ---- helpers for making objects ----

    static GameObject Obj(string name, float x, float y, Transform parent = null, string tag = "Untagged")
    {
        GameObject go = new GameObject(name);
        go.tag = tag;
        // The parent is set before the position so that x and y below become offsets from the
        // parent rather than world coordinates.
        if (parent != null) go.transform.SetParent(parent);
        // Root objects sit at z 0, while children sit 0.1 toward the camera at z -10. For example,
        // a button at (0, 1) under a popup is drawn in front of the popup's back.
        go.transform.localPosition = new Vector3(x, y, parent == null ? 0 : -0.1f);
        return go;
    }

    /// <summary>
    /// The sprite is looked up by the object's own name, so renaming an object also changes which
    /// sprite it shows.
    /// </summary>
    static GameObject Art(string name, float x, float y, Transform parent = null, string tag = "Untagged", float scale = 1)
    {
        GameObject go = Obj(name, x, y, parent, tag);
        go.AddComponent<SpriteRenderer>().sprite = Sprite(name);
        // Only x and y are scaled. z stays 1, so the scale never pushes a child toward or away
        // from the camera.
        go.transform.localScale = new Vector3(scale, scale, 1);
        return go;
    }

    /// <summary>
    /// The BoxCollider2D is the only thing that sets a tappable apart from plain art. Objects built
    /// with Art and no collider show a sprite but get no collider of their own.
    /// </summary>
    static GameObject Tappable(string name, float x, float y, Transform parent = null, string tag = "Untagged", float scale = 0.6f)
    {
        GameObject go = Art(name, x, y, parent, tag, scale);
        go.AddComponent<BoxCollider2D>();
        return go;
    }

    /// <summary>
    /// A tappable tagged "Button". It defaults to 0.6 scale, as Tappable does.
    /// </summary>
    static GameObject Button(string name, float x, float y, Transform parent = null, float scale = 0.6f)
    {
        return Tappable(name, x, y, parent, "Button", scale);
    }

    /// <summary>
    /// Returns the TextMesh, not its object, so callers that need the object go through
    /// .gameObject.
    /// </summary>
    static TextMesh Text(string name, string text, float x, float y, Transform parent = null)
    {
        TextMesh mesh = Obj(name, x, y, parent).AddComponent<TextMesh>();
        mesh.text = text;
        return mesh;
    }

    /// <summary>
    /// Looks the name up in Resources first. Only when nothing is found does it make a blank sprite
    /// and add it under that name, so the next Sprite(name) call goes through Resources.Load again.
    /// </summary>
    static Sprite Sprite(string name)
    {
        Sprite sprite = Resources.Load<Sprite>(name);
        if (sprite == null) Resources.Add(name, sprite = UnityEngine.Sprite.Blank(name));
        return sprite;
    }

    /// <summary>
    /// Every call makes a new clip, so two scripts given Clip("Click") hold different objects that
    /// share a name.
    /// </summary>
    static AudioClip Clip(string name) { return new AudioClip(name); }

    /// <summary>
    /// Sixty colours, one for each index 0 to 59 taken from Constants.getDotStudioColor. This
    /// matches the sixty DotShape_NN sprites made in RegisterPrefabs.
    /// </summary>
    static Color[] ShapeColors() { return Enumerable.Range(0, 60).Select(Constants.getDotStudioColor).ToArray(); }

    static GameObject Prefab(string name, Action<GameObject> build)
    {
        // The object is made and built inside SceneManager.Asset, then added to Resources under
        // its name. Objects that a build step makes without a parent (the RatePopup and Preface
        // buttons) are made inside that same call.
        return SceneManager.Asset(() =>
        {
            GameObject go = new GameObject(name);
            build(go);
            Resources.Add(name, go);
            return go;
        });
    }

    static GameObject Popup(string name, params string[] buttons)
    {
        return Prefab(name, go =>
        {
            go.tag = "Popup";
            go.AddComponent<SpriteRenderer>().sprite = Sprite("PopupBack");
            go.AddComponent<PopupManager>();
            // Buttons stack downward from y 1 in steps of 1.2. With two buttons, the first sits at
            // 1 and the second at -0.2.
            for (int i = 0; i < buttons.Length; i++) Button(buttons[i], 0, 1 - i * 1.2f, go.transform);
        });
    }

    static GameObject Camera(float x = 0)
    {
        // Tagged "MainCamera", which is the tag Camera.main looks for when Host.ScreenPoint turns
        // world positions into screen points.
        GameObject go = Obj("Main Camera", x, 0, null, "MainCamera");
        // The z of -10 is set after Obj, which placed the root at z 0. This puts the camera in
        // front of everything at z 0 and above.
        go.transform.position = new Vector3(x, 0, -10);
        go.AddComponent<Camera>().backgroundColor = Color.white;
        go.AddComponent<Flux>();
        return go;
    }

    static Generator Generator()
    {
        Generator generator = Obj("Generator", 0, 0, null, "Generator").AddComponent<Generator>();
        // Reads the gameInput prefab field, so it gives null unless RegisterPrefabs has run.
        generator.gameInputManager = gameInput;
        return generator;
    }

    static GameObject Board(float offset)
    {
        // Named "Board" but tagged "Brain". Scripts that search by tag and the host's Find, which
        // matches by name, see different labels for this same object.
        GameObject board = Obj("Board", 0, 0, null, "Brain");
        BrainOfGame brainOfGame = board.AddComponent<BrainOfGame>();
        brainOfGame.playerPrefab = player;
        brainOfGame.nextLevelPrefab = levelCompleted;
        brainOfGame.winSound = Clip("Win");
        brainOfGame.playerPlaceSound = Clip("Place");
        BoardGenerator generator = board.AddComponent<BoardGenerator>();
        generator.tilePrefab = tile;
        // Callers pass 0.5 for the tutorial and 0.3 for GamePlay and DotInfinity.
        generator.offset = offset;
        generator.timeInterval = 3;
        generator.prefaceTutorial = preface;
        // Every board gets the same shared array of four tutorial popups, not a copy.
        generator.tutorialPopup = tutorialPopups;
        board.AddComponent<AudioSource>();
        return board;
    }

    // ---- registration ----

    public static void Register()
    {
        // The flag is set before any building, so a call made during registration returns at once.
        if (registered) return;
        registered = true;
        // Prefabs come first because the scene builders registered below read the prefab fields.
        RegisterPrefabs();
        SceneManager.Register("Splash", Splash);
        SceneManager.Register("InteractiveTutorial", InteractiveTutorial);
        SceneManager.Register("MainMenu", MainMenu);
        SceneManager.Register("WorldSelect", WorldSelect);
        SceneManager.Register("World", World);
        SceneManager.Register("GamePlay", GamePlay);
        SceneManager.Register("DotInfinitySelection", DotInfinitySelection);
        SceneManager.Register("DotInfinity", DotInfinity);
        SceneManager.Register("DotStudio", DotStudio);
        SceneManager.Register("Match22Demo", Match22Demo);
        SceneManager.Register("PurchasePro", PurchasePro);
        SceneManager.Register("PurchaseThankyou", PurchaseThankyou);
        SceneManager.Register("HowToPlay", HowToPlay);
        SceneManager.Register("Credits", Credits);
    }

    static void RegisterPrefabs()
    {
        // Makes these sprites ahead of time so that later lookups by these names find them in
        // Resources.
        foreach (string name in new[] { "VolumeOn", "VolumeOff", "NightModeOn", "NightModeOff" }) Sprite(name);
        // The "00" format gives two-digit names, DotShape_00 to DotShape_59.
        for (int i = 0; i < 60; i++) Sprite("DotShape_" + i.ToString("00"));

        // Kept local because it is only handed to RatePopup and Preface. Its Blur child stretches
        // 5 by 8 to cover the view.
        GameObject blur = Prefab("Blur", go =>
        {
            GameObject screen = Art("Blur", 0, 0, go.transform);
            screen.transform.localScale = new Vector3(5, 8, 1);
            screen.AddComponent<Flux>();
        });
        tile = Prefab("Tile", go =>
        {
            go.AddComponent<SpriteRenderer>().sprite = Sprite("Tile");
            go.AddComponent<BoxCollider2D>();
            TileInfo info = go.AddComponent<TileInfo>();
            // Two faces in this order, Dot then Square, for TileInfo to choose between.
            info.tileGFX = new[] { Sprite("Dot"), Sprite("Square") };
            info.star = Sprite("Star");
            RandomRotator rotator = go.AddComponent<RandomRotator>();
            // Each tile turns at a speed between 0.5 and 1.5.
            rotator.isSquare = true;
            rotator.minRotationSpeed = 0.5f;
            rotator.maxRotationSpeed = 1.5f;
        });
        player = Prefab("Player", go =>
        {
            go.tag = "Player";
            go.AddComponent<SpriteRenderer>().sprite = Sprite("Dot");
            go.AddComponent<BoxCollider2D>();
            go.AddComponent<PlayerTileInformation>();
            go.AddComponent<ColorSetter>();
            // Four connector children, one per side. All start inactive.
            foreach (string side in new[] { "DownConnector", "UpConnector", "RightConnector", "LeftConnector" })
                Art(side, 0, 0, go.transform).SetActive(false);
            // The touch-effect child starts inactive. Its PlayerTouchEffect is set to grow it to
            // 1.5 at speed 2.
            GameObject anim = Art("Anim", 0, 0, go.transform);
            anim.SetActive(false);
            PlayerTouchEffect effect = anim.AddComponent<PlayerTouchEffect>();
            effect.destinationScale = new Vector3(1.5f, 1.5f, 1);
            effect.speed = 2;
        });
        gameInput = Prefab("GameInput", go => go.AddComponent<GameInputController>());
        levelCompleted = Prefab("LevelCompletedPopup", go =>
        {
            go.tag = "Popup";
            go.AddComponent<PopupManager>();
            TextMesh winText = Text("WinText", "", 0, 1.5f, go.transform);
            winText.gameObject.AddComponent<WinTextManager>().winTextStr = new[] { "Awesome!", "Well done!", "Brilliant!" };
            GameObject next = Button("NextLevel", 0.8f, 0, go.transform);
            GameObject levelSelect = Button("LevelSelect", -0.8f, 0, go.transform);
            // The text and both buttons are handed to DelayedEnabler, which receives them after
            // they have been made as children.
            go.AddComponent<DelayedEnabler>().objects = new[] { winText.gameObject, next, levelSelect };
        });
        Prefab("WorldCompleted", go =>
        {
            go.tag = "Popup";
            go.AddComponent<PopupManager>();
            // The text is nested two deep: popup, then CongCard, then the text.
            Text("WorldCompletedText", "", 0, 0.5f, Obj("CongCard", 0, 0, go.transform).transform);
            Button("Rate", 0, 0, Obj("RateCard", 0, -2, go.transform).transform);
            Button("LevelSelect", -0.8f, -3.5f, go.transform);
            Button("OpenMainMenu", 0.8f, -3.5f, go.transform);
        });
        Prefab("PausePopup", go =>
        {
            go.tag = "Popup";
            go.AddComponent<PopupManager>();
            // The four buttons sit 1.2 apart from y 1.2 down to -2.4, and the same objects are
            // handed to ButtonAnimator.
            go.AddComponent<ButtonAnimator>().buttonList = new[]
            {
                Button("KillParent", 0, 1.2f, go.transform), Button("Restart", 0, 0, go.transform),
                Button("LevelSelect", 0, -1.2f, go.transform), Button("OpenMainMenuG2MM", 0, -2.4f, go.transform)
            };
            // Peek is tappable but has no "Button" tag. It carries HideUnhideController.
            Tappable("Peek", 2, -3.5f, go.transform).AddComponent<HideUnhideController>();
        });
        Prefab("AudioPopup", go =>
        {
            go.tag = "Popup";
            go.AddComponent<PopupManager>();
            // Both volume buttons have a child named "Text". Host.Find("Text") gives the first
            // active one in creation order, and "Text#1" picks the second by index.
            Text("Text", "", 0, 0, Button("VolumeUi", 0, 1, go.transform).transform);
            Text("Text", "", 0, 0, Button("VolumeMusic", 0, 0, go.transform).transform);
            Button("KillParent", 0, -1.2f, go.transform);
        });
        Prefab("RatePopup", go =>
        {
            go.tag = "Popup";
            go.AddComponent<PopupManager>();
            RateUs rateUs = go.AddComponent<RateUs>();
            rateUs.generateBlur = true;
            rateUs.blur = blur;
            rateUs.text1 = Prefab("RateText1", t => t.AddComponent<TextMesh>().text = "Enjoying the game?");
            rateUs.text2 = Prefab("RateText2", t => t.AddComponent<TextMesh>().text = "Please rate us");
            // Made with no parent, so these buttons are root objects, not children of the popup.
            rateUs.sure = Button("Rate", 0, 0, null);
            rateUs.notSure = Button("KillParent", 0, 0, null);
            // Heights for the two texts and two buttons. The buttons sit 1.2 apart, at -0.4 and
            // -1.6.
            rateUs.text1Pos = 1.5f;
            rateUs.text2Pos1 = 0.8f;
            rateUs.surePos1 = -0.4f;
            rateUs.noPos1 = -1.6f;
        });
        Prefab("RateLevelSelectPopup", go =>
        {
            go.AddComponent<SpriteRenderer>().sprite = Sprite("RateCard");
            Text("RateText", "Enjoying the game? Please rate us", 0, 1, go.transform);
            Button("Rate", 0, -0.4f, go.transform);
        });
        // Popups built by Popup: each gets the tag, back sprite and PopupManager, plus these
        // buttons stacked in the order given.
        Popup("BuySolver", "PurchasePro", "KillParent");
        Popup("SolverEarned", "KillParent");
        Popup("DotJourneyBuy", "PurchasePro", "KillParent");
        Popup("DotInfinityBuy", "PurchasePro", "KillParent");
        Popup("DotInfinityFeedback", "Feedback", "KillParent");
        Popup("DotStudioBuy", "PurchasePro", "KillParent");
        Popup("Collaborate", "LinkedIn", "KillParent");
        preface = Prefab("Preface", go =>
        {
            FirstTimePlaythrough first = go.AddComponent<FirstTimePlaythrough>();
            first.text = Prefab("PrefaceText", t => t.AddComponent<TextMesh>().text = "First time here? Learn to play.");
            // As in RatePopup, the yes and no buttons are made with no parent. Their heights come
            // from yesPos 0 and noPos -1.2.
            first.yesBtn = Button("LoadTuturial", 0, 0, null);
            first.noBtn = Button("Skip", 0, 0, null);
            first.blur = blur;
            first.textPos = 1.5f;
            first.yesPos = 0;
            first.noPos = -1.2f;
        });
        tutorialPopups = new GameObject[4];
        // Popups 0 to 2 carry a "LoadTuturial" button, and popup 3 carries "OpenMainMenu" instead.
        for (int i = 0; i < 4; i++) tutorialPopups[i] = Popup("TutorialPopup" + i, i < 3 ? "LoadTuturial" : "OpenMainMenu");
        levelButton = Prefab("Level", go =>
        {
            go.tag = "Level";
            go.AddComponent<SpriteRenderer>().sprite = Sprite("Level");
            go.AddComponent<BoxCollider2D>();
            go.AddComponent<LevelInformation>();
            go.AddComponent<ColorSetter>();
            ZoomInOut zoom = go.AddComponent<ZoomInOut>();
            // Zoom targets: 0.75 forward and 0.625 back.
            zoom.destinationScaleForward = 0.75f;
            zoom.destinationScaleBackward = 0.625f;
            zoom.speed = 5;
            // The Block child starts inactive, and the LevelNumber text starts empty.
            Art("Block", 0, 0, go.transform).SetActive(false);
            Text("LevelNumber", "", 0, 0, go.transform);
        });
        // Discs come from MakeDisc, and the same helper also builds the two demo discs inside
        // Match22Tutorial.
        disc = Prefab("Disc", go => MakeDisc(go));
        brain = Prefab("Brain", go => go.AddComponent<Brain>());
        Prefab("Match22Tutorial", go =>
        {
            Match22DemoTutorial tutorial = go.AddComponent<Match22DemoTutorial>();
            tutorial.textUp = Text("TextUp", "Tap the left disc twice", 0, 3, go.transform).gameObject;
            tutorial.textDown = Text("TextDown", "", 0, -3, go.transform).gameObject;
            tutorial.playBtn = Tappable("ContinueMatch22", 0, -4, go.transform);
            tutorial.playBtn.SetActive(false);
            DiscManager left = MakeDisc(Obj("Disc 0", -0.7f, 0, go.transform));
            DiscManager right = MakeDisc(Obj("Disc 1", 0.7f, 0, go.transform));
            // The left disc stores the right one at neighbour index 1, and the right stores the
            // left at index 3. These indices must stay paired with the discs' positions.
            left.neighbour[1] = right.gameObject;
            right.neighbour[3] = left.gameObject;
            // Colour and index lists for the four pies of each disc, in pie order 0 to 3.
            left.pieColor = new[] { 0, 3, 2, 1 };
            right.pieColor = new[] { 2, 3, 0, 1 };
            left.pieIndex = new[] { 0, 1, 2, 3 };
            right.pieIndex = new[] { 0, 1, 2, 3 };
            // Both demo discs start with discFilled set to true.
            left.discFilled = right.discFilled = true;
        });
        Prefab("Match22Download", go =>
        {
            Text("DownloadText", "Play the full game", 0, 1, go.transform);
            Tappable("OpenMatch22", 0, -1, go.transform).AddComponent<RandomRotatorMatch22>();
        });
        dotShape = Prefab("DotShape", go =>
        {
            go.tag = "DotShape";
            go.AddComponent<SpriteRenderer>().sprite = Sprite("DotShape");
            // The scale is set on the prefab root itself, since this object is built by hand
            // rather than through Art.
            go.transform.localScale = new Vector3(0.6f, 0.6f, 1);
            go.AddComponent<BoxCollider2D>();
            // The Select child starts inactive.
            Art("Select", 0, 0, go.transform).SetActive(false);
        });
        ripple = Prefab("Ripple", go =>
        {
            go.AddComponent<SpriteRenderer>().sprite = Sprite("Ripple");
            // Used as the child that EnableChild receives in HowToPlay.
            go.AddComponent<ZoomInOut>().speed = 2;
        });
    }

    static DiscManager MakeDisc(GameObject go)
    {
        go.tag = "Disc";
        go.AddComponent<SpriteRenderer>().sprite = Sprite("Disc");
        go.AddComponent<BoxCollider2D>();
        // The four pie children "Pie:0" to "Pie:3" are added before DiscManager, so they already
        // exist when the component is attached.
        for (int i = 0; i < 4; i++) Art("Pie:" + i, 0, 0, go.transform);
        return go.AddComponent<DiscManager>();
    }

    // ---- scenes, one method each ----

    static void Splash()
    {
        // A camera comes first in every scene builder.
        Camera();
        GameObject splash = Obj("SplashScreenManager", 0, 0);
        SplashScreenManager manager = splash.AddComponent<SplashScreenManager>();
        manager.quadGFX = Sprite("Quad");
        manager.quadGenerateAudio = Clip("QuadAppear");
        GameObject studioName = Obj("StudioName", 0, 0, splash.transform);
        Text("Text0", "Example", -0.5f, 0, studioName.transform);
        Text("Text1", "Game Studio", 0.5f, 0, studioName.transform);
        // The studio-name texts start hidden under an inactive parent.
        studioName.SetActive(false);
        splash.AddComponent<NotifInit>();

        // Most service components are on one object tagged "Saver", together with DontDestroy.
        GameObject saver = Obj("LevelStateSaver", 0, 0, null, "Saver");
        saver.AddComponent<SaveLevelInformation>();
        saver.AddComponent<AdvertisementManager>();
        saver.AddComponent<AdmobHelper>();
        saver.AddComponent<CompleteProject.Purchaser>();
        saver.AddComponent<LocalizationManager>();
        saver.AddComponent<Provider>();
        saver.AddComponent<DontDestroy>();
        // InputManager gets the click clip, and its object carries an AudioSource.
        GameObject input = Obj("InputManager", 0, 0, null, "InputManager");
        input.AddComponent<InputManager>().clickSound = Clip("Click");
        input.AddComponent<AudioSource>();
        GameObject music = Obj("MusicPlayer", 0, 0, null, "MusicPlayer");
        music.AddComponent<AudioSource>();
        music.AddComponent<MusicPlayerManager>().ambientSound = Clip("Ambient");
    }

    static void InteractiveTutorial()
    {
        Camera();
        Board(0.5f);
        Text("Counter", "", 0, 4.4f);
        Text("TutorialText", "", 0, 3.2f);
        Generator();
        Obj("DotStudioColor", 0, 0).AddComponent<DotStudioColor>().dotStudioColor = ShapeColors();
    }

    static void MainMenu()
    {
        Camera();
        GameObject back = Art("Back", 0, 0, null, "Untagged", 5);
        // Placed at z 10, behind everything at z 0 from the camera's view, and scaled 5 to fill
        // the view.
        back.transform.position = new Vector3(0, 0, 10);
        back.AddComponent<Flux>();
        Generator();
        // A tappable with a TextMesh added, so the title shows a sprite named GameName as well as
        // text.
        GameObject gameName = Tappable("GameName", 0, 3.2f, null, "Untagged", 2.3f);
        gameName.AddComponent<TextMesh>().text = "Connect the Dots";
        gameName.AddComponent<Flux>();
        GameObject modes = Obj("GameModes", 0, 0);
        string[] modeNames = { "DotJourney", "DotInfinitySelection", "DotStudio", "MoreGamesInteractive" };
        // Four mode buttons at 0.9 scale, from y 1.8 down to -1.8 in steps of 1.2.
        for (int i = 0; i < modeNames.Length; i++) Button(modeNames[i], 0, 1.8f - i * 1.2f, modes.transform, 0.9f);
        modes.AddComponent<GameModeDirector>();
        // Top row at y 4.4, at x -2.2, -0.75, 0.75 and 2.2. MoreGames sits below the right end.
        Button("PurchasePro", -2.2f, 4.4f);
        Button("NightMode", -0.75f, 4.4f).AddComponent<Flux>();
        Button("Volume", 0.75f, 4.4f).AddComponent<VolumeManager>();
        Button("OpenRatePopup", 2.2f, 4.4f);
        Button("MoreGames", 2.2f, 3.2f);
        string[] sliding = { "Tutorial", "Credits", "Share", "Feedback" };
        for (int i = 0; i < sliding.Length; i++)
        {
            // All four sliding items start at the same spot, (0, -6). Their place in the row comes
            // only from the flags below.
            GameObject item = Button(sliding[i], 0, -6);
            GameObject underline = Art("UnderLine", 0, -0.7f, item.transform, "Underline");
            // The underline exists but its sprite starts disabled.
            underline.GetComponent<SpriteRenderer>().enabled = false;
            item.AddComponent<SlideInOut>();
            MenuItemInformation info = item.AddComponent<MenuItemInformation>();
            info.vertical = true;
            // Exactly one of the four position flags is true for each item: i 0 to 3 maps to
            // extreme left, left of middle, right of middle and extreme right.
            info.extremeLeft = i == 0;
            info.leftOfMiddle = i == 1;
            info.rightOfMiddle = i == 2;
            info.extremeRight = i == 3;
            info.unitsToMove = 1;
            info.speed = 2;
            // Only the last item, Feedback, gets an enable delay of 0.5.
            if (i == 3) item.AddComponent<EnableAfterTSeconds>().enableAfter = 0.5f;
        }
        GameObject banner = Tappable("InHouseBanner", 0, -3, null, "Banner", 1);
        // The collider is widened to 4 by 0.8, wider than the banner's sprite scale alone would
        // give.
        banner.GetComponent<BoxCollider2D>().size = new Vector2(4, 0.8f);
        foreach (string part in new[] { "BannerHeader", "BannerTitle", "BannerDescription", "BannerCTAText" }) Text(part, "", 0, 0, banner.transform);
        Art("BannerIcon", -1.6f, 0, banner.transform, "Untagged", 0.4f);
        Art("BannerCTA", 1.6f, 0, banner.transform, "Untagged", 0.4f);
        Banner bannerScript = banner.AddComponent<Banner>();
        bannerScript.appIcons = new[] { Sprite("AppIcon0"), Sprite("AppIcon1"), Sprite("AppIcon2") };
        bannerScript.donateIcon = Sprite("DonateIcon");
        bannerScript.rateIcon = Sprite("RateIcon");
        bannerScript.shareIcon = Sprite("ShareIcon");
        bannerScript.facebookIcon = Sprite("FacebookIcon");
        bannerScript.twitterIcon = Sprite("TwitterIcon");
        bannerScript.youtubeIcon = Sprite("YoutubeIcon");
        bannerScript.feedbackIcon = Sprite("FeedbackIcon");
        bannerScript.happinessIcon = Sprite("HappinessIcon");
    }

    static void WorldSelect()
    {
        Camera();
        Generator();
        for (int i = 0; i < 8; i++)
        {
            // Eight worlds in two columns and four rows: even i at x -1.3, odd i at x 1.3, and row
            // i/2 at y 2.7 - 1.8 × row. For example, world 5 lands at (1.3, -0.9).
            GameObject world = Tappable("World " + i, i % 2 == 0 ? -1.3f : 1.3f, 2.7f - (i / 2) * 1.8f, null, "World", 1.2f);
            world.AddComponent<ColorSetter>();
            world.AddComponent<WorldInformation>().worldNum = i;
            Text("Name", "", 0, 0.2f, world.transform).gameObject.AddComponent<WorldName>();
            Art("Lock", 0, -0.3f, world.transform, "Untagged", 0.3f);
            Text("Percentage", "", 0, -0.3f, world.transform).gameObject.AddComponent<PercentageManager>();
        }
        Button("PurchasePro", 2.2f, 4.4f);
        Button("Up", -2.2f, 4.4f);
    }

    static void World()
    {
        GameObject camera = Camera();
        camera.AddComponent<AudioSource>();
        // Five cards, matching the five page-counter dots made below.
        CameraMovement movement = camera.AddComponent<CameraMovement>();
        movement.speed = 3;
        movement.numOfCards = 5;
        movement.fwd = Clip("SwipeForward");
        movement.bck = Clip("SwipeBack");
        SwipeManager swipe = camera.AddComponent<SwipeManager>();
        // A horizontal swipe must cover at least 100 to count.
        swipe.minSwipeDistX = 100;
        swipe.clickSound = Clip("Click");
        GameObject pageCounter = Obj("PageCounter", 0, -4.5f, camera.transform);
        // Dots named "1" to "5" at x -1.2 to 1.2 in steps of 0.6. They are children of the camera,
        // so they move with it.
        for (int i = 1; i <= 5; i++) Art(i.ToString(), -1.2f + (i - 1) * 0.6f, 0, pageCounter.transform, "Untagged", 0.25f).AddComponent<PageCounterManager>();
        Button("Up", -2.2f, 4.5f, camera.transform);
        Text("WorldName", "", 0, 4.5f, camera.transform).gameObject.AddComponent<WorldNameSpriteChanger>();
        GameObject background = Art("Background", 0, 0, camera.transform, "Untagged", 4);
        // Local z 20 under the camera at -10 puts the background at world z 10, behind the level
        // buttons.
        background.transform.localPosition = new Vector3(0, 0, 20);
        LevelSpriteChanger changer = background.AddComponent<LevelSpriteChanger>();
        changer.userDefinedStar = true;
        // One background per world. The array length of 8 matches the eight worlds in WorldSelect.
        changer.levels = new Sprite[8];
        for (int i = 0; i < 8; i++)
        {
            changer.levels[i] = Sprite("WorldBackground" + i);
            // Each world art piece carries its world index, 0 to 7, in DestroyMe.
            Art("WorldArt " + i, 0, -4.9f, camera.transform, "Untagged", 0.3f).AddComponent<DestroyMe>().worldIndex = i;
        }
        BoardGenerator generator = Obj("Board", 0, 0).AddComponent<BoardGenerator>();
        // A grid of 8 rows and 5 columns of levelButton prefabs. This board has no BrainOfGame,
        // unlike the one from Board.
        generator.noOfRows = 8;
        generator.noOfColumns = 5;
        generator.tileSize = new Vector2(0.8f, 0.8f);
        generator.gapBetweenTiles = 2.5f;
        generator.level = levelButton;
    }

    static void GamePlay()
    {
        Camera();
        Board(0.3f);
        Generator();
        GameObject solver = Button("Solver", 0, -4.3f);
        // The Solver button holds a text child and a Ring art child. SolverManager gets the
        // SolverWhite sprite.
        solver.AddComponent<SolverManager>().solverWhite = Sprite("SolverWhite");
        Text("Text", "", 0, 0, solver.transform);
        Art("Ring", 0, 0, solver.transform);
        Button("Pause", 2.2f, 4.4f);
        Button("Restart", -2.2f, 4.4f);
        Text("LevelName", "", 0, 4.4f).gameObject.AddComponent<LevelName>();
        GameObject colors = Obj("DotStudioColor", 0, 0);
        // The same object carries both the sixty shape colours and LevelData.
        colors.AddComponent<DotStudioColor>().dotStudioColor = ShapeColors();
        colors.AddComponent<LevelData>();
    }

    static void DotInfinitySelection()
    {
        Camera();
        Button("DotInfinity", 0, 0, null, 1);
        Button("OpenMainMenu", -2.2f, 4.4f);
    }

    static void DotInfinity()
    {
        Camera();
        Board(0.3f);
        Generator();
        Text("RoundCounter", "", -1.5f, 4.4f).gameObject.AddComponent<DotInfinityCounter>();
        Text("LevelText", "", 1.5f, 4.4f).gameObject.AddComponent<LevelNameTextManager>();
        Button("DotInfinityFeedback", 2.2f, -4.4f);
        Button("OpenMainMenu", -2.2f, -4.4f);
        Obj("DotStudioColor", 0, 0).AddComponent<DotStudioColor>().dotStudioColor = ShapeColors();
    }

    static void DotStudio()
    {
        Camera();
        Obj("DotStudioItemContainer", 0, 0);
        Text("More", "More shapes coming soon", 0, 0);
        GameObject manager = Obj("DotStudioManager", 0, 0);
        GameObject pageCounter = Obj("PageCounter", 0, -4.5f, manager.transform);
        // Three page dots here, at x -0.6, 0 and 0.6.
        for (int i = 1; i <= 3; i++) Art(i.ToString(), -0.6f + (i - 1) * 0.6f, 0, pageCounter.transform, "Untagged", 0.25f).AddComponent<PageCounterManager>();
        manager.AddComponent<AudioSource>();
        DotStudioManager studio = manager.AddComponent<DotStudioManager>();
        studio.swipeFwdAudio = Clip("SwipeForward");
        studio.swipeBckAudio = Clip("SwipeBack");
        studio.dotStudioSaveBtn = Tappable("SaveDotStudio", -1.2f, -3.6f);
        studio.dotStudioResetBtn = Tappable("ResetDotStudio", 1.2f, -3.6f);
        studio.dotStudioUnlockBtn = Tappable("UnlockDotStudio", 0, -3.6f);
        // All three studio buttons start inactive.
        studio.dotStudioSaveBtn.SetActive(false);
        studio.dotStudioResetBtn.SetActive(false);
        studio.dotStudioUnlockBtn.SetActive(false);
        Obj("DotShapeGridCreator", 0, 0).AddComponent<DotShapeGridCreator>().dotShapePrefab = dotShape;
    }

    static void Match22Demo()
    {
        Camera();
        ColorConfig colors = Obj("ColorConfig", 0, 0).AddComponent<ColorConfig>();
        // Seven colours in a fixed order for ColorConfig.
        colors.allColor = new[]
        {
            new Color(0.91f, 0.3f, 0.44f), new Color(0.98f, 0.41f, 0), new Color(0.16f, 0.67f, 0.89f),
            new Color(0.11f, 0.75f, 0.53f), Color.white, Color.black, Color.white
        };
        GameObject creator = Obj("Creator", 0, 0, null, "Creator");
        creator.AddComponent<AudioSource>();
        creator.AddComponent<CheckAudioSetting>();
        GridCreator grid = creator.AddComponent<GridCreator>();
        // Uses the disc and brain prefabs from RegisterPrefabs, so this scene relies on them
        // having been built.
        grid.discPrefab = disc;
        grid.brainPrefab = brain;
        grid.zoomSpeed = 4;
        grid.zoomDelay = 0.3f;
        creator.AddComponent<GameplayManager>();
        Tappable("OpenMatch22", 0, -4.3f);
    }

    static void PurchasePro()
    {
        Camera();
        string[] values = { "Donate199", "Donate299", "Donate399", "Donate699" };
        // Four donate tappables tagged "DonateValue", not "Button", from y 1.8 down to -1.8.
        for (int i = 0; i < values.Length; i++) Tappable(values[i], 0, 1.8f - i * 1.2f, null, "DonateValue");
        ProTextAndCrown();
        Button("OpenMainMenu", -2.2f, 4.4f);
    }

    /// <summary>
    /// Shared by PurchasePro and PurchaseThankyou. Both place the same two texts and the crown at
    /// the top.
    /// </summary>
    static void ProTextAndCrown()
    {
        Text("ProText", "", 0, 3.6f).gameObject.AddComponent<ProTextSetter>().proTexts =
            new[] { "Support us and unlock everything", "Thank you for your support" };
        Art("Crown", 0, 4.4f, null, "Untagged", 0.5f).AddComponent<PremiumColorSetter>();
    }

    static void PurchaseThankyou()
    {
        Camera();
        Generator();
        ProTextAndCrown();
        Button("Rate", 0, 0, Obj("RateCard", 0, 0).transform);
        Button("OpenMainMenu", -2.2f, 4.4f);
    }

    static void HowToPlay()
    {
        Camera();
        // All three panels start at the same point (0, 2). Only their GetPosition index, 0 to 2,
        // tells them apart.
        for (int i = 0; i < 3; i++) Text("Panel " + i, "Step " + (i + 1), 0, 2).gameObject.AddComponent<GetPosition>().index = i;
        Text("TapText", "Tap or drag to connect", 0, -3).gameObject.AddComponent<TextBlinker>();
        WaveAnimation wave = Obj("Wave", 0, 0).AddComponent<WaveAnimation>();
        wave.transformChildren = new Transform[3];
        // Three wave dots at x -1, 0 and 1, children of the Wave object.
        for (int i = 0; i < 3; i++) wave.transformChildren[i] = Art("WaveDot" + i, -1 + i, 0, wave.transform, "Untagged", 0.4f).transform;
        // PulseDot receives the ripple prefab, so the ripple comes from RegisterPrefabs.
        Art("PulseDot", 0, -1.5f, null, "Untagged", 0.4f).AddComponent<EnableChild>().child = ripple;
        GameObject version = Obj("Version", 0, -4.6f);
        version.AddComponent<GUIText>().text = "v1";
        version.AddComponent<GuiCorrector>().fontSize = 0.2f;
        Button("OpenMainMenu", -2.2f, 4.4f);
    }

    static void Credits()
    {
        Camera();
        string[] buttons = { "Facebook", "Twitter", "Youtube", "LinkedIn", "Collaborate", "PrivacyPolicy" };
        // Six buttons in two columns (x -1 and 1) and three rows at y 2, 0.5 and -1.
        for (int i = 0; i < buttons.Length; i++) Button(buttons[i], i % 2 == 0 ? -1 : 1, 2 - (i / 2) * 1.5f);
        Button("OpenMainMenu", -2.2f, 4.4f);
        Basics basics = Obj("Basics", 0, 0).AddComponent<Basics>();
        // Basics gets the transforms of two cubes at y -3. Sequences gets a third cube at y -4.
        basics.cubeA = Art("CubeA", -1, -3, null, "Untagged", 0.3f).transform;
        basics.cubeB = Art("CubeB", 1, -3, null, "Untagged", 0.3f).transform;
        Obj("Sequences", 0, 0).AddComponent<Sequences>().target = Art("CubeC", 0, -4, null, "Untagged", 0.3f).transform;
    }
}
