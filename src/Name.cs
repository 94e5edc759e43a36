/*
 * Collects string constants that name scenes, buttons, banner parts, popup prefabs, sprites and
 * helper objects, so callers compare or look up by one shared value instead of a repeated literal.
 * In the shown code, DOT_STUDIO is compared with Scene.CURRENT_SCENE, BTN_RATE and BTN_KILL_PARENT
 * are child names passed to transform.Find, and PFB_GAME_EXIT, PFB_WORLD_COMPLETED and PFB_AUDIO
 * are matched with Contains against popup object names. Matching uses the exact text, so renaming
 * an object in a scene or prefab needs its constant changed too, and the reverse.
 */
using UnityEngine;
public class Name
{
    //game progress
    public const string DOT_JOURNEY = "DotJourney";
    public const string DOT_INFINITY_SELECTION = "DotInfinitySelection";
    public const string DOT_INFINITY = "DotInfinity";
    public const string DOT_STUDIO = "DotStudio";
    public const string MORE_GAME_PLAYABLE = "MoreGamesInteractive";
    //buttons::inside app
    public const string BTN_TUTORIAL = "Tutorial";
    public const string BTN_CREDITS = "Credits";
    public const string BTN_SHARE = "Share";
    public const string BTN_OPEN_RATE_POPUP = "OpenRatePopup";
    public const string BTN_RATE = "Rate";
    //buttons::main menu
    public const string BTN_NIGHT_MODE = "NightMode";
    public const string BTN_FACEBOOK = "Facebook";
    public const string BTN_TWITTER = "Twitter";
    public const string BTN_YOUTUBE = "Youtube";
    public const string BTN_COLLABORATE = "Collaborate";
    public const string BTN_LINKEDIN="LinkedIn";
    public const string BTN_MORE_GAMES = "MoreGames";
    public const string BTN_UP = "Up";
    public const string BTN_OPEN_MAIN_MENU = "OpenMainMenu";
    //buttons::gameplay
    public const string BTN_FEEDBACK = "Feedback";
    public const string BTN_PAUSE = "Pause";
    public const string BTN_SOLVER = "Solver";
    public const string BTN_RESTART = "Restart";
    public const string BTN_RESUME = "Resume";
    public const string BTN_LEVEL_SELECT = "LevelSelect";
    public const string BTN_NEXT_LEVEL = "NextLevel";
    public const string BTN_VOLUME = "Volume";
    /// <summary>
    /// These have the same text as the literal child names PopupManager looks up in the audio
    /// popup, so renaming one side means renaming the other.
    /// </summary>
    public const string BTN_VOLUME_UI = "VolumeUi";
    public const string BTN_VOLUME_MUSIC = "VolumeMusic";
    //buttons::popup
    public const string BTN_KILL_PARENT = "KillParent";
    public const string BTN_EXIT = "Exit";
    public const string BTN_DONATE_99 = "Donate99";
    public const string BTN_DONATE_199 = "Donate199";
    public const string BTN_DONATE_299 = "Donate299";
    public const string BTN_DONATE_399 = "Donate399";
    public const string BTN_DONATE_499 = "Donate499";
    public const string BTN_DONATE_699 = "Donate699";
    public const string BTN_LOAD_TUTORIAL = "LoadTuturial";
    public const string BTN_PURCHASE_PRO = "PurchasePro";
    public const string BTN_PRIVACY_POLICY = "PrivacyPolicy";

    public const string IN_HOUSE_BANNER = "InHouseBanner";
    //banner parts
    public const string BANNER_HEADER_TEXT = "BannerHeader";
    public const string BANNER_TITLE = "BannerTitle";
    public const string BANNER_DESCRIPTION = "BannerDescription";
    public const string BANNER_CTA = "BannerCTA";
    public const string BANNER_CTA_TEXT = "BannerCTAText";
    public const string BANNER_ICON = "BannerIcon";

    //popup
    public const string PFB_PAUSE_MENU = "PausePopup";
    public const string PFB_FIRST_TIME_TUTORIAL = "FirstTimeTutorialPopup";
    public const string PFB_LEVEL_COMPLETED = "LevelCompletedPopup";
    public const string PFB_RATE = "RatePopup";
    public const string PFB_RATE_LEVEL_SELECT = "RateLevelSelectPopup";
    public const string PFB_GAME_EXIT = "GameExitPopup";
    public const string PFB_DOT_INFINITY_BUY = "DotInfinityBuy";
    public const string PFB_DOT_INFINITY_FEEDBACK = "DotInfinityFeedback";
    public const string PFB_DOT_STUDIO_BUY = "DotStudioBuy";
    public const string PFB_BUY_SOLVER = "BuySolver";
    public const string PFB_UNLOCK_LEVEL = "DotJourneyBuy";
    public const string PFB_AUDIO = "AudioPopup";
    public const string PFB_WORLD_COMPLETED = "WorldCompleted";
    public const string PFB_SHOW_AD_DIALOG = "ShowAd";
    public const string PFB_SOLVER_EARNED = "SolverEarned";
    /// <summary>
    /// PFB_COLLABORATE has the same value as BTN_COLLABORATE, so the two strings can be told apart
    /// only by where they are used.
    /// </summary>
    public const string PFB_COLLABORATE = "Collaborate";

    public const string SPRITE_NIGHT_MODE_ON = "NightModeOn";
    public const string SPRITE_NIGHT_MODE_OFF = "NightModeOff";
    public const string SPRITE_VOLUME_ON = "VolumeOn";
    public const string SPRITE_VOLUME_OFF = "VolumeOff";

    public const string INPUT_MANAGER = "InputManager";
    public const string LEVEL_STATE_SAVER = "LevelStateSaver";
    public const string BLUR = "Blur";

    public const string PAGE_COUNTER = "PageCounter";

    public const string GAMEPLAY_TO_MAIN_MENU = "G2MM";

}
