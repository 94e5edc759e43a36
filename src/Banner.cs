/*
 * An in-house promo banner that fills itself. On Start it builds a weighted list of banner types
 * from PlayerPrefs flags and donation state, and a static counter lets only every 25th instance
 * draw a type at random and fill its texts and icon. A tap calls performBanerAction, which runs
 * the matching ButtonActions or scene call, logs the click and destroys the banner. Other
 * instances destroy themselves, as do those for which every checked action except the Facebook
 * like is already done.
 */
using UnityEngine;
using System.Collections.Generic;

public class Banner : MonoBehaviour {

	public enum BannerType {
		APP,DOANTE,RATE,SHARE,FB_PAGE,TWITTER_PAGE,YOUTUBE_PAGE,FEEDBACK,HAPPINESS
	}

	private BannerType bannerType;

	/// <summary>
	/// appPackageNames, appNames, appDescriptions and the public appIcons are parallel by index, so
	/// entry i in each must describe the same app and appIcons needs at least as many entries.
	/// </summary>
	private string[] appPackageNames = new string[]{
		"com.gardedor.match22",
		"com.gardedor.quadpop",
		"com.gardedor.catchadot"
	};

	private string[] appNames =  new string[]{
		"Match 22",
		"Quadpop",
		"Catch A Dot"
	};

	private string[] appDescriptions = new string[]{
		"Your goal is simple, match all the discs",
		"Pop your way towards endless fun",
		"Dot is devious, dont let it escape"
	};

	public Sprite[] appIcons;

	/// <summary>
	/// Start fills this with the package names whose PlayerPrefs flag is still 0, and APP banners
	/// draw from it.
	/// </summary>
	private List<string> appsPendingForReview;
	public string currentAppPackageName;

	public Sprite donateIcon;
	public Sprite rateIcon;
	public Sprite shareIcon;
	public Sprite facebookIcon;
	public Sprite twitterIcon;
	public Sprite youtubeIcon;
	public Sprite feedbackIcon;
	public Sprite happinessIcon;

	private TextMesh headerText;
	private TextMesh titleText;
	private TextMesh descriptionText;
	private TextMesh bannerCtaText;
	private SpriteRenderer iconSpriteRenderer;

	/// <summary>
	/// Blanks every text and the icon at once, so nothing shows before Start decides what the
	/// banner holds or destroys it.
	/// </summary>
	void Awake() {
		headerText = transform.Find ("BannerHeader").GetComponent<TextMesh>();
		titleText = transform.Find ("BannerTitle").GetComponent<TextMesh>();
		descriptionText = transform.Find ("BannerDescription").GetComponent<TextMesh>();
		bannerCtaText = transform.Find ("BannerCTAText").GetComponent<TextMesh>();
		iconSpriteRenderer = transform.Find ("BannerIcon").GetComponent<SpriteRenderer> ();
			
		headerText.text = string.Empty;
		titleText.text = string.Empty;
		descriptionText.text = string.Empty;
		bannerCtaText.text = string.Empty;
		iconSpriteRenderer.sprite = null;
	}

	void Start () {
		headerText = transform.Find ("BannerHeader").GetComponent<TextMesh>();
		titleText = transform.Find ("BannerTitle").GetComponent<TextMesh>();
		descriptionText = transform.Find ("BannerDescription").GetComponent<TextMesh>();
		bannerCtaText = transform.Find ("BannerCTAText").GetComponent<TextMesh>();
		iconSpriteRenderer = transform.Find ("BannerIcon").GetComponent<SpriteRenderer> ();

		// Each entry is one ticket in the draw, so a type added twice is twice as likely.
		// HAPPINESS is always in, so the list is never empty.
		List<BannerType> bannerTypeCollection = new List<BannerType>();
		bannerTypeCollection.Add(BannerType.HAPPINESS);
		// Stays true only if no condition below clears it; the Facebook check is the one that adds
		// a type without clearing it.
		bool allowed = true;
		if (!Pref.isDonationGiven ()) {
			bannerTypeCollection.Add (BannerType.DOANTE);
			allowed = false;
		}

		// Missing keys read as 0, so an unset flag counts as not done. RATE goes in twice: with
		// every offer pending the list holds 12 entries and RATE has 2 of them.
		if (PlayerPrefs.GetInt("RateStatus", 0) == 0) {
			bannerTypeCollection.Add(BannerType.RATE);
			bannerTypeCollection.Add(BannerType.RATE);
			allowed = false;
		}
		if (PlayerPrefs.GetInt("IsGameShared", 0) == 0) {
			bannerTypeCollection.Add(BannerType.SHARE);
			allowed = false;
		}
		if (PlayerPrefs.GetInt("IsFbLiked",0) == 0) {
			bannerTypeCollection.Add(BannerType.FB_PAGE);
		}
		if (PlayerPrefs.GetInt("IsTwitterFollowed",0) == 0) {
			bannerTypeCollection.Add(BannerType.TWITTER_PAGE);
			allowed = false;
		}
		if (PlayerPrefs.GetInt("IsYouTubeSuscribed",0) == 0) {
			bannerTypeCollection.Add(BannerType.YOUTUBE_PAGE);
			allowed = false;
		}
		if (PlayerPrefs.GetInt("IsFeedGiven",0) == 0) {
			bannerTypeCollection.Add(BannerType.FEEDBACK);
			allowed = false;
		}

		appsPendingForReview = new List<string>();
		// Each unreviewed app adds one APP entry, so APP's weight grows with the number of pending
		// apps, up to 3.
		for (int i=0;i<appPackageNames.Length;i++) {
			if(PlayerPrefs.GetInt(appPackageNames[i],0) == 0) {
				bannerTypeCollection.Add(BannerType.APP);
				appsPendingForReview.Add(appPackageNames[i]);
				allowed = false;
			}
		}
		
		Debug.Log (bannerType);
		// Destroy is deferred until after the current frame's updates, so Start still runs on and
		// the counter below is incremented either way.
		if(allowed){
			Destroy(gameObject);
		}
		// The counter is static, shared by every Banner and kept across scene loads, so instances
		// 1 to 24 are destroyed and the 25th is filled.
		bannerRequestCounter++;
		if(bannerRequestCounter % BANNER_SHOW_FREQUENCY == 0) {
			// Random.Range with int bounds excludes the upper one, so any index from 0 to Count-1
			// can be picked.
			int bannerTypeIndex = Random.Range (0, bannerTypeCollection.Count);
			this.bannerType = bannerTypeCollection [bannerTypeIndex];

			AnalyticsTracker.inHouseBannerShowed (getBannerName ());
			if (bannerType == BannerType.APP) {
				// Picks a pending package, then finds its index in appPackageNames to read the
				// matching name, description and icon, and keeps the package for
				// performBanerAction.
				int appIndex = Random.Range (0, appsPendingForReview.Count);
				for (int i = 0; i < appPackageNames.Length; i++) {
					if (appPackageNames [i] == appsPendingForReview [appIndex]) {
						headerText.text = "More games from us";
						titleText.text = appNames [i];
						descriptionText.text = appDescriptions [i];
						bannerCtaText.text = "Download";
						iconSpriteRenderer.sprite = appIcons [i];

						currentAppPackageName = appPackageNames [i];
						break;
					}
				}
			} else if (bannerType == BannerType.DOANTE) {
				headerText.text = "We have something to say";
				titleText.text = "We Need Your Help";
				descriptionText.text = "Make a small contribution to support us";
				bannerCtaText.text = "Donate";
				iconSpriteRenderer.sprite = donateIcon;
			} else if (bannerType == BannerType.RATE) {
				headerText.text = "Do you have a moment?";
				titleText.text = "Rate Us";
				descriptionText.text = "We read each and every review";
				bannerCtaText.text = "Rate";
				iconSpriteRenderer.sprite = rateIcon;
			} else if (bannerType == BannerType.SHARE) {
				headerText.text = "Why have all the fun";
				titleText.text = "Share";
				descriptionText.text = "Let your family & friends have fun too";
				bannerCtaText.text = "Share";
				iconSpriteRenderer.sprite = shareIcon;
			} else if (bannerType == BannerType.FB_PAGE) {
				headerText.text = "Lets be friends";
				titleText.text = "Like On Facebook";
				descriptionText.text = "Join us on Fb to connect";
				bannerCtaText.text = "Facebook";
				iconSpriteRenderer.sprite = facebookIcon;
			} else if (bannerType == BannerType.TWITTER_PAGE) {
				headerText.text = "Tweet #GardeDor";
				titleText.text = "Follow On Twitter";
				descriptionText.text = "Stay updated for new games & features";
				bannerCtaText.text = "Twitter";
				iconSpriteRenderer.sprite = twitterIcon;
			} else if (bannerType == BannerType.YOUTUBE_PAGE) {
				headerText.text = "Videos are the best";
				titleText.text = "Suscribe On YouTube";
				descriptionText.text = "We have only 1 video till date :P";
				bannerCtaText.text = "YouTube";
				iconSpriteRenderer.sprite = youtubeIcon;
			} else if (bannerType == BannerType.FEEDBACK) {
				headerText.text = "We are listening";
				titleText.text = "Have a suggestion>";
				descriptionText.text = "Write to us, and we'll get it done";
				bannerCtaText.text = "Write";
				iconSpriteRenderer.sprite = feedbackIcon;
			} else if (bannerType == BannerType.HAPPINESS) {
				headerText.text = "Let us tell you a secret";
				titleText.text = "Happy To Have You";
				descriptionText.text = "Your are awesome and we hope\nyou have a wonderdul day.";
				iconSpriteRenderer.sprite = happinessIcon;

				// Only HAPPINESS has no action, so its call-to-action button and text are hidden;
				// the other types leave them as they were.
				transform.Find ("BannerCTA").gameObject.SetActive(false);
				transform.Find ("BannerCTAText").gameObject.SetActive(false);
			}

		} else {
			Destroy(gameObject);
		}
	}

	/// <summary>
	/// Runs the action for the current type, then logs the click and destroys the banner. HAPPINESS
	/// matches no branch but is still logged and destroyed.
	/// </summary>
	public void performBanerAction() {
		if (bannerType == BannerType.APP) {
			ButtonActions.openAppRate (currentAppPackageName);
		} else if (bannerType == BannerType.DOANTE) {
			Scene.loadLevel ("PurchasePro");
		} else if (bannerType == BannerType.RATE) {
			ButtonActions.openRate ();
		} else if (bannerType == BannerType.SHARE) {
			ButtonActions.openShare();
		} else if (bannerType == BannerType.FB_PAGE) {
			ButtonActions.openSocialChannel ("Facebook");
		} else if (bannerType == BannerType.TWITTER_PAGE) {
			ButtonActions.openSocialChannel ("Twitter");
		} else if (bannerType == BannerType.YOUTUBE_PAGE) {
			ButtonActions.openSocialChannel ("Youtube");
		} else if (bannerType == BannerType.FEEDBACK) {
			ButtonActions.openFeedback ();
		}

		AnalyticsTracker.inHouseBannerClicked (getBannerName ());
		Destroy (this.gameObject);
	}

	/// <summary>
	/// These names are sent to analytics. YOUTUBE_PAGE has no case and falls to the default string.
	/// </summary>
	private string getBannerName() {
		switch (bannerType) {
		case BannerType.APP:
			return "App";
		case BannerType.DOANTE:
			return "Donation";
		case BannerType.RATE:
			return "Rate";
		case BannerType.SHARE:
			return "Share";
		case BannerType.FEEDBACK:
			return "Feedback";
		case BannerType.FB_PAGE:
			return "Facebook";
		case BannerType.TWITTER_PAGE:
			return "Twitter";
		case BannerType.HAPPINESS:
			return "Happiness";
		default:
			return "Out Of This World";
		}
	}

	private static int bannerRequestCounter = 0;
	private static int BANNER_SHOW_FREQUENCY = 25;
}
