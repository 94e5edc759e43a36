/*
 * Grows an object's scale toward destinationScale after StartAnim enables it, then resets the
 * stored scale to 0.7 and ends; whenever it is not animating, the object is held at zero scale.
 */
using UnityEngine;
using System.Collections;

public class PlayerTouchEffect : MonoBehaviour {

    public Vector3 destinationScale;
    public float speed;
    Vector3 scale;

    public bool canAnim;
    public bool loop;
    float startTime;
    // Use this for initialization
    void Start () {
        scale = this.transform.localScale;
        startTime = Time.time;

	}
	
	// Update is called once per frame
	void Update () {
	    if(canAnim)
        {
            // The blend factor grows with elapsed time times speed; with speed 2 it reaches 1
            // after half a second, where Lerp returns destinationScale exactly and the check below
            // ends the run.
            scale = Vector3.Lerp(scale, destinationScale, (Time.time - startTime) * speed);
            this.transform.localScale = scale;

            if (scale==destinationScale)
            {
                canAnim = false;
                // The stored scale is reset as well, so the next run blends from 0.7 instead of
                // from destinationScale.
                this.transform.localScale = scale = new Vector3(0.7f, 0.7f, 1);
            }
        }
        else
        {
            this.transform.localScale = Vector3.zero;
        }
	}

    /// <summary>
    /// Meant to be run with StartCoroutine; it waits delay seconds, then restarts the timer the
    /// blend uses.
    /// </summary>
    public IEnumerator StartAnim(float delay = 0f)
    {
        yield return new WaitForSeconds(delay);
        startTime = Time.time;
        canAnim = true;
    }
}
