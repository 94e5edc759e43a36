/*
 * Staggers the appearance of objects. Awake deactivates each one and starts its own coroutine,
 * each delayed 0.1 s more than the one before, so the first waits 0 s and the third 0.2 s before
 * SetActive(true).
 */
using UnityEngine;
using System.Collections;

public class DelayedEnabler : MonoBehaviour {
    public GameObject[] objects;
    const float TIME_DIFFERENCE = 0.1f;
	// Use this for initialization
    void Awake()
    {
        float delay = 0;
        for (int i = 0; i < objects.Length; i++)
        {
            objects[i].SetActive(false);
            StartCoroutine(enableObject(objects[i], delay));
            delay += TIME_DIFFERENCE;
        }
    }

    IEnumerator enableObject(GameObject objectToEnable, float secondsToEnable)
    {
        yield return new WaitForSeconds(secondsToEnable);
        objectToEnable.SetActive(true);
    }
}
