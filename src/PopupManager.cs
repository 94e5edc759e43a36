/*
 * Keeps one popup at a time: on Awake it moves itself to z -2 and destroys every object tagged
 * Popup whose name differs from its own. Start then customizes by name: once the game is rated,
 * the exit popup drops the Rate button and moves KillParent into its place; the world-completed
 * popup builds its text from the world's name and shows or hides the rate card; and the audio
 * popup labels the UI and music volumes On or Off.
 */
using UnityEngine;

public class PopupManager : MonoBehaviour {

	// Use this for initialization
	void Awake() {
        this.transform.position = new Vector3(0,0,-2);
        GameObject[] popups = GameObject.FindGameObjectsWithTag("Popup");
        for(int i =0; i < popups.Length; i++)
        {
            // Popups with the same name as this one, including itself, are kept, so a second copy
            // of the same prefab is not removed.
            if (!popups[i].name.Equals(this.transform.name))
                Destroy(popups[i]);
        }
    }

	void Start () {
        if(this.transform.name.Contains(Name.PFB_GAME_EXIT))
        {
            // Any nonzero rating flag counts here, while the world-completed branch below tests
            // for exactly 1.
            if (PlayerPrefs.GetInt (Pref.IS_GAME_RATED,0) != 0) {
                Transform from = transform.Find (Name.BTN_RATE);
                Transform to = transform.Find (Name.BTN_KILL_PARENT);
                // The close button takes the Rate button's position before Rate is removed, so the
                // popup shows no empty gap.
                to.transform.position = from.position;
                from.gameObject.SetActive(false);
                Destroy(from.gameObject);
            }
        }
        else if(this.transform.name.Contains(Name.PFB_WORLD_COMPLETED))
        {
			TextMesh congText = transform.Find ("CongCard").Find ("WorldCompletedText").GetComponent<TextMesh>();
			GameObject saver = GameObject.FindGameObjectWithTag("Saver");

			string text = "You have successfully completed\n";
			// worldNum indexes Constants.worldName, so it must be within that array's range.
			text += "\""+Constants.worldName[saver.GetComponent<SaveLevelInformation>().worldNum]+"\"\n\n";
			text+= "I hope you had lots of fun playing\nFind A Way.It gives me immense\nsatisfaction knowing players are enjoying\nthe game.";
			congText.text = text;

			Transform rateCard = transform.Find ("RateCard");
			Transform congCard = transform.Find ("CongCard");
			// With the rate card hidden, the congratulation card moves down to y -1.27; otherwise
			// it stays at y 0 with the rate card shown.
			if (PlayerPrefs.GetInt (Pref.IS_GAME_RATED,0) == 1) {
				rateCard.gameObject.SetActive (false);
				congCard.position = new Vector3 (0, -1.27f, -4);
			} else {
				rateCard.gameObject.SetActive (true);
				congCard.position = new Vector3 (0, 0, -4);
			}
        }
        else if (this.transform.name.Contains(Name.PFB_AUDIO))
        {
            // Values below 0.5 read as Off, and a missing key defaults to 1, which reads as On.
            transform.Find("VolumeUi").Find("Text").GetComponent<TextMesh> ().text = "UI - "+ (PlayerPrefs.GetFloat(Pref.UI_VOLUME_STATUS,1)<0.5?"Off":"On");
            transform.Find("VolumeMusic").Find("Text").GetComponent<TextMesh> ().text = "Music - "+ (PlayerPrefs.GetFloat(Pref.MUSIC_VOLUME_STATUS, 1)<0.5?"Off":"On");
        }
    }
}
