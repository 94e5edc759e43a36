using UnityEngine;

public class HideUnhideController : MonoBehaviour {

	//Parent transfrom of the gameobject
	private Transform parentTransform;

	// Use this for initialization
	void Start () {
		parentTransform = transform.parent;
	}
	
	/// <summary>
	/// The object is detached before its parent is hidden, so it stays visible while pressed; the
	/// parent returns on release.
	/// </summary>
	void OnMouseDown() {
		transform.parent = null;
		parentTransform.gameObject.SetActive (false);
	}

	void OnMouseUp() {
		transform.parent = parentTransform;
		parentTransform.gameObject.SetActive (true);
	}
}
