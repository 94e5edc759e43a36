/*
 * Runs a three-page horizontal picker where the player selects a dot shape, then saves or resets
 * the choice. Start caches the page counters and the world-space screen size, and Update turns
 * Android touches or editor keys and clicks into swipes or taps. Swipes move currentScreen within
 * 0 to 2 through swipeTo, which highlights one page counter and slides the item container. Taps
 * are raycast in onClick and routed to shape selection, save, reset or the purchase popup. Save
 * and reset write PlayerPrefs and reload Scene.PENULTIMATE_SCENE.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

public class DotStudioManager : MonoBehaviour {

	private PageCounterManager pageCounter1;
	private PageCounterManager pageCounter2;
	private PageCounterManager pageCounter3;

	private GameObject dotStudioItemContainer;

	public GameObject dotStudioSaveBtn;
	public GameObject dotStudioResetBtn;
	public GameObject dotStudioUnlockBtn;

	private Vector3 startPos;
	private Vector3 lastTouchPos;
	/// <summary>
	/// Set when a touch ends and cleared on the next Began, so together with checkForClick it gates
	/// the Android tap path.
	/// </summary>
	private bool touchEnded;

	private bool checkForClick;

	//variable minSwipeDistX that is used to determine if the gesture is left or right swipe gesture
	public float minSwipeDistX = 100;

	//current screen of Dot Studio screens that is being shown
	private int currentScreen;
	//minimum size of the dot shape that is not selected
	private float defaultShapeScale = 0.75f;

	//audio clip for swiping forward
	public AudioClip swipeFwdAudio;
	//audio clip for swiping backward
	public AudioClip swipeBckAudio;

	//screen size
	private Vector2 screenSize;

	//array that contains the dot shape sprites
	private GameObject[] dotShapeArr;

	//the selected index
	private int selectDotColorIndex = -1;
	/// <summary>
	/// -1 means no shape was chosen, and saveDotStudio then leaves the stored shape index
	/// untouched.
	/// </summary>
	private int selectDotShapeIndex = -1;

	public static bool fromGameplay = false;

	void Start(){

		pageCounter1 = transform.Find ("PageCounter").Find ("1").GetComponent<PageCounterManager> ();
		pageCounter2 = transform.Find ("PageCounter").Find ("2").GetComponent<PageCounterManager> ();
		pageCounter3 = transform.Find ("PageCounter").Find ("3").GetComponent<PageCounterManager> ();

		//get screen size
		Vector2 min = Camera.main.ScreenToWorldPoint (new Vector2 (0, 0));
		Vector2 max = Camera.main.ScreenToWorldPoint (new Vector2 (Screen.width, Screen.height));

		screenSize = max - min;

		dotStudioItemContainer = GameObject.Find ("DotStudioItemContainer");

		// Replaces the 0.75 default with the scale of the first DotShape-tagged object found, so
		// unselected shapes later return to their scene scale.
		defaultShapeScale = GameObject.FindGameObjectWithTag ("DotShape").transform.localScale.x;

		//turn on volume accoding to what gets stored in PlayerPrefs
		gameObject.GetComponent<AudioSource> ().volume = PlayerPrefs.GetFloat ("VolumeStatus", 1);

		// enable buttons if the donate option is already purchased
		if (!Pref.isDonationGiven ()) {
			// Only the unlock button is activated here; save and reset are activated only when a
			// donation is recorded.
			dotStudioUnlockBtn.SetActive (true);
		} else {
			// delay the appearance of the save and reset button
			StartCoroutine (enableButton ());
		}

		// Starts on page 0, highlighting the first counter and placing the container at x 0.
		swipeTo (0);

	}

	IEnumerator enableButton()
	{
		dotStudioSaveBtn.SetActive (true);

		// Reset appears 0.1 seconds after save.
		yield return new WaitForSeconds(0.1f);

		dotStudioResetBtn.SetActive (true);
	}

	void Update() {
		if(Application.platform == RuntimePlatform.Android) {
			if (Input.touchCount > 0)
			{
				Touch touch = Input.touches[0];
				switch (touch.phase)
				{
				case TouchPhase.Began:
					//save began touch 2d point
					startPos = touch.position;
					lastTouchPos = startPos;
					touchEnded = false;
					break;
				case TouchPhase.Moved:
					//save ended touch 2d point
					lastTouchPos = touch.position;
					break;
				case TouchPhase.Ended:
					//check for swipe
					Vector3 deltaTouch = new Vector3 (lastTouchPos.x, 0, 0) - new Vector3 (startPos.x, 0, 0);
					// Only horizontal travel in screen pixels counts: moving from x 300 to x 450
					// gives 150, which is over the default 100, so it is a swipe.
					float hDistance = deltaTouch.magnitude;

					checkForClick = true;

					// only trigger swipe line if the delta movement is beyond a certain threshold
					if (hDistance > minSwipeDistX) {
						// A finger moving right (positive sign) goes to the previous page through
						// swipeLeft, and one moving left goes to the next page.
						float direction = Mathf.Sign(lastTouchPos.x - startPos.x);

						if (direction > 0) {
							swipeLeft ();
						}
						else if (direction < 0) {
							swipeRight ();
						}

						checkForClick = false;

					} 

					touchEnded = true;

					break;
				}
			}

			// A tap fires only after a touch that ended without a swipe, when the mouse-button-up
			// event arrives in that frame and the scene is DotStudio.
			if (touchEnded && checkForClick) {
				if (Input.GetMouseButtonUp (0)) {
					if (Scene.CURRENT_SCENE.Equals ("DotStudio")) {
						onClick ();
					}
				}
			}

		} else if(Application.platform == RuntimePlatform.WindowsEditor) {
			// In the Windows editor, arrow keys stand in for swipes and any mouse press clicks at
			// once; no other platform handles input here.
			if (Input.GetKeyDown(KeyCode.LeftArrow))
			{
				swipeLeft();
			}
			else if (Input.GetKeyDown(KeyCode.RightArrow))
			{
				swipeRight();
			}

			if (Input.GetMouseButtonDown(0)) {
				onClick();
			}
		}
	}

	private void onClick()
	{
		// A zero-direction ray hits whatever collider lies under the pointer's world point.
		RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
		if (hit.collider != null && hit.transform.tag == "DotShape") {
			selectDotShape (hit.transform.gameObject); 
		} else if (hit.collider != null && hit.transform.name == "SaveDotStudio") {
			saveDotStudio ();
		} else if (hit.collider != null && hit.transform.name == "ResetDotStudio") {
			resetDotStudio ();
		} else if (hit.collider != null && hit.transform.name == "UnlockDotStudio") {
			GameObject.Instantiate (Provider.getPrefab("DotStudioBuy"), new Vector3 (0, 0, -9), Quaternion.identity);
		}
	}

	private void selectDotShape(GameObject dotShape)
	{
		// Shape names must be a word, a space and an integer, so "DotShape 3" gives 3; any other
		// form makes int.Parse throw.
		selectDotShape (int.Parse (dotShape.name.Split (' ') [1]));
	}

	private void selectDotShape(int dotShapeIndex) {

		// Cached on the first selection, so shapes created later are not included.
		if (dotShapeArr == null) {
			dotShapeArr = GameObject.FindGameObjectsWithTag ("DotShape");
		}

		selectDotShapeIndex = dotShapeIndex;

		for (int i = 0; i < dotShapeArr.Length; i++) {
			int shapeIndex = int.Parse (dotShapeArr [i].name.Split (' ') [1]);

			if (selectDotShapeIndex == shapeIndex) {
				// The chosen shape zooms and shows its Select child, while every other shape snaps
				// back to defaultShapeScale and hides it.
				StartCoroutine (MorphUtils._zoomIn (dotShapeArr [i].transform, 0.8f, 12, 0, false, false));
				dotShapeArr [i].transform.Find ("Select").gameObject.SetActive(true);
			} else {
				dotShapeArr [i].transform.localScale = Vector3.one * defaultShapeScale;
				dotShapeArr [i].transform.Find ("Select").gameObject.SetActive(false);
			}
		}
	}

	private void swipeRight() {
		// Pages run from 0 to 2, and swipes past either end are ignored.
		if (currentScreen == 2) {
			return;
		}

		swipeTo (currentScreen + 1);
	}

	private void swipeLeft() {
		if (currentScreen == 0) {
			return;
		}

		swipeTo (currentScreen - 1);
	}

	private void swipeTo(int index) {
		currentScreen = index;  

		// All counters are cleared before one is marked, so exactly one is current.
		pageCounter1.IsCurrentPage (false);
		pageCounter2.IsCurrentPage (false);
		pageCounter3.IsCurrentPage (false);

		if (index == 0) {
			pageCounter1.IsCurrentPage (true);
		} else if (index == 1) {
			pageCounter2.IsCurrentPage (true);
		} else if (index == 2) {
			pageCounter3.IsCurrentPage (true);
		}
		// Each page sits one screen width left of the one before: with a width of 10 world units,
		// page 2 puts the container at x -20.
		StartCoroutine (MotionUtils._translate (dotStudioItemContainer.transform, new Vector3(-screenSize.x * currentScreen, 0, 0), 5, Ease.LINEAR, false, false));
	}

	private void resetDotStudio() {
		// Reset stores shape 0 and clears the activation flag before returning to the previous
		// scene.
		PlayerPrefs.SetInt ("DotStudioSelectedShapeIndex", 0);
		PlayerPrefs.SetInt ("IsDotStudioActivated", 0);

		Scene.loadLevel (Scene.PENULTIMATE_SCENE);
	}

	private void saveDotStudio() {
		//save choice
		if (selectDotShapeIndex != -1) {
			PlayerPrefs.SetInt ("DotStudioSelectedShapeIndex", selectDotShapeIndex);
		}

		// The activation flag is 1 when a selection exists and 0 otherwise; an earlier stored
		// shape index is kept but deactivated.
		if (selectDotColorIndex != -1 || selectDotShapeIndex != -1) {
			PlayerPrefs.SetInt ("IsDotStudioActivated", 1);
		} else {
			PlayerPrefs.SetInt ("IsDotStudioActivated", 0);
		}

		Scene.loadLevel (Scene.PENULTIMATE_SCENE);
	}
}
