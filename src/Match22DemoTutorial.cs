/*
 * Runs a two-tap tutorial: each click that hits a Disc collider is counted, the first two taps
 * rotate that disc, and the second swaps the instruction texts, shows the play button and clears
 * GameplayManager.discardInput.
 */
using UnityEngine;

public class Match22DemoTutorial : MonoBehaviour {

	public GameObject playBtn;
	int counter = 0;
    public GameObject textUp;
    public GameObject textDown;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			RaycastHit2D hit = Physics2D.Raycast (Camera.main.ScreenToWorldPoint (Input.mousePosition), Vector2.zero);
			if (hit.collider!=null && hit.transform.tag == "Disc") {
				counter++;
				// Taps after the second still raise counter, but they rotate nothing and do not
				// redo the setup, since counter is then above 2.
				if (counter <= 2)
					StartCoroutine (hit.transform.GetComponent<DiscManager> ()._rotateDisc (1, 15f));

				if (counter==2) 
				{
					textUp.GetComponent<TextMesh> ().text = "Wonderful!\nSee how the orange color on both the\ndisc is matched now.";
					textDown.GetComponent<TextMesh> ().text = "Come lets play Match 22";
					playBtn.SetActive (true);
					GameplayManager.discardInput = false;
				}
			}
		}
	}
}
