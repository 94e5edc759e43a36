using UnityEngine;
using System.Collections;

public class EnableChild : MonoBehaviour {

	//object to enable
	 
	public GameObject child;

	public Color color;
	// Use this for initialization
	void Start () {
		StartCoroutine(_childEnabler());
	}

	//this method will wait for 1 second and then instantiate the object which will fade out from the current object's 
	//position
	IEnumerator _childEnabler(){
		yield return new WaitForSeconds (1f);

		//instantiate object at the same position as the dot to generate fading outintro the background
		GameObject fadeGo = Instantiate (child, transform.position + new Vector3(0, 0, 10), transform.rotation);
		fadeGo.transform.name = transform.name + "Fade";

		Color currentColor = transform.GetComponent<SpriteRenderer>().color;

		//change the fading custom image's color correspondingly to the color that the image is on
		fadeGo.transform.GetComponent<SpriteRenderer> ().color = new Color (currentColor.r, currentColor.g, currentColor.b, 0.5019608f);
		fadeGo.transform.GetComponent<ZoomInOut> ().destinationScaleForward = transform.localScale.x * 1.7f;
		fadeGo.transform.GetComponent<ZoomInOut> ().destinationScaleBackward = transform.localScale.x * 1f;
	}
}
