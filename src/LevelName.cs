/*
 * Shows levelNum plus one from LevelStateSaver's SaveLevelInformation, so 0 displays as "Level:
 * 1".
 */
using UnityEngine;

public class LevelName : MonoBehaviour {

	// Use this for initialization
	void Start () {
		gameObject.GetComponent<TextMesh> ().text = "Level: " + (GameObject.Find("LevelStateSaver").GetComponent<SaveLevelInformation>().levelNum + 1);
	}
}
