/*
 * Scales an object up from zero to a forward scale and then back to a backward scale, repeating if
 * loop is set and otherwise disabling itself. Update switches between the grow and shrink phases,
 * restarting the timer at each switch.
 */
using UnityEngine;

public class ZoomInOut : MonoBehaviour
{
    public float destinationScaleForward;
    public float destinationScaleBackward;
    public float speed;

    private float timer;
    private bool shrinkDown;

    public bool loop;

    // Use this for initialization
    void Start()
    {
        // Z stays at 1 so only x and y animate.
        transform.localScale = new Vector3(0f, 0f, 1f);
        timer = Time.time;
    }

    // Update is called once per frame
    void Update()
    {
        if (!shrinkDown) // Zoom out
        {
            // The grow phase ignores speed: Lerp reaches the target exactly once a second has
            // passed, when its factor clamps at 1.
            var currScale = Mathf.Lerp(transform.localScale.x, destinationScaleForward, Time.time - timer);
            transform.localScale = new Vector3(currScale, currScale, 1f);

            // The exact comparison works because Lerp returns the target itself at factor 1.
            if (currScale == destinationScaleForward)
            {
                timer = Time.time;
                shrinkDown = true;
            }
        }
        else
        {
            // The shrink phase takes 1 / speed seconds to reach its target.
            var currScale = Mathf.Lerp(transform.localScale.x, destinationScaleBackward, (Time.time - timer) * speed);
            transform.localScale = new Vector3(currScale, currScale, 1f);

            if (currScale == destinationScaleBackward)
            {
                // Without loop the component disables itself and the object keeps the backward
                // scale.
                if (loop)
                {
                    timer = Time.time;
                    shrinkDown = false;
                }
                else
                    this.gameObject.GetComponent<ZoomInOut>().enabled = false;
            }
        }
    }
}
