/*
 * Each instance picks a random interval of 0.5 to 3 seconds and a speed, then repeatedly starts a
 * single 90-degree UtilityClass.Rotate turn.
 */
using UnityEngine;

public class RandomRotatorMatch22 : MonoBehaviour {

	public float rotationIntervalInterval,rotationSpeed;

	void Start()
	{
		rotationIntervalInterval = Random.Range (0.5f, 3f);
		rotationSpeed = Random.Range (2f, 7f);
		InvokeRepeating ("ShakeTheObject", 0, rotationIntervalInterval);
	}

	void ShakeTheObject()
	{
		StartCoroutine (UtilityClass.Rotate (this.gameObject,1, rotationSpeed));
	}
}
