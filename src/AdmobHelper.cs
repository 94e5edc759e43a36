using UnityEngine;

/// <summary>
/// Both calls are empty bodies, so nothing is requested or shown here.
/// </summary>
public class AdmobHelper : Singleton<AdmobHelper> {
	private const string admobExitSessionAdUnitId = "ca-app-pub-0000000000000000/0000000000";
	private const string admobBetweenLevelAdUnitId = "ca-app-pub-0000000000000000/0000000000";

	public void Awake() {
	}

	public void requestAdmobInterstitial(AdUnit adUnit) {

	}

	public void showAdmobInterstitial(AdUnit adUnit) {
	}
}
