using UnityEngine;

/// <summary>
/// Per-scene setup, chosen by Scene.CURRENT_SCENE, plus a delayed pass that reveals underlines.
/// </summary>
public class Generator : MonoBehaviour {

	public GameObject gameInputManager;

	//stores number of underlines generated
	public int numOfUnderline = 5;
	private int numOfUnderlineGenerated = 0;

	//using rate of game to avoid any unnecessary rate popup
	private static bool rateShownThisSession = false;

	public int ctr;

	// Use this for initialization
	void Start () {

		GameObject audioPlayer = GameObject.FindGameObjectWithTag ("MusicPlayer");

		if (Scene.CURRENT_SCENE.Equals ("MainMenu")) {
			Scene.CURRENT_SCENE = "MainMenu";

			audioPlayer.GetComponent<MusicPlayerManager> ().playMusic ();

			// The rate popup shows on every fifth session, at most once per app run, and only
			// while "RateStatus" is still 0.
			if(SplashScreenManager.sessionCount > 0 && SplashScreenManager.sessionCount % 5 == 0
				&& PlayerPrefs.GetInt("RateStatus", 0) == 0 && !rateShownThisSession) {
				rateShownThisSession = true;
				//open rate popup
				GameObject.Instantiate (Provider.getPrefab ("RatePopup"), Vector3.zero, Quaternion.identity);
			}

			DotInfinityCounter.counter = 0;

		} else if (Scene.CURRENT_SCENE.Equals ("GamePlay")) {

			//invoke generation of input manager after a certain interval
			Invoke ("GenerateInputManager", 0.2f);

		} else if (Scene.CURRENT_SCENE.Equals ("InteractiveTutorial")) {

			//invoke generation of input manager after a certain interval
			Invoke ("GenerateInputManager", 0.2f);
		} else if (Scene.CURRENT_SCENE.Equals ("DotInfinity")) {

			//invoke generation of input manager after a certain interval
			Invoke ("GenerateInputManager", 0.2f);

			if (!Pref.isDonationGiven ()) {
				// Players without a donation get the endless-mode purchase prompt.
				GameObject.Instantiate (Provider.getPrefab ("DotInfinityBuy"), new Vector3(0,0,5), Quaternion.identity);
			}

		} else if(Scene.CURRENT_SCENE.Equals ("PurchaseThankyou")) {

			if (PlayerPrefs.GetInt ("RateStatus", 0) == 0) {
				// GameObject.Find returns only active objects, so "RateCard" must start active or
				// this call throws.
				GameObject.Find ("RateCard").SetActive (true);
			} else {
				GameObject.Find ("RateCard").SetActive (false);
			}

		} else if (Scene.CURRENT_SCENE.Equals ("WorldSelect")) {

			if (Pref.isDonationGiven()) {
				// "PurchasePro" must start active for the same reason, so it can be found before
				// it is hidden.
				GameObject.Find ("PurchasePro").SetActive(false);
			} else {
				GameObject.Find ("PurchasePro").SetActive(true);
			}
		}

		//invoke generation of underline after a certain interval
		Invoke ("UnderLineGenerated", 0.5f);
	}

	//function that will generate InputManager
	void GenerateInputManager(){
		Instantiate (gameInputManager, transform.position, transform.rotation);
	}

	//increment the number of underlines generated per call
	//once all underlines are generated, enable them altogether
	public void UnderLineGenerated(){
		numOfUnderlineGenerated++;
		Debug.Log (numOfUnderlineGenerated);
		// numOfUnderline counts the calls needed before the underlines show; Start makes one call,
		// so with the default of 5 other callers must supply four more.
		if (numOfUnderline == numOfUnderlineGenerated) {
			GameObject[] underlines = GameObject.FindGameObjectsWithTag ("Underline");
			for (int i = 0; i < underlines.Length; i++) {
				underlines [i].GetComponent<SpriteRenderer> ().enabled = true;
			}
		}
	}
}
