/*
 * Slides a menu item in from beyond a screen edge, overshoots its resting spot and settles back.
 * SlideObject reads placement flags from MenuItemInformation, places the object off screen and
 * sets a forward target further in and a backward target where it rests. Update lerps to the
 * forward target, then to the backward one at double rate, and once settled tells the Generator if
 * the item has an UnderLine child. Nothing moves until SlideObject is called.
 */
using UnityEngine;

public class SlideInOut : MonoBehaviour {
	Vector3 destinationForward, destinationBackward, destinationFadeOut;
	bool moveBack, movementEnabled;
	float timer, xCoordinate, yCoordinate;

	MenuItemInformation _menuItemInformation;

	public void SlideObject(){
		moveBack = false;
		_menuItemInformation = gameObject.GetComponent<MenuItemInformation> ();
		// Vertical items take x from the first set flag; with none set, xCoordinate keeps its
		// previous value.
		if (_menuItemInformation.vertical) {
			if (_menuItemInformation.middle) {
				xCoordinate = 0;
			} else if (_menuItemInformation.extremeLeft) {
				xCoordinate = Camera.main.ScreenToWorldPoint (new Vector2 ((float)(Screen.width / 8), 0)).x;
			} else if (_menuItemInformation.extremeRight) {
				xCoordinate = Camera.main.ScreenToWorldPoint (new Vector2 ((float)(Screen.width - (Screen.width / 8)), 0)).x;
			} else if (_menuItemInformation.leftOfMiddle) {
				// Screen.width / 7 is integer division before the cast: on a 1080-pixel screen the
				// point is 540 - 154 = 386 pixels.
				xCoordinate = Camera.main.ScreenToWorldPoint (new Vector2 ((float)((Screen.width/2) - (Screen.width / 7)), 0)).x;
			} else if (_menuItemInformation.leftLeftOfMiddle) {
				xCoordinate = Camera.main.ScreenToWorldPoint (new Vector2 ((Screen.width /2) - (Screen.width / 3.25f), 0)).x;
			} else if (_menuItemInformation.rightOfMiddle) {
				xCoordinate = Camera.main.ScreenToWorldPoint (new Vector2 ((float)((Screen.width/2) + (Screen.width / 7)), 0)).x;
			} else if (_menuItemInformation.rightRightOfMiddle) {
				xCoordinate = Camera.main.ScreenToWorldPoint (new Vector2 ((Screen.width /2) + (Screen.width / 3.25f), 0)).x;
			} else if (_menuItemInformation.useXCoordinate) {
				xCoordinate = gameObject.transform.position.x;
			}
				
			if (_menuItemInformation.top) {
				Vector2 topMiddle = Camera.main.ScreenToWorldPoint (new Vector2 (0, Screen.height));
				//Slide down but stop a certain unit above the actual off-screen position by subtracting a 
				//certain unity unit from topMiddle.y
				yCoordinate = topMiddle.y + _menuItemInformation.unitsToMove;
				// With the top edge at y 5 and unitsToMove 2, the item starts at 7, overshoots to
				// 2 and rests at 3.
				destinationForward = new Vector3 (xCoordinate, topMiddle.y - (_menuItemInformation.unitsToMove * 1.5f), _menuItemInformation.zCoordinate);
				destinationBackward = new Vector3 (xCoordinate, topMiddle.y - (_menuItemInformation.unitsToMove), _menuItemInformation.zCoordinate);
			} else {
				Vector2 downMiddle = Camera.main.ScreenToWorldPoint (new Vector2 (0, 0));
				yCoordinate = downMiddle.y - _menuItemInformation.unitsToMove;
				destinationForward = new Vector3(xCoordinate, downMiddle.y + (_menuItemInformation.unitsToMove * 1.5f), _menuItemInformation.zCoordinate);
				destinationBackward = new Vector3(xCoordinate, downMiddle.y + _menuItemInformation.unitsToMove, _menuItemInformation.zCoordinate);
			}
		} else {
			// Horizontal items keep their y, overshoot the screen centre by a quarter of
			// unitsToMove, then rest at the centre.
			yCoordinate = gameObject.transform.position.y;
			if (_menuItemInformation.left) {
				Vector2 leftSide = Camera.main.ScreenToWorldPoint (new Vector2 (0, 0));
				xCoordinate = leftSide.x - _menuItemInformation.unitsToMove;
				Vector2 middle = Camera.main.ScreenToWorldPoint (new Vector2 (Screen.width / 2, Screen.height / 2));
				destinationForward = new Vector3(middle.x + _menuItemInformation.unitsToMove / 4, yCoordinate, _menuItemInformation.zCoordinate);
				destinationBackward = new Vector3(middle.x, yCoordinate, _menuItemInformation.zCoordinate);
			} else {
				Vector2 rightSide = Camera.main.ScreenToWorldPoint (new Vector2 (Screen.width, 0));
				xCoordinate = rightSide.x + _menuItemInformation.unitsToMove;
				Vector2 middle = Camera.main.ScreenToWorldPoint (new Vector2 (Screen.width / 2, Screen.height / 2));
				destinationForward = new Vector3(middle.x - _menuItemInformation.unitsToMove / 4, yCoordinate, _menuItemInformation.zCoordinate);
				destinationBackward = new Vector3(middle.x, yCoordinate, _menuItemInformation.zCoordinate);
			}
		}

		transform.position = new Vector3 (xCoordinate, yCoordinate, _menuItemInformation.zCoordinate);
		timer = Time.time;
		movementEnabled = true;
	}

	void Update(){
		if (movementEnabled == true) {
			if (moveBack == false) {
				// The factor grows with time since timer and Lerp clamps it at 1, so the item
				// reaches the target exactly and the equality check passes; at speed 2 that takes
				// half a second.
				transform.position = Vector3.Lerp (transform.position, destinationForward, (Time.time - timer) * _menuItemInformation.speed);
				if (transform.position == destinationForward) {
					// Resetting timer restarts the factor from 0 for the return leg.
					timer = Time.time;
					moveBack = true;
				}
			} else {
				// Doubling the factor halves the return time: at speed 2 the item settles within a
				// quarter second.
				transform.position = Vector3.Lerp (transform.position, destinationBackward, ((Time.time - timer) * _menuItemInformation.speed) * 2);
				if (transform.position == destinationBackward) {
					movementEnabled = false;
					if (transform.Find ("UnderLine")) {
						Debug.Log (gameObject.tag);
						GameObject.FindGameObjectWithTag ("Generator").GetComponent<Generator> ().UnderLineGenerated ();
					}
				}
			}
		}

	}
}
