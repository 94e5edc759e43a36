/*
 * Gates interstitials. It skips them after a donation, or while sessionCount is zero or less
 * unless noAdsFirstFiveSession is false, and otherwise asks AdmobHelper to show one.
 */
using UnityEngine;

public class AdvertisementManager : Singleton<AdvertisementManager> {

	private float lastAdDisplayedTime = 0;
	private const float DURATION_BETWEEN_AD_REQUEST = 0;

	public void loadInterstitial(AdUnit adUnit,bool noAdsFirstFiveSession = true) {
		if(Pref.isDonationGiven()) 
			return;

		if(noAdsFirstFiveSession && SplashScreenManager.sessionCount <= 0) {
			return;
		}

		float sessionTime = Time.time;
		if(sessionTime - lastAdDisplayedTime < DURATION_BETWEEN_AD_REQUEST && lastAdDisplayedTime != 0)
			return;
				
		AdmobHelper.Instance.showAdmobInterstitial(adUnit);
		// This is recorded even when AdmobHelper had no loaded ad to show.
		lastAdDisplayedTime = Time.time;
	}
}
