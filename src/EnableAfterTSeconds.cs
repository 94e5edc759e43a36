using UnityEngine;

/// <summary>
/// Keeps the SlideInOut script off until enableAfter seconds have passed; the object must carry a
/// SlideInOut component.
/// </summary>
public class EnableAfterTSeconds : MonoBehaviour {

	//enable the script after this returned time
	public float enableAfter;

	void Awake(){
		//disable the slide in and out script initially 
		gameObject.GetComponent<SlideInOut> ().enabled = false;

		Invoke ("EnableScript", enableAfter);
	}

	//function to run when the script enable timer ends
	void EnableScript(){
		gameObject.GetComponent<SlideInOut> ().enabled = true;
	}

}
