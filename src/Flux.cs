/*
 * Applies a night or day look, read from the FluxState PlayerPrefs key (1 means night), to the
 * main camera and to this object according to its name and components. Both Start and the public
 * applyFlux read the key, so calling applyFlux after the key changes restyles the object.
 */
using UnityEngine;

public class Flux : MonoBehaviour {

	bool isNightMode;

	// Use this for initialization
	void Start () {

		//get the flux from PlayerPrefs
		isNightMode = PlayerPrefs.GetInt ("FluxState", 0) == 1;
		applyFlux ();

	}

	//change the UI's to night flux
	public void applyFlux() {
		// Re-read on every call so that outside changes to FluxState take effect.
		isNightMode = PlayerPrefs.GetInt ("FluxState", 0) == 1;

		if (isNightMode) {
			Camera.main.GetComponent<Camera> ().backgroundColor = new Color (0.26666668f, 0.26666668f, 0.26666668f, 1.0f);

			// Objects whose name contains NightMode swap their sprite from Resources, while Blur
			// and Back need exact names.
			if(gameObject.name.Contains("NightMode")) {
				gameObject.GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite>("NightModeOn");
			}

			if(gameObject.name.Equals("Blur")) {
				gameObject.GetComponent<SpriteRenderer> ().color = new Color (0.26666668f, 0.26666668f, 0.26666668f, 1.0f);
			}

			if(gameObject.name.Equals("Back")) {
				gameObject.GetComponent<SpriteRenderer> ().color = new Color (0.26666668f, 0.26666668f, 0.26666668f, 1.0f);
			}

			// Any TextMesh turns white at night and black by day.
			if(gameObject.GetComponent<TextMesh>() != null) {
				gameObject.GetComponent<TextMesh>().color = Color.white;
			}
		} else {
			Camera.main.GetComponent<Camera> ().backgroundColor = Color.white;

			if(gameObject.name.Contains("NightMode")) {
				gameObject.GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite>("NightModeOff");
			}

			if(gameObject.name.Equals("Blur")) {
				gameObject.GetComponent<SpriteRenderer> ().color = Color.white;
			}

			if(gameObject.name.Equals("Back")) {
				gameObject.GetComponent<SpriteRenderer> ().color = Color.white;
			}

			if(gameObject.GetComponent<TextMesh>() != null) {
				gameObject.GetComponent<TextMesh>().color = Color.black;
			}
		}
	}
}
