/*
 * Handles input for its scene: Escape goes to WorldSelect, horizontal swipes move the camera, and
 * taps on level, navigation and rating objects act on them. Input is ignored for the first 0.1
 * seconds after Start. In the World scene on Android it disables the InputManager while active and
 * re-enables it before each scene change it triggers. In the Windows editor, arrow keys stand in
 * for swipes.
 */
using UnityEngine;
using System.Collections;

public class SwipeManager : MonoBehaviour 
{
	Vector2 startPos;
	Vector2 direction;
	Vector2 lastTouchPos;

	public float minSwipeDistX; // minimum horizontal swipe distance before it is considered a swipe

	float swipeDistHorizontal;

	GameObject levelStateSaver;

    public AudioClip clickSound;
	
	private bool touchEnded = false;
	private bool checkForClick = false;
    private bool inputDisabled = true;

	void Start()
	{
        if (Scene.CURRENT_SCENE == "World" && Application.platform == RuntimePlatform.Android)
        {
            GameObject.Find("InputManager").GetComponent<InputManager>().enabled = false;
        }

		// Sound volume comes from the saved "VolumeStatus", defaulting to full volume 1.
		GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("VolumeStatus", 1f);

        StartCoroutine(_enableInput());
	}

    /// <summary>
    /// This method enables input shortly after the scene is loaded. Input starts disabled because
    /// any end touch coming from last scene will count as current scene's input.
    /// </summary>
    IEnumerator _enableInput()
    {
        yield return new WaitForSeconds(0.1f);
        inputDisabled = false;
    }
	
	void Update () 
	{
        if (inputDisabled) return;

		// Escape does not return early, so the rest of Update still runs this frame.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if(Scene.CURRENT_SCENE == "World" && Application.platform == RuntimePlatform.Android)
			{
				GameObject.Find("InputManager").GetComponent<InputManager>().enabled = true;
			}

			Scene.loadLevel("WorldSelect");
		}

		if(Application.platform == RuntimePlatform.Android)
		{
			{   
				if (Input.touchCount > 0)
				{
					// Only the first touch is tracked; Began resets the swipe and Moved keeps the
					// latest position.
					Touch touch = Input.touches[0];
					
					switch (touch.phase)
					{
						//When a touch has first been detected, record the starting position
					case TouchPhase.Began:
						// Record initial touch position.
						lastTouchPos = startPos = touch.position;
						touchEnded = false;
						break;
						
						//Determine if the touch is a moving touch
					case TouchPhase.Moved:
						lastTouchPos = touch.position;
						break;
						
					case TouchPhase.Ended:
						// Report that the touch has ended when it ends
						
						swipeDistHorizontal = (new Vector3(lastTouchPos.x, 0, 0) - new Vector3(startPos.x, 0, 0)).magnitude;
						
						checkForClick = true; 
						
						if (swipeDistHorizontal>minSwipeDistX ) 
						{
							float swipeValue = Mathf.Sign(lastTouchPos.x - startPos.x);
							
							if (swipeValue > 0)
								GetComponent<CameraMovement>().MoveCamera(false);

							else if (swipeValue < 0)
								GetComponent<CameraMovement>().MoveCamera(true);

							checkForClick = false;
						}
						touchEnded = true;
						break;
					}
				}

				
				// Taps are read through the mouse-up and mouse-position API, which Unity fills
				// from touches by default, and only in the World scene.
				if (touchEnded && checkForClick && Input.GetMouseButtonUp(0) && Scene.CURRENT_SCENE == "World")
				{
					// A zero-direction ray finds the collider under the tap point.
					RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
					if(hit.collider!=null)
					{
						if(hit.transform.tag.Equals(Tags.LEVEL))
						{
							levelStateSaver = GameObject.Find("LevelStateSaver");

							bool check = levelStateSaver.GetComponent<SaveLevelInformation>().CanLevelBeLoaded(hit.transform.gameObject);

							if(check)
							{
								// The level number is the second space-separated word of the
								// object's name, e.g. "Level 12" gives 12; a name without it
								// throws.
								levelStateSaver.GetComponent<SaveLevelInformation>().SaveLevel(int.Parse(hit.transform.name.Split(' ')[1]));
                                GetComponent<AudioSource>().PlayOneShot(clickSound);
								GameObject.Find("InputManager").GetComponent<InputManager>().enabled = true;
                                // Session counters in BrainOfGame are reset before GamePlay loads.
                                BrainOfGame.levelCompletedThisSession = 0;

                                BrainOfGame.adAfterNLevel = 5;

								Scene.loadLevel("GamePlay");
							}
						}
						else if(hit.transform.name.Equals("Up"))
                        {
                            GetComponent<AudioSource>().PlayOneShot(clickSound);
							GameObject.Find("InputManager").GetComponent<InputManager>().enabled = true;
							Scene.loadLevel("WorldSelect");
						} 

						else if(hit.transform.name.Equals("OpenWorldSelect"))
                        {
                            GetComponent<AudioSource>().PlayOneShot(clickSound);
							GameObject.Find("InputManager").GetComponent<InputManager>().enabled = true;
							Scene.loadLevel("WorldSelect");
						}

						else if(hit.transform.name.Equals("Rate"))
						{
							ButtonActions.openRate();
						}
					}
					
				}
			}
		}
		else if (Application.platform == RuntimePlatform.WindowsEditor)
		{
			if(Input.GetKeyDown(KeyCode.LeftArrow))
			{
				// Left arrow calls MoveCamera(false), the same as a rightward swipe.
				GetComponent<CameraMovement>().MoveCamera(false);
			}
			else if(Input.GetKeyDown(KeyCode.RightArrow))
			{
				GetComponent<CameraMovement>().MoveCamera(true);
			}
		}
	}
}
