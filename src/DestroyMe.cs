/*
 * At Start, removes its object unless worldIndex equals the worldNum on the SaveLevelInformation
 * of the Saver-tagged object.
 */
using UnityEngine;

public class DestroyMe : MonoBehaviour {
    public int worldIndex;
	// Use this for initialization
	void Start ()
    {
        int currentWorld = GameObject.FindGameObjectWithTag("Saver").GetComponent<SaveLevelInformation>().worldNum;
        if (worldIndex != currentWorld)
        {
            Destroy(gameObject);
        }
	}
}
