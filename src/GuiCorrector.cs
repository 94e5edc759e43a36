using UnityEngine;

/// <summary>
/// Scales the font with screen width: with fontSize 0.2 and a 1080-pixel-wide screen the result is
/// 1080 * 0.05 = 54.
/// </summary>
public class GuiCorrector : MonoBehaviour {

	//font size of the text
	//manipulated across different platfrom
	public float fontSize;

	// Use this for initialization
	void Start () {
		//setting font size
		fontSize = fontSize/4;

		//manipulate based on device width
		GetComponent<GUIText> ().fontSize = (int) ((Screen.width) * fontSize);
 	}

}
