/*
 * Static helpers turn game events into Unity Analytics custom events, keyed by the string
 * constants in the nested classes. Ending certain level numbers also reports a completed world,
 * and completing world 3 also reports the finished game. The class keeps no state, so its calls
 * need no particular order.
 */
using System.Collections.Generic;
using UnityEngine.Analytics;

public class AnalyticsTracker {

	public class AnalyticsEventName {
		public const string LEVEL_START = "LevelStart";
		public const string LEVEL_END = "LevelEnd";

		public const string WORLD_COMPLETED = "WorldCompleted";
		public const string GAME_COMPLETED = "GameCompleted";

		public const string IN_HOUSE_BANNER_SHOWED = "InHouseBannerShowed";
		public const string IN_HOUSE_BANNER_CLICKED = "InHouseBannerClicked";

		public const string DONATION_INTRO_SHOWN = "DonationIntroShowed";
		public const string DONATION_DETAIL_SHOWN = "DonationDetailShown";

		public const string GOOGLE_PLAY_DONATION_PERFORMED = "GooglePlayDonationPerformed";
		public const string PAYPAL_DONATION_PERFORMED = "PlaypalDonationPerformed";
	}

	public class AnalyticsEventParameter {
		public const string LEVEL_NUMBER = "LevelNumber";
		public const string WORLD_NUMBER = "WorldNumber";

		public const string IN_HOUSE_BANNER_NAME = "InHouseBannerName";

		public const string TIME_SPENT = "TimeSpent";
		public const string LEVEL_END_METHOD = "LevelEndMethod";

		public const string DONATE_AMOUNT = "DonateAmount";
	}

	/// <summary>
	/// These are the values callers pass as levelEndMethod to levelEnd, which sends whatever string
	/// it gets.
	/// </summary>
	public class LevelEndMethod {
		public const string LEVEL_COMPLETED = "LevelCompleted";
		public const string RESTART = "Restart";
		public const string EXIT = "Exit"; 
	}

	/// <summary>
	/// Each helper sends its event under its AnalyticsEventName, with its parameters where it has
	/// them.
	/// </summary>
	public static void levelStarted(int levelNumber){
		// Parameters go in a fresh dictionary of name to boxed value, the shape CustomEvent takes.
		Dictionary<string, object> dict = new Dictionary<string, object>();
		dict.Add(AnalyticsEventParameter.LEVEL_NUMBER,levelNumber);
		Analytics.CustomEvent(AnalyticsEventName.LEVEL_START, dict);
	}

	/// <summary>
	/// timeSpent is sent as given, and this code sets no unit for it.
	/// </summary>
	public static void levelEnd(int levelNumber,int timeSpent,string levelEndMethod){
		Dictionary<string, object> dict = new Dictionary<string, object>();
		dict.Add(AnalyticsEventParameter.LEVEL_NUMBER,levelNumber);
		dict.Add(AnalyticsEventParameter.TIME_SPENT,timeSpent);
		dict.Add(AnalyticsEventParameter.LEVEL_END_METHOD,levelEndMethod);
		Analytics.CustomEvent(AnalyticsEventName.LEVEL_END, dict);

		// These levels raise WorldCompleted after LevelEnd whatever the end method was, so a
		// restart or exit on level 159 still reports world 0. Level 639 gives world 3 and, through
		// worldCompleted, GameCompleted as well.
		if (levelNumber == 159)
			worldCompleted (0);
		else if (levelNumber == 319)
			worldCompleted (1);
		else if (levelNumber == 479)
			worldCompleted (2);
		else if (levelNumber == 639)
			worldCompleted (3);
	}

	public static void worldCompleted(int worldNumber){
		Dictionary<string, object> dict = new Dictionary<string, object>();
		dict.Add(AnalyticsEventParameter.WORLD_NUMBER,worldNumber);
		Analytics.CustomEvent(AnalyticsEventName.WORLD_COMPLETED, dict);
		// Only world 3 chains on to gameCompleted, while worlds 0 to 2 send just WorldCompleted.
		if(worldNumber == 3)
			gameCompleted ();

	}

	public static void gameCompleted() {
		Analytics.CustomEvent(AnalyticsEventName.GAME_COMPLETED);
	}

	/// <summary>
	/// adName is sent as the banner name, and Banner passes its getBannerName result here.
	/// </summary>
	public static void inHouseBannerShowed(string adName){
		Dictionary<string, object> dict = new Dictionary<string, object>();
		dict.Add(AnalyticsEventParameter.IN_HOUSE_BANNER_NAME,adName);
		Analytics.CustomEvent(AnalyticsEventName.IN_HOUSE_BANNER_SHOWED, dict);
	}

	public static void inHouseBannerClicked(string adName){
		Dictionary<string, object> dict = new Dictionary<string, object>();
		dict.Add(AnalyticsEventParameter.IN_HOUSE_BANNER_NAME,adName);
		Analytics.CustomEvent(AnalyticsEventName.IN_HOUSE_BANNER_CLICKED, dict);
	}

	public static void donationIntroShown() {
		Analytics.CustomEvent(AnalyticsEventName.DONATION_INTRO_SHOWN);
	}

	public static void donationDetailsShown() {
		Analytics.CustomEvent(AnalyticsEventName.DONATION_DETAIL_SHOWN);
	}

	/// <summary>
	/// Sends the GOOGLE_PLAY_DONATION_PERFORMED event with donateAmount as a float parameter,
	/// whereas the PayPal helper below sends its event with no amount.
	/// </summary>
	public static void clickedDonateAmount(float donateAmount) {
		Dictionary<string, object> dict = new Dictionary<string, object>();
		dict.Add(AnalyticsEventParameter.DONATE_AMOUNT,donateAmount);
		Analytics.CustomEvent(AnalyticsEventName.GOOGLE_PLAY_DONATION_PERFORMED, dict);
	}

	public static void clickedPaypalDonate() {
		Analytics.CustomEvent(AnalyticsEventName.PAYPAL_DONATION_PERFORMED);
	}
}
