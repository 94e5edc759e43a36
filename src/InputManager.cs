using UnityEngine;

/// <summary>
/// Routes taps on levels, worlds, buttons, donate values and banners, and handles the back key; it
/// survives scene loads.
/// </summary>
public class InputManager : MonoBehaviour {

	//get levelstatesaver from where this object will be generated, from main menu and world screen
	private GameObject levelStateSaver;
	private BrainOfGame brain;

	//clicking audio source
	public AudioClip clickSound;

	//code will execute if 20 hits are made on the game name
	private int gameNameHitCounter = 0;

	void Start(){
		// Splash loaded again brings a second copy, which removes itself.
		if (FindObjectsOfType<InputManager> ().Length > 1) {
			Destroy (gameObject);
			return;
		}
		levelStateSaver = GameObject.Find ("LevelStateSaver");
		DontDestroyOnLoad (gameObject);
	}

	void Update () {
		//if the mouse button is pressed
		if (Input.GetMouseButtonDown (0)) {

			//detect for collision
			RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
			if (hit.collider != null) {
				//if collided with a level, save its position in level state saver
				if (hit.transform.tag == "Level") {
					//play clicking sound
					gameObject.GetComponent<AudioSource> ().PlayOneShot (clickSound);
					bool check = levelStateSaver.GetComponent<SaveLevelInformation> ().CanLevelBeLoaded (hit.transform.gameObject);
					if (check){
						// Level objects must be named "<word> <number>"; the number after the
						// space is saved as the level to play.
						levelStateSaver.GetComponent<SaveLevelInformation> ().SaveLevel (int.Parse (hit.transform.name.Split (' ') [1]));
						Scene.loadLevel ("GamePlay");
					}
				} else if (hit.transform.tag == "World") {
					//play clicking sound
					gameObject.GetComponent<AudioSource> ().PlayOneShot (clickSound);

					//if a world coming after 3, then prompt to buy to unlock
					int worldIndex = int.Parse (hit.transform.name.Split (' ') [1]);
					// Worlds 0 to 3 are always open; higher worlds need a donation or show the
					// purchase prompt.
					if (worldIndex < 4) {
						levelStateSaver.GetComponent<SaveLevelInformation> ().SaveWorld (hit.transform.gameObject);
						Scene.loadLevel ("World");
					} else {
						if (!Pref.isDonationGiven ()) {
							GameObject.Instantiate (Provider.getPrefab ("DotJourneyBuy"), new Vector3(0,0,-5), Quaternion.identity);
						} else {
							levelStateSaver.GetComponent<SaveLevelInformation> ().SaveWorld (hit.transform.gameObject);
							Scene.loadLevel ("World");
						}
					}
				} else if (hit.transform.tag == "Button") {
					//play clicking sound
					gameObject.GetComponent<AudioSource> ().PlayOneShot (clickSound);
					ButtonActions.performButtonAction (hit.transform.gameObject);
				} else if (hit.transform.tag.Equals ("DonateValue")) {
					//play clicking sound
					gameObject.GetComponent<AudioSource> ().PlayOneShot (clickSound);
					// The 99 and 499 packs have no tap mapping here.
					if (hit.transform.name.Equals ("Donate199")) {
						AnalyticsTracker.clickedDonateAmount (1.99f);
						levelStateSaver.GetComponent<CompleteProject.Purchaser> ().purchaseProduct(InAppPurchaseStore.kProductIdDonate199);
					} else if (hit.transform.name.Equals ("Donate299")) {
						AnalyticsTracker.clickedDonateAmount (2.99f);
						levelStateSaver.GetComponent<CompleteProject.Purchaser> ().purchaseProduct(InAppPurchaseStore.kProductIdDonate299);
					} else if (hit.transform.name.Equals ("Donate399")) {
						AnalyticsTracker.clickedDonateAmount (3.99f);
						levelStateSaver.GetComponent<CompleteProject.Purchaser> ().purchaseProduct(InAppPurchaseStore.kProductIdDonate399);
					} else if (hit.transform.name.Equals ("Donate699")) {
						AnalyticsTracker.clickedDonateAmount (6.99f);
						levelStateSaver.GetComponent<CompleteProject.Purchaser> ().purchaseProduct(InAppPurchaseStore.kProductIdDonate699);
					}
				} else if (hit.transform.name == "GameName") {
					gameNameHitCounter++;
					// Exactly the 20th tap on the game name sets "StarEnabled"; more taps change
					// nothing.
					if (gameNameHitCounter == 20) {
						PlayerPrefs.SetInt ("StarEnabled", 1);
					}
				}  else if (hit.transform.tag == "Banner") {
					gameObject.GetComponent<AudioSource> ().PlayOneShot (clickSound);
					hit.transform.GetComponent<Banner> ().performBanerAction ();
				}

			}
		}

		//for detecting mobile back button
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			onBackPressed ();
		}
	}

	/// <summary>
	/// Moves back one step for the current scene; when no branch clears the flag, it loads the
	/// previous scene.
	/// </summary>
	public void onBackPressed() {
		GameObject activePopUp = GameObject.FindGameObjectWithTag ("Popup");
		bool loadPreviousScene = true;
		if (Scene.CURRENT_SCENE.Equals ("WorldSelect")) {
			//load Main Menu
			Scene.loadLevel("MainMenu");
			loadPreviousScene = false;
		} else if (Scene.CURRENT_SCENE.Equals ("World")) {
			//load World Select
			Scene.loadLevel("WorldSelect");
			loadPreviousScene = false;
		} else if (Scene.CURRENT_SCENE.Equals ("PurchaseThankyou")) {
			//load Main Menu
			Scene.loadLevel ("MainMenu");
			loadPreviousScene = false;
		} else if (Scene.CURRENT_SCENE.Equals ("DotInfinity")) {
			Scene.loadLevel ("MainMenu");
			loadPreviousScene = false;
		} else if (Scene.CURRENT_SCENE.Equals ("DotStudio")) {
			// In Dot Studio an open popup is closed first; otherwise the player returns to
			// gameplay or to the main menu.
			if (activePopUp != null) {
				Destroy (activePopUp);
			} else {
				if (Scene.PENULTIMATE_SCENE.Equals ("GamePlay")) {
					Scene.loadLevel ("GamePlay");
				} else {
					Scene.loadLevel ("MainMenu");
				}
			}

			loadPreviousScene = false;
		} else if(Scene.CURRENT_SCENE.Equals ("Match22Demo")) {
			Scene.loadLevel ("MainMenu");
			loadPreviousScene = false;
		} else if (Scene.CURRENT_SCENE.Equals ("MainMenu")) {
			//exit application
			Application.Quit();
		} else if (Scene.CURRENT_SCENE.Equals ("GamePlay")) {
			if (activePopUp != null) {
				//if the type of popup is LevelCompletedPopup, it means the player has controol to the game
				//that even includes mobile back button. hence, don't execute
				if (activePopUp.name.Contains ("LevelCompletedPopup")) {
					return;
				} else if (activePopUp.name.Contains ("ShowAd")) {
					return;
				}else if (activePopUp.name.Contains ("PausePopup")) {
					//if the type of popup is other than LevelCompletedPopup ex. PausePopup, Game may become slow
					//destroy popup and get control to the game
					Destroy (activePopUp);
				}
			} else {
				//if there is no open popup, make it instead of the pausing the game manually
				GameObject.Instantiate (Provider.getPrefab ("PausePopup"), Vector3.zero, Quaternion.identity);
			}
			loadPreviousScene = false;
		} else if(Scene.CURRENT_SCENE.Equals ("HowToPlay")) {
			Scene.loadLevel ("MainMenu");
			loadPreviousScene = false;
		} else if (Scene.CURRENT_SCENE.Equals ("Credits")) {
			// In Credits, back closes an open popup; with none open it falls through to the
			// previous scene.
			if (activePopUp != null) {
				Destroy (activePopUp);
				loadPreviousScene = false;
			}
		}

		Debug.Log ("Last Scene:" + Scene.PENULTIMATE_SCENE);
		if (loadPreviousScene) {
			Scene.loadLevel(Scene.PENULTIMATE_SCENE); 
		}
	}
}
