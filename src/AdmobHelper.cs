/*
 * Each AdUnit maps to one InterstitialAd. Awake starts loads for both units, and
 * showAdmobInterstitial shows a loaded ad and puts a fresh request under the same key.
 */
using UnityEngine;
using System.Collections.Generic;
using GoogleMobileAds.Api;

/// <summary>
/// Keeps one interstitial loaded for each ad unit, shows it when asked and loads the next.
/// </summary>
public class AdmobHelper : Singleton<AdmobHelper> {
	private const string admobExitSessionAdUnitId = "ca-app-pub-0000000000000000/0000000000";
	private const string admobBetweenLevelAdUnitId = "ca-app-pub-0000000000000000/0000000000";

	private Dictionary<AdUnit, InterstitialAd> interstitials = new Dictionary<AdUnit, InterstitialAd>();

	public void Awake() {
		requestAdmobInterstitial (AdUnit.ADMOB_BETWEEN_LEVELS_INTERSTITIAL);
		requestAdmobInterstitial (AdUnit.ADMOB_EXIT_SESSION_INTERSTITIAL);
	}

	public void requestAdmobInterstitial(AdUnit adUnit) {
		// Any unit other than the exit-session one uses the between-level ID.
		string adUnitId = adUnit == AdUnit.ADMOB_EXIT_SESSION_INTERSTITIAL ? admobExitSessionAdUnitId : admobBetweenLevelAdUnitId;
		InterstitialAd interstitial = new InterstitialAd (adUnitId);
		interstitial.LoadAd (new AdRequest.Builder ().Build ());
		interstitials [adUnit] = interstitial;
	}

	public void showAdmobInterstitial(AdUnit adUnit) {
		// If the unit has no entry or its ad has not finished loading, nothing is shown and no new
		// load starts.
		if (interstitials.ContainsKey (adUnit) && interstitials [adUnit].IsLoaded ()) {
			interstitials [adUnit].Show ();
			requestAdmobInterstitial (adUnit);
		}
	}
}
