/*
 * In Awake, reads levelNum from the Saver-tagged object's SaveLevelInformation and shows it plus
 * one after "Lvl: ", so 4 displays as "Lvl: 5".
 */
using UnityEngine;

public class LevelNameTextManager : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		SaveLevelInformation saveLevelInformation = GameObject.FindGameObjectWithTag("Saver").GetComponent<SaveLevelInformation>();
		gameObject.GetComponent<TextMesh> ().text = "Lvl: " + (saveLevelInformation.levelNum + 1);
	}
}
