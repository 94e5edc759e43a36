/*
 * Shows the world's completed-level count plus one out of 160, taking the world index from the
 * second space-separated word of the parent's name; for example a parent named "Page 3" gives
 * index 3.
 */
using UnityEngine;

public class PercentageManager : MonoBehaviour {

	// Use this for initialization
	void Start () {
        int index = int.Parse(this.transform.parent.name.Split(' ')[1]) ;
        SaveLevelInformation saveLevelInformation = GameObject.FindGameObjectWithTag("Saver").GetComponent<SaveLevelInformation>();
        this.gameObject.GetComponent<TextMesh>().text = (saveLevelInformation.maxLevelCompleted[index]+1).ToString()+"/160";
	}
	
}
