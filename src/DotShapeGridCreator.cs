/*
 * At Awake, fills a new container named "1" under DotStudioItemContainer with 60 shape instances
 * over three pages, each page one camera width right of the previous. Within a page, ROW counts
 * positions along x and COLUMN counts rows down y.
 */
using UnityEngine;

public class DotShapeGridCreator : MonoBehaviour {
    public GameObject dotShapePrefab;

	// Use this for initialization
	void Awake ()
    {
        Vector2 min = Camera.main.ScreenToWorldPoint(new Vector2(0, 0));
        Vector2 max = Camera.main.ScreenToWorldPoint(new Vector2(Screen.width, Screen.height));

        // This is the visible area in world units; only its x is used, as the page offset.
        Vector2 cameraSize = max - min;

        GameObject dotStudioList = new GameObject("1");
        dotStudioList.transform.SetParent(GameObject.Find("DotStudioItemContainer").transform);
        
        int ROW = 4;
        int COLUMN = 6;
        float dotShapeSize = dotShapePrefab.GetComponent<Renderer>().bounds.size.x;
        float gapBetweenDotShape = 0.5f;
        Vector3 dotShapePosition = UtilityClass.GetTopLeftPosition(COLUMN, ROW, dotShapeSize, gapBetweenDotShape) + new Vector2(0f,-0.1f);

        int counter = 0;
        for (int p = 0; p < 3; p++)
        {
            for (int i = 0; i < COLUMN; i++)
            {

                Vector3 currentsetDotShapePosition = new Vector2(dotShapePosition.x, dotShapePosition.y - (i * (dotShapeSize + gapBetweenDotShape))); 
                for (int j = 0; j < ROW; j++)
                {
                    // Caps the total at 60. On the third page (p = 2), 48 + i*4 + j reaches 60
                    // from row i = 3, so only its first three rows, 12 shapes, are made.
                    if (p * 24 + i * ROW + j >= 60)
                        continue;
                    currentsetDotShapePosition = new Vector3(dotShapePosition.x + ((j * (dotShapeSize + gapBetweenDotShape)) + (p*cameraSize.x)), currentsetDotShapePosition.y, 0);
                    GameObject dotShape = Instantiate(dotShapePrefab, currentsetDotShapePosition, transform.rotation);

                    dotShape.name = "DotShape " + counter.ToString();
                    dotShape.GetComponent<SpriteRenderer>().sprite = Constants.getSpriteOfIndex(counter);
                    dotShape.transform.parent = dotStudioList.transform;
                    // counter rises only for created shapes, so names and sprites run from 0 to 59
                    // without gaps.
                    counter++;
                }
            }
        }

        // Places More two camera widths along x, the offset used for the third page.
        GameObject.Find("More").transform.position = new Vector3(cameraSize.x * 2f, -1.25f, 0f);
    }
	
	
}
