/*
 * Builds a rate prompt as children of this object unless the saved RateStatus is 1. An optional
 * blur backdrop appears at once, then text, a confirm button and a decline button at 0.1, 0.2 and
 * 0.3 seconds, so they show one after another. With generateBlur set, both text prefabs appear and
 * the first set of heights is used; without it only text2 appears, and the second heights are
 * used.
 */
using UnityEngine;

public class RateUs : MonoBehaviour {
	public GameObject text1, text2, sure, notSure, blur;
	public float text1Pos, text2Pos1, text2Pos2, surePos1, surePos2, noPos1, noPos2;
	public bool generateBlur;
	// Use this for initialization
	void Start () {
		int rateStatus = PlayerPrefs.GetInt("RateStatus", 0);
		// Any other stored value, including the default 0 when nothing is saved, shows the prompt.
		if(rateStatus == 1) return;

		if(generateBlur){
			//blur
			GameObject blurObj = Instantiate (blur, new Vector3 (0, 0, -1), transform.rotation);
			blurObj.transform.parent = transform;
		}
		Invoke("GenerateText", 0.1f);
		Invoke("GenerateSure", 0.2f);
		Invoke("GenerateNo", 0.3f);
	}

	void GenerateText(){
		if(generateBlur){
			GameObject textObj = Instantiate (text1, new Vector3 (0, text1Pos, -7), transform.rotation);
			textObj.transform.parent = transform;

			textObj = Instantiate (text2, new Vector3 (0, text2Pos1, -7), transform.rotation);
			textObj.transform.parent = transform;
		}else {
			//Text2
			GameObject text2Obj = Instantiate (text2, new Vector3 (0, text2Pos2, -7), transform.rotation);
			text2Obj.transform.parent = transform;
		}
	}

	void GenerateSure () {
		if(generateBlur){
			GameObject sureObj = Instantiate (sure, new Vector3 (0, surePos1, -7), transform.rotation);
			sureObj.transform.parent = transform;
		}else {
			GameObject sureObj = Instantiate (sure, new Vector3 (0, surePos2, -7), transform.rotation);
			sureObj.transform.parent = transform;
		}
	}

	void GenerateNo () {
		if(generateBlur){
			GameObject notSureObj = Instantiate (notSure, new Vector3 (0, noPos1, -7), transform.rotation);
			notSureObj.transform.parent = transform;
		}else {
			GameObject notSureObj = Instantiate (notSure, new Vector3 (0, noPos2, -7), transform.rotation);
			notSureObj.transform.parent = transform;
		}
	}

}
