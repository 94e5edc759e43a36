/*
 * Holds shared static lookup data: link strings, two color palettes, world titles, and helpers
 * that load a shape sprite or turn an index or ColorName into a color. The class is never
 * instanced; other scripts index its arrays directly, so an out-of-range index throws at the
 * caller. ColorSetter and DotShapeGridCreator read from it.
 */
using UnityEngine;
public class Constants
{
    /// <summary>
    /// ButtonActions opens the same links through its own string literals, so editing a value here
    /// does not change what its buttons open.
    /// </summary>
    public const string ZALVAREN_GAMES_FACEBOOK_PAGE = "http://wwww.facebook.com/ExampleGameStudio";
    public const string ZALVAREN_GAMES_TWITTER_PAGE = "https://twitter.com/ExampleGameStudio";
    public const string ZALVAREN_GAMES_YOUTUBE_PAGE = "https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID";
    public const string PLAYSTORE_DEVELOPER_PAGE = "http://smarturl.it/examplegamestudio";
    public const string LINKEDIN_PAGE = "https://in.linkedin.com/in/example-developer";
    public const string SUPPORT_EMAIL = "support@examplegamestudio.example";
    public const string FIND_A_WAY_STORE_URL = "http://smarturl.it/findawaygame";
    /// <summary>
    /// Unlike its neighbours, this is a static field rather than a const, so it can be reassigned
    /// at run time.
    /// </summary>
    internal static string MATCH_22_URL = "http://smarturl.it/match22";
    public const string PRIVACY_POLICY_URL = "http://examplegamestudio.example/privacy/privacy-policy-find-a-way.html";
    /// <summary>
    /// Each value equals the dotColor index that getColorFor returns for it, from Color1 = 0 to
    /// Color12 = 11.
    /// </summary>
    public enum ColorName
    {
        Color1 = 0,
        Color2,
        Color3,
        Color4,
        Color5,
        Color6,
        Color7, 
        Color8, 
        Color9,
        Color10,
        Color11,
        Color12
    };

    public static Sprite getSpriteOfIndex(int index)
    {
        // Indices below 10 are padded to two digits: 7 loads "DotShape_07" and 12 loads
        // "DotShape_12".
        if (index < 10)
            return Resources.Load<Sprite>("DotShape_0"+index.ToString());

        return Resources.Load<Sprite>("DotShape_" + index.ToString());
    }

    public static Color defaultColor = Color.red;

    /// <summary>
    /// Entries hold 0–255 channel values; they are meant to be read through getDotStudioColor,
    /// which scales r, g and b to 0–1.
    /// </summary>
    public static Color[] dotStudioColor = new Color[]
    {
    new Color(255f, 255f, 255f, 255f),   //White
    new Color(166f, 52f, 44f, 255f),     // Red
    new Color(299f, 299f, 299f, 255f),
    new Color(207f, 80f, 70f, 255f),
    new Color(60f, 200f, 216f, 255f),    // Background Blue

    new Color(85f, 160f, 98f, 255f),    // Green

    //6
    new Color(134f, 84f, 34f, 255f),    // Burown
    new Color(48f, 74f, 93f, 255f),    // Blue

    //8
    new Color(214f, 83f, 72f, 255f),    // Red

    new Color(255f, 217f, 45f, 255f),
    new Color(247f, 178f, 58f, 255f),    // RedYellow



    new Color(230f, 230f, 230f, 255f),    // White

    new Color(70f, 80f, 93f, 255f),    // Blue

    new Color(117f, 76f, 36f, 255f),    // Burown
    new Color(154f, 209f, 75f, 255f),    // Green

    new Color(57f, 57f, 57f, 255f),
    new Color(235f, 235f, 235f, 255f),    // White1


    new Color(243f, 241f, 211f, 255f),    // White
    new Color(85f, 96f, 126f, 255f),    // Blue
    new Color(40f, 86f, 130f, 255f),    // Blue
    new Color(255f, 213f, 134f, 255f),    // NightedOrange
    new Color(85f, 96f, 128f, 255f),    // Blue
    new Color(255f, 213f, 134f, 255f),    // NightedOrange


    new Color(204f, 233f, 249f, 255f),

    new Color(170f, 193f, 72f, 255f),
    new Color(249f, 181f, 96f, 255f),

    new Color(231f, 156f, 58f, 255f),

    new Color(253f, 186f, 85f, 255f),

    new Color(247f, 178f, 58f, 255f),


    new Color(253f, 186f, 85f, 255f),
    new Color(112f, 84f, 42f, 255f),

    new Color(251f, 212f, 144f, 255f),

    new Color(164f, 111f, 64f, 255f),

    new Color(189f, 124f, 80f, 255f),

    new Color(253f, 186f, 85f, 255f),


    new Color(217f, 184f, 96f, 255f),

    new Color(229f, 166f, 65f, 255f),

    new Color(255f, 217f, 44f, 255f),

    new Color(238f, 198f, 25f, 255f),


    new Color(247f, 124f, 41f, 255f),

    new Color(249f, 181f, 28f, 255f),

    new Color(255f, 193f, 12f, 255f),

    new Color(255f, 193f, 12f, 255f),

    new Color(255f, 193f, 12f, 255f),


    new Color(249f, 215f, 113f, 255f),

    new Color(154f, 217f, 215f, 255f),

    new Color(0f, 179f, 227f, 255f),

    new Color(231f, 126f, 36f, 255f),
    new Color(73f, 94f, 109f, 255f),
    new Color(255f, 222f, 183f, 255f),

    new Color(170f, 150f, 140f, 255f),

    new Color(255f,145f,75f,255f),
    new Color(255f, 235f, 210f, 255f),

    new Color(170f, 131f, 89f, 255f),

    new Color(204f, 203f, 205f, 255f),

    new Color(255f, 235f, 210f, 255f),

    new Color(150f, 205f, 120f, 255f),
    new Color(159f, 137f, 118f, 255f),

    new Color(159f, 137f, 118f, 255f),

    new Color(255f, 105f, 95f, 255f),

    new Color(255f, 165f, 75f, 255f),

    new Color(126f, 92f, 96f, 255f),

    new Color(107f,103f,110f,255f),
    new Color(70f, 70f, 85f, 255f)
    };

    /// <summary>
    /// Twelve colors with channels already in 0–1. ColorSetter and getColorFor index this array
    /// directly, so world numbers used with it must stay within 0–11.
    /// </summary>
    public static Color[] dotColor = new Color[]
    {
    new Color(0.9137255f,0.29803923f,0.43529412f,1f),
    new Color(0.98039216f,0.4117647f,0f,1f),
    new Color(0.15686275f, 0.67058825f, 0.8901961f,1f),
    new Color(0.105882354f,0.7529412f,0.53333336f,1f),

    new Color(1,0.6745098f,0,1),

    new Color(0.8627451f,0.2509804f,0.23137255f,1f),
    new Color(0.35686275f, 0.69411767f, 0.18431373f,1),
     new Color(0.92156863f,0.39607844f,0.627451f,1),

    new Color(0.60784316f, 0.3254902f, 0.6117647f,1),

    new Color(0.54901963f, 0.4117647f, 0.32941177f,1),
    new Color(0.7490196f,0.6862745f,0.5019608f,1),
    new Color(0.34901962f, 0.19607843f, 0.23529412f,1),
    
    };

    /// <summary>
    /// Ten titles, at indices 0 to 9.
    /// </summary>
    public static string[] worldName = new string[]
    {
        "Oh look! A Dot",
        "So many Dots",
        "Dots! Dots everywhere",
        "Addicted to Dots",
        "Dots are my friends",
        "Drowning in Dots",
        "Beware of Dots!",
        "Dots are taking over",
        "Dots Apocalypse",
        "Dots! Last Stand"
    };

    public static Color getDotStudioColor(int index)
    {
        // Divides r, g and b by 255 and sets alpha to 1 whatever the stored alpha is. Entry 1,
        // (166, 52, 44), becomes about (0.651, 0.204, 0.173, 1).
        return new Color(dotStudioColor[index].r / 255, dotStudioColor[index].g / 255, dotStudioColor[index].b / 255, 1);
    }

    public static Color getColorFor(ColorName colorName)
    {
        switch (colorName)
        {
            case ColorName.Color1:
                return Constants.dotColor[0];
            case ColorName.Color2:
                return Constants.dotColor[1];
            case ColorName.Color3:
                return Constants.dotColor[2];
            case ColorName.Color4:
                return Constants.dotColor[3];
            case ColorName.Color5:
                return Constants.dotColor[4];
            case ColorName.Color6:
                return Constants.dotColor[5];
            case ColorName.Color7:
                return Constants.dotColor[6];
            case ColorName.Color8:
                return Constants.dotColor[7];
            case ColorName.Color9:
                return Constants.dotColor[8];
            case ColorName.Color10:
                return Constants.dotColor[9];
            case ColorName.Color11:
                return Constants.dotColor[10];
            case ColorName.Color12:
                return Constants.dotColor[11];
        }

        // Reached only for a value outside the twelve named members, such as (ColorName)12, which
        // returns black.
        return Color.black;
    }

}
