// Stand-in for the AdMob plug-in (GoogleMobileAds.Api), an ad service: an interstitial loads and
// shows for its ad unit id at once, with no network, and prints each step.
using UnityEngine.SceneManagement;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            SceneManager.Print("AdMob: interstitial loaded for " + adUnitId);
        }

        public bool IsLoaded() { return loaded; }

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            SceneManager.Print("AdMob: interstitial shown for " + adUnitId);
        }
    }
}
