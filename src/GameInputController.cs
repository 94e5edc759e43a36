using UnityEngine;

/// <summary>
/// Feeds held presses on tiles or the player to the board, and reports release on every frame with
/// no press.
/// </summary>
public class GameInputController : MonoBehaviour {

	private BrainOfGame brain;

	// Use this for initialization
	void Start () {
		//trigger events corresponding the tile the player touches
		brain = GameObject.Find ("Board").GetComponent<BrainOfGame> ();
		// Expects an object named "Board" with BrainOfGame in the scene when this starts.
		brain.PlacePlayerOnStartingPosition ();
	}

	// Update is called once per frame
	void Update () {
		
		if (Input.GetMouseButton (0)) {
			RaycastHit2D hit = Physics2D.Raycast (Camera.main.ScreenToWorldPoint (Input.mousePosition), Vector2.zero);
			if (hit.collider != null && (hit.transform.tag == "Tile" || hit.transform.tag == "Player")) {

				brain.TouchTile (hit.transform.gameObject);
			}
		} else {
			// Runs on every frame without a press, not only on the frame the press ends.
			brain.TileTouchRemoved (); 
		}

	}

}
