/*
 * String keys for PlayerPrefs entries covering first run, world completion, volume, solver counts,
 * rating, sharing, donation and Dot Studio, plus isDonationGiven, which reports whether a donation
 * flag is set. The shown callers read IS_GAME_RATED, UI_VOLUME_STATUS, MUSIC_VOLUME_STATUS and
 * IS_DONATION_GIVEN through these constants. The stored key is the string value, so changing a
 * value loses access to data saved under the old one.
 */
using UnityEngine;
public class Pref
{
    public const string FIRST_TIME = "FirstTimer";
    public const string FLUX_STATE = "FluxState";
    //WORLD
    public const string WORLD_1_COMPLETED = "World1LevelCompleted";
    /// <summary>
    /// Each value is a saved key, so it must stay exactly as written for existing progress to be
    /// found.
    /// </summary>
    public const string WORLD_2_COMPLETED = "World1Leve2Completed";
    public const string WORLD_3_COMPLETED = "World1Leve3Completed";
    public const string WORLD_4_COMPLETED = "World1Leve4Completed";
    public const string WORLD_5_COMPLETED = "World1Leve5Completed";
    public const string WORLD_6_COMPLETED = "World1Leve6Completed";
    public const string WORLD_7_COMPLETED = "World1Leve7Completed";
    public const string WORLD_8_COMPLETED = "World1Leve8Completed";
    public const string WORLD_9_COMPLETED = "World1Leve9Completed";
    public const string WORLD_10_COMPLETED = "World1Leve10Completed";
    public const string WORLD_11_COMPLETED = "World1Leve11Completed";
    public const string WORLD_12_COMPLETED = "World1Leve12Completed";

    //VOLUME
    public const string VOLUME_STATUS = "VolumeStatus";
    public const string UI_VOLUME_STATUS = "UiVolumeStatus";
    public const string MUSIC_VOLUME_STATUS = "MusciVolumeStatus";

    //SOLVER::
    public const string NUM_OF_SOLVER = "NumOfSolver";
    public const string LEVEL_SOLVED_TO_ADD_SOLVER = "CounterSolver";

    //RATE GAME
    public const string IS_GAME_RATED = "RateStatus";
    public const string IS_GAME_SHARED = "IsGameShared";
    
    //DONATE
    public const string IS_DONATION_GIVEN = "DonateStatus";

    //COLOR SETTER
    public const string IS_STAR_ENABLED = "StarEnabled";

    //SHARE
    public const string IS_FB_LIKED = "IsFbLiked";
    public const string IS_TWITTER_FOLLWED = "IsTwitterFollowed";
    public const string IS_YOUTUBE_SUSCRIBED ="IsYouTubeSuscribed";
    public const string IS_FEEDBACK_GIVEN = "IsFeedGiven";
    public const string IS_PREFACE_SHOWN = "prefaceShown";

    //DOT STUDIO
    public const string IS_DOT_STUDIO_ACTIVATED = "IsDotStudioActivated";
    public const string DOT_STUDIO_SELECTED_SHAPE_INDEX = "DotStudioSelectedShapeIndex";
    
    /// <summary>
    /// Returns true when any of five literal keys or IS_DONATION_GIVEN holds exactly 1; any other
    /// stored value, 2 included, counts as not given. Purchaser.ProcessPurchase sets
    /// IS_DONATION_GIVEN to 1 as well as the product's own key, so any completed purchase makes
    /// this true.
    /// </summary>
    public static bool isDonationGiven()
    {
        // There is no early return, so every key is read on each call, and their order does not
        // change the result.
        bool t = false;
        if (PlayerPrefs.GetInt("com.gardedor.findaway.donate99", 0) == 1)
        {
            t = true;
        }
        if (PlayerPrefs.GetInt("com.gardedor.findaway.donate199", 0) == 1)
        {
            t = true;
        }
        if (PlayerPrefs.GetInt("com.gardedor.findaway.donate299", 0) == 1)
        {
            t = true;
        }
        if (PlayerPrefs.GetInt("com.gardedor.findaway.donate_399", 0) == 1)
        {
            t = true;
        }
        if (PlayerPrefs.GetInt("com.gardedor.findaway.donate499", 0) == 1)
        {
            t = true;
        }
        if (PlayerPrefs.GetInt(IS_DONATION_GIVEN, 0) == 1)
        {
            t = true;
        }
        return t;
    }

}
