/*
 * Pages the camera sideways between numOfCards screens, each one screen width apart. MoveCamera
 * picks a destination one width left or right, and Update eases toward it. isSwipePossible stays
 * false until the destination is reached, so taps during a move are ignored. In the World scene,
 * autoScroll jumps to the page holding the furthest level and highlights the matching page counter
 * child, named "1" to "4".
 */
using UnityEngine;

public class CameraMovement : MonoBehaviour {
    public float speed;
    public int numOfCards;
    private Vector3 destination;
    private bool startMoving;
    private float timer;
    private int sceneIndex;
    private int sceneLimit;
    public AudioClip fwd;
    public AudioClip bck;
    private float horizontalScreenSize;
    private bool isSwipePossible = true;
    private GameObject pageCounter;

    // Use this for initialization
    void Start ()
    {
        sceneIndex = 0;
        sceneLimit = numOfCards;

        Vector2 min = Camera.main.ScreenToWorldPoint(new Vector2(0, 0));
        Vector2 max = Camera.main.ScreenToWorldPoint(new Vector2(Screen.width, 0));

        // This is the screen's width in world units at the camera, used as the page step.
        horizontalScreenSize = max.x - min.x;
        pageCounter = GameObject.Find("PageCounter");
        Invoke("autoScroll", 0.1f);
    }

    void autoScroll()
    {
        if (Scene.CURRENT_SCENE == "World")
        {
            int maxLevelToMove = GameObject.FindGameObjectWithTag("Saver").GetComponent<SaveLevelInformation>().GetMaxLevel();
            // Each page covers forty levels. A max level of 95 gives 95 / 40 = 2, so the third
            // page is shown and counter child "3" is lit. The result is clamped to pages 0–3.
            sceneIndex = maxLevelToMove / 40;

            Debug.Log("Before ScreenIndex: " + sceneIndex);
            if (sceneIndex < 0)
                sceneIndex = 0;
            if (sceneIndex > 3)
                sceneIndex = 3;
            Debug.Log("ScrollTo: " + sceneIndex);

            Camera.main.transform.position = new Vector3(transform.position.x + (sceneIndex * horizontalScreenSize), transform.position.y, -10);

            // All four markers are cleared before the current one is lit, so only one stays
            // highlighted.
            for (int i = 1; i < 5; i++)
            {
                pageCounter.transform.Find(i.ToString()).GetComponent<PageCounterManager>().IsCurrentPage(false);
            }
            pageCounter.transform.Find((sceneIndex+1).ToString()).GetComponent<PageCounterManager>().IsCurrentPage(true);
        
        }

    }

    public void MoveCamera(bool forwardDirection)
    {
        if (!isSwipePossible)
            return;

       
        startMoving = false;
        if (forwardDirection)
        {
            GetComponent<AudioSource>().PlayOneShot(fwd);
            // The destination is set and the sound plays before the edge check, so on the last
            // page the sound still plays but no move starts.
            destination = new Vector3(transform.position.x + horizontalScreenSize, transform.position.y, -10);
            if (sceneIndex + 1 == sceneLimit)
                return;

            if (Application.loadedLevelName == "World")
            {
                pageCounter.transform.Find((sceneIndex+1).ToString()).GetComponent<PageCounterManager>().IsCurrentPage(false);
            }

            startMoving = true;
            sceneIndex++;
        }
        else
        {
            GetComponent<AudioSource>().PlayOneShot(bck);
            destination = new Vector3(transform.position.x - horizontalScreenSize, transform.position.y, -10);
            if (sceneIndex == 0)
                return;

            if (Scene.CURRENT_SCENE == "World")
            {
                pageCounter.transform.Find((sceneIndex+1).ToString()).GetComponent<PageCounterManager>().IsCurrentPage(false);
              
            }
            startMoving = true;
            sceneIndex--;
        }
        // timer marks the start of the move for the Lerp factor in Update.
        timer = Time.time;
        isSwipePossible = false;

        if (Scene.CURRENT_SCENE == "World")
        {
            pageCounter.transform.Find((sceneIndex + 1).ToString()).GetComponent<PageCounterManager>().IsCurrentPage(true);

        }

	}

	// Update is called once per frame
	void Update () {
        if (startMoving)
        {
            // The factor grows with the time since the move began and is applied from the current
            // position, so the motion eases out. With speed 2, the factor reaches 1 after 0.5 s,
            // which lands exactly on destination and ends the move.
            transform.position = Vector3.Lerp(transform.position, destination, (Time.time - timer) * speed);
            if (transform.position == destination)
            {
                startMoving = false;
                isSwipePossible = true;
            }
        }
	}
}
