using UnityEngine;

/// <summary>
/// Shows a blur screen, then the dialog text, yes button and no button at 0.1-second steps so they
/// appear one after another.
/// </summary>
public class FirstTimePlaythrough : MonoBehaviour {

	//prefab game objects
	public GameObject text;
	public GameObject yesBtn;
	public GameObject noBtn;
	public GameObject blur;

	//position for text
	public float textPos;
	//position for yes Button
	public float yesPos;
	//position for no button
	public float noPos;

	// Use this for initialization
	void Start () {
		//create blur screen
		GameObject blurScreen = Instantiate (blur,new Vector3(0,0,-2), transform.rotation);

		//dialog form button and text will be generated after a certain delay
		Invoke ("GenerateText", 0f);
		// All three elements are placed at x = 0 and z = -5, in front of the blur at z = -2.
		Invoke ("GenerateYesBtn", 0.1f);
		Invoke ("GenerateNoBtn", 0.2f);
	}

	void GenerateText(){
		Instantiate (text, new Vector3 (0, textPos, -5), transform.rotation);
	}

	void GenerateYesBtn(){
		Instantiate (yesBtn, new Vector3 (0, yesPos, -5), transform.rotation);
	}

	void GenerateNoBtn(){
		Instantiate (noBtn, new Vector3 (0, noPos, -5), transform.rotation);
	}
}
