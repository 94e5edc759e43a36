/*
 * Drives a level scene: on start it picks the tutorial, a download screen, or a built grid from
 * the static level index, and each mouse press becomes a disc quarter turn or a button action.
 * Finishing a level raises the index and reloads the scene, so the static fields carry progress
 * across loads.
 */
using UnityEngine;

public class GameplayManager : MonoBehaviour
{
    public static int levelIndex = -1;
    public static bool discardInput = false;
    // Use this for initialization
    void Start()
    {
        // -1 marks the tutorial; index 3 shows the download prefab instead of a grid.
        if(levelIndex == -1){
            GameObject.Find("OpenMatch22").SetActive(false);
            Instantiate(Resources.Load<GameObject>("Match22Tutorial"),Vector3.zero,Quaternion.identity);
            discardInput = true;
        }
        else if(levelIndex == 3)
        {
            GameObject.Find("OpenMatch22").SetActive(false);
            Instantiate(Resources.Load<GameObject>("Match22Download"), Vector3.zero, Quaternion.identity);
        }
        else
        {
            LoadLevelData();
            GameObject.Find("OpenMatch22").SetActive(true);
        }
    }
    void Update()
    {
        if (Input.GetMouseButtonDown(0) && discardInput == false)
        {
            // A zero-length 2D ray returns the collider under the pressed point.
            RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            GameObject touchedObject = (hit.transform != null)
                  ? hit.transform.gameObject : null;
            if (touchedObject)
            {
                if (touchedObject.tag == "Disc")
                {
                    StartCoroutine(touchedObject.GetComponent<DiscManager>()._rotateDisc(1));
                }
                else if (touchedObject.name == "ContinueMatch22")
                {
                    LevelCompleted();
                }
                else if(touchedObject.name == "OpenMatch22")
                {
                    Application.OpenURL(Constants.MATCH_22_URL);
                }
            }
        }

    }

    private void LoadLevelData(){
        gameObject.GetComponent<GridCreator>().CreateLevel(levelIndex);
    }

    public void LevelCompleted(){
        levelIndex ++;
        Scene.loadLevel("Match22Demo");
    }

}
