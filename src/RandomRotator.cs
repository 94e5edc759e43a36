/*
 * Turns an object one full circle about z at random moments: a repeating check rolls a chance and,
 * on a hit, Update sweeps the angle to 360 with a random speed and direction. Square objects skip
 * the check and turn only when RotateSquare is called.
 */
using UnityEngine;

public class RandomRotator : MonoBehaviour {
	public float randomDuration;
	public float minRotationSpeed;
	public float maxRotationSpeed;
	float rotationSpeed;
	float timer;
	float zAngle;
	bool canRotate;
	int sign;
	public int rotationProbabity = 6;
	public bool isSquare;

	// Use this for initialization
	void Start () {
		if(isSquare) return;
		InvokeRepeating("CheckForRotation",0f, randomDuration);
	}
	
	// Update is called once per frame
	void Update () {
		if(canRotate){
			// Lerp clamps its factor at 1, so zAngle lands exactly on 360 and the equality check
			// can stop the turn; at speed 0.5 a turn takes 2 seconds.
			zAngle = Mathf.Lerp(0, 360, ((Time.time - timer) * rotationSpeed));
			transform.eulerAngles = new Vector3(0, 0, sign*zAngle);
			if(zAngle == 360){
				canRotate = false;
			}
		}
	}

	void CheckForRotation(){
		if(canRotate) return;
		int num = Random.Range(0, rotationProbabity);
		// Random.Range with ints excludes the top, so with the default of 6 a turn starts on about
		// one check in six.
		if(num == 5){
			rotationSpeed = Random.Range(minRotationSpeed, maxRotationSpeed);
			sign = (Random.Range(0, 11) % 2 == 0) ? 1 : -1;
			timer = Time.time;
			canRotate = true;
		}
	}

	public void RotateSquare(){
		sign = (Random.Range(0, 11) % 2 == 0) ? 1 : -1;
		timer = Time.time;
		canRotate = true;
		rotationSpeed = Random.Range(minRotationSpeed, maxRotationSpeed);
	}
}
