/*
 * Builds a level: it spawns discs in a rows by columns layout, links each disc to its four
 * neighbours, floods colours across them so touching pieces match, then turns each disc randomly
 * and hands the set to a new Brain. The steps form a fixed chain, CreateGrid, AssignNeighbours,
 * ColorDisc, RandomlyRotateDisc, each calling the next, because colouring needs the links and the
 * random turns must follow colouring, which is laid out at rotation 0.
 */
using System.Collections.Generic;
using UnityEngine;

public class GridCreator : MonoBehaviour
{

    public GameObject discPrefab;
    public GameObject brainPrefab;
    public int zoomSpeed;
    public float zoomDelay;

    List<int> discIndexList = new List<int>();

    int rowCount;
    int columnCount;
    float discSize = 1.28f;
    float gapBetweenDisc = 0.25f;

    GameObject gameplayItemContainer;

    /// <summary>
    /// Work queue for the breadth-first colouring; DiscManager.AssignColor adds uncoloured
    /// neighbours to it.
    /// </summary>
    public Queue<GameObject> discToColor = new Queue<GameObject>();

    GameObject brain;

    public void CreateLevel(int levelIndex){
        LevelModel model = LevelConfig.GetLevelData(levelIndex);
        rowCount = model.getRowCount();
        columnCount = model.getColumnCount();
        discIndexList = model.GetDiscIndex();
        CreateGrid();
    }

    public GameObject CreateTutorialLevel(LevelModel levelModel){
        rowCount = levelModel.getRowCount();
        columnCount = levelModel.getColumnCount();
        discIndexList = levelModel.GetDiscIndex();
        CreateGrid(false);
        return gameplayItemContainer;
    }

    void CreateGrid (bool animateDisc = true) {		
		gameplayItemContainer = new GameObject ("GameplayItemContainer");
		brain = Instantiate(brainPrefab, Vector3.zero, Quaternion.identity);
		brain.transform.parent = gameplayItemContainer.transform;
		GameObject[,] discGrid = new GameObject[rowCount, columnCount];
	
		discSize = UtilityClass.getDiscSize (rowCount, columnCount);
		gapBetweenDisc = UtilityClass.getGapBetweenDisc (rowCount, columnCount);
		Vector3 topLeftPos = UtilityClass.GetTopLeftPosition (rowCount, columnCount, discSize, gapBetweenDisc);
		int count = 0;
		for (int currRow = 0; currRow < rowCount; currRow++) {
			for (int currCol = 0; currCol < columnCount; currCol++) {
                // count is the row-major cell number, row * columnCount + column; with 3 columns,
                // row 1 column 2 is cell 5, and only listed cells get a disc.
                if(discIndexList.Contains(count) == true)
				{
					Vector3 discSpawnPos = new Vector3 (topLeftPos.x + (currCol * (discSize + gapBetweenDisc)), topLeftPos.y - (currRow * (discSize + gapBetweenDisc)), topLeftPos.z);

					discGrid [currRow, currCol] = Instantiate (discPrefab, discSpawnPos, Quaternion.identity);
					discGrid [currRow, currCol].name = "Disc " + count;
					discGrid [currRow, currCol].transform.parent = gameplayItemContainer.transform;
                    // Discs start collapsed on x and y, then are either handed to ZoomInOut with a
                    // random delay up to zoomDelay or shown at full size at once.
                    discGrid[currRow, currCol].transform.localScale = new Vector3(0, 0, 1);
                    if (animateDisc)
                    {
                        StartCoroutine(UtilityClass.ZoomInOut(discGrid[currRow, currCol], UtilityClass.getSizeFactor(rowCount, columnCount), zoomSpeed, Random.Range(0.0f, zoomDelay),0.25f));
                    }else{
                        discGrid[currRow, currCol].transform.localScale = Vector3.one;
                    }
				}
				count++;
			}
		}
		AssignNeighbours (discGrid);
	}

	void AssignNeighbours(GameObject[,] discGrid){
		for (int i = 0; i < rowCount; i++) {
			for (int j = 0; j < columnCount; j++) {
				if (discGrid[i, j] != null) {
					// Empty cells stay null, so a disc beside a gap has no neighbour there, just
					// as on the grid edge.
					GameObject up 		= (i == 0)				? null : discGrid [i - 1, j];
					GameObject right 	= (j == columnCount - 1)? null : discGrid [i, j + 1];
					GameObject down 	= (i == rowCount - 1)	? null : discGrid [i + 1, j];
					GameObject left 	= (j == 0)				? null : discGrid [i, j - 1];

					DiscManager script = discGrid [i, j].GetComponent<DiscManager> ();
					script.neighbour [0]	= up;
					script.neighbour [1]	= right;
					script.neighbour [2]	= down;
					script.neighbour [3]	= left;
				}
			}
		}
		ColorDisc ();
	}

	void ColorDisc(){
		// Colouring starts from whichever disc this lookup returns; only discs reachable through
		// neighbour links from it get coloured.
		GameObject firstDisc = GameObject.FindGameObjectWithTag("Disc");
		discToColor.Enqueue(firstDisc);

		while(discToColor.Count > 0)
		{
			discToColor.Dequeue().GetComponent<DiscManager>().AssignColor();
		}
		RandomlyRotateDisc();
	}

	void RandomlyRotateDisc(){
		GameObject[] discFetched = GameObject.FindGameObjectsWithTag("Disc");
		foreach (GameObject disc in discFetched)
		{
			// Random.Range with ints excludes the maximum, so this is 0 to 3 quarter turns.
			int quarterTurns = Random.Range(0,4);
			disc.transform.eulerAngles = new Vector3(0, 0, quarterTurns * 90);
			DiscManager script = disc.GetComponent<DiscManager>();
			script.initialRotaion = script.actualRotaion = quarterTurns;
			script.UpdatePieIndex();
		}
		brain.GetComponent<Brain>().FetechDisc();
	}
}
