using UnityEngine;

public class PercentageManager : MonoBehaviour {

	// Use this for initialization
	void Start () {
        int index = int.Parse(this.transform.parent.name.Split(' ')[1]) ;
        SaveLevelInformation s = GameObject.FindGameObjectWithTag("Saver").GetComponent<SaveLevelInformation>();
        this.gameObject.GetComponent<TextMesh>().text = (s.maxLevelCompleted[index]+1).ToString()+"/160";
	}
	
}
