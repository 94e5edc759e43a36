/*
 * Holds inspector-set placement flags and slide values for a menu item, and on Start triggers
 * SlideObject on the SlideInOut component of the same object.
 */
using UnityEngine;

public class MenuItemInformation : MonoBehaviour {

    public bool vertical = false;
    public bool top = false;
    public bool left = false;
    public bool extremeLeft = false;
    public bool extremeRight = false;
    public bool middle = false;
    public bool rightOfMiddle = false;
    public bool rightRightOfMiddle = false;
    public bool leftOfMiddle = false;
    public bool leftLeftOfMiddle = false;

    public bool useXCoordinate = false;

    public float unitsToMove = 0;
    public float zCoordinate = 0;
    public float speed = 0;

    // Use this for initialization
    void Start () {
        // Needs a SlideInOut component on this object; without one GetComponent returns null and
        // this call throws.
        this.gameObject.GetComponent<SlideInOut>().SlideObject();
	}
}
