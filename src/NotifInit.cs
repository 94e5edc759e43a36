using UnityEngine;

/// <summary>
/// Start is empty, so this component does nothing at runtime.
/// </summary>
public class NotifInit : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
}
