/*
 * Builds either a level-select grid or a playable board of tiles, depending on the current scene,
 * all from Start. In the World scene it lays out 160 level slots in pages one screen wide, and
 * delayed CreateLevel calls spawn a button at each stored slot. In GamePlay, DotInfinity and the
 * interactive tutorial it gets a row and column count and centres a grid of tile prefabs under
 * this object. It also marks blocked cells, records each tile's open neighbours and passes the
 * positions and neighbour grid to BrainOfGame. Tile size, gap and scale all derive from the column
 * count through getSizeFactor, and the tutorial helpers hide chosen tiles and later reveal them.
 */
using UnityEngine;
using System.Collections.Generic;
public class BoardGenerator : MonoBehaviour
{
    /// <summary>
    /// Static, so the chosen tutorial step outlives this component; -1 shows the preface popup with
    /// no board, 0 to 3 pick a tutorial layout, and the on-screen counter shows this value plus one
    /// out of 4.
    /// </summary>
    public static int tutorialLevel=-1;
	public GameObject tilePrefab;
	public Vector2 tileSize;
	public float gapBetweenTiles;
	public int noOfColumns,noOfRows;
	private Vector2 tileSpawnPosition;
	
	private GameObject levelStateSaver;
	/// <summary>
	/// Local centre of every tile by row then column, filled while the board is built and handed to
	/// BrainOfGame.
	/// </summary>
	private Vector3[,] tileLocation;
	public GameObject[] levelsObj;
	public GameObject level;
	public int worldIndex;
	public float offset;
	private int indexOfTile;
	private Vector2 tempPos;
	private int genIndex;
	/// <summary>
	/// Filled completely in Start before any delayed CreateLevel call runs; CreateLevel reads it at
	/// genIndex.
	/// </summary>
	private Vector2[] levelLocations;
	/// <summary>
	/// Highest completed level of the current world; the slot right after it gets a looping zoom.
	/// </summary>
	private int maxLevelCompletedIndex;
	public float timeInterval;
    private TextMesh tutorialText;
    public GameObject prefaceTutorial;
    public GameObject[] tutorialPopup;

    /// <summary>
    /// Row-major tile indices (row * noOfColumns + column) that become blocked squares with no
    /// connections.
    /// </summary>
    private List<int> blockedTilesIndexes = new List<int>();
	
	// Use this for initialization
	void Start ()
	{
		
		BrainOfGame brain = gameObject.GetComponent<BrainOfGame>();
		if (Scene.CURRENT_SCENE == "World") {
						// The World scene uses one tenth of the gap set on the component.
						gapBetweenTiles /= 10;
						levelStateSaver = GameObject.FindGameObjectWithTag ("Saver");
						worldIndex = levelStateSaver.GetComponent<SaveLevelInformation> ().worldNum;
						// The two points sit at the bottom-left and bottom-right screen corners,
						// so levelWidth is one screen width in world units, the width of one page.
						Vector2 bottomLeft = Camera.main.ScreenToWorldPoint (new Vector2 (0, 0));
						Vector2 topRight = Camera.main.ScreenToWorldPoint (new Vector2 (Screen.width, 0));
						float levelWidth = topRight.x - bottomLeft.x;
						//Generate level as per size of screen and offset
						maxLevelCompletedIndex = levelStateSaver.GetComponent<SaveLevelInformation> ().maxLevelCompleted [worldIndex];
						indexOfTile = -1;
						genIndex = 0;
						float timeLag = 0;
						levelLocations = new Vector2[160];
						// Each page holds noOfRows * noOfColumns slots, and integer division drops
						// any remainder: a 3 by 4 page gives 13 pages and 156 levels, leaving the
						// last 4 entries of levelLocations unset.
						for (int k = 0; k < 160/(noOfRows*noOfColumns); k++) {
								// levelWidth * k is subtracted before the sign flip below, so page
								// k ends up k screen widths to the right; the remaining steps
								// centre the page exactly as the board layout does.
								tileSpawnPosition.x = (noOfColumns / 2) * (tileSize.x + gapBetweenTiles)-levelWidth*k;
								tileSpawnPosition.y = (noOfRows / 2) * (tileSize.y + gapBetweenTiles);
								tileSpawnPosition.x += ((noOfColumns % 2 == 0) ? (-1 * gapBetweenTiles / 2f) : (tileSize.x / 2f));
								tileSpawnPosition.y += ((noOfRows % 2 == 0) ? (-1 * gapBetweenTiles / 2f) : (tileSize.y / 2f));
								tileSpawnPosition -= new Vector2 (tileSize.x / 2f, tileSize.y / 2f);
								tileSpawnPosition.x *= -1;
                               
								// The delay restarts on every page, so all pages fill in parallel,
								// each slot appearing 0.01 s after the previous slot of its page.
								timeLag = 0;
								for (int j = 0; j < noOfRows; j++) {
										tempPos = new Vector2 (tileSpawnPosition.x, tileSpawnPosition.y - (tileSize.y + gapBetweenTiles) * j);
										for (int i = 0; i < noOfColumns; i++) {
												tempPos = new Vector2 (tileSpawnPosition.x + (tileSize.x + gapBetweenTiles) * i, tempPos.y);
												indexOfTile++;
                                                levelLocations[indexOfTile] = tempPos;
												// CreateLevel takes no argument and uses its own
												// genIndex counter, so each call consumes the next
												// stored location rather than this loop's index.
												Invoke ("CreateLevel", timeLag);
												timeLag += 0.01f;
										}
								}
						}
						int pageCount = 160 / (noOfRows * noOfColumns);
						// Placed one page width beyond the last page of levels.
						Instantiate (Provider.getPrefab ("RateLevelSelectPopup"), new Vector3 (levelWidth * pageCount,-0.75f,0), Quaternion.identity);
				
						
			
				}
				else if(Application.loadedLevelName =="GamePlay")
				{
			        gapBetweenTiles  = 0.25f;
						levelStateSaver = GameObject.FindGameObjectWithTag ("Saver");
						noOfRows = levelStateSaver.GetComponent<SaveLevelInformation> ().numOfRows;
						noOfColumns = levelStateSaver.GetComponent<SaveLevelInformation>().numOfColumns;
						// Copies the saved blocked indices so tagging and neighbour building can
						// test membership.
						for(int i  = 0 ;i < levelStateSaver.GetComponent<SaveLevelInformation>().blockedNodes .Length;i++)
						{
							blockedTilesIndexes.Add(levelStateSaver.GetComponent<SaveLevelInformation>().blockedNodes[i]);
						}
						// For 8 columns the tile is 0.2925 * 1.28 = 0.3744 units wide and the gap
						// is 0.3744 * 0.7 = 0.26208, replacing the 0.25 set above.
						tileSize = Vector2.one * getTileSize (noOfColumns);
						gapBetweenTiles = getGapBetweenTiles (noOfColumns);
						// Finds the top-left tile centre so the grid is centred on the origin: for
						// 3 columns with tile 0.48 and gap 0.336, x = 0.816, plus 0.24 for odd,
						// minus 0.24, negated to -0.816, giving columns at -0.816, 0 and 0.816;
						// for 2 columns x becomes -0.408, giving -0.408 and 0.408.
						tileSpawnPosition.x = (noOfColumns / 2) * (tileSize.x + gapBetweenTiles);
						tileSpawnPosition.y = (noOfRows / 2) * (tileSize.y + gapBetweenTiles);
						tileSpawnPosition.x += ((noOfColumns % 2 == 0) ? (-1 * gapBetweenTiles / 2f) : (tileSize.x / 2f));
						tileSpawnPosition.y += ((noOfRows % 2 == 0) ? (-1 * gapBetweenTiles / 2f) : (tileSize.y / 2f));
						tileSpawnPosition -= new Vector2 (tileSize.x / 2f, tileSize.y / 2f);
						tileSpawnPosition.x *= -1;
					// Lowers the whole board by offset after centring.
					tileSpawnPosition.y -= offset;
						
						tiles = new GameObject[noOfRows * noOfColumns];
						// Each cell holds its own tile index, or -1 when blocked, so a neighbour
						// lookup yields -1 both past an edge and next to a blocked cell.
						int[,] neig = new int[noOfRows, noOfColumns];
					
						tileLocation = new Vector3[noOfRows, noOfColumns];
						indexOfTile = -1;
						for (int j = 0; j < noOfRows; j++) {
							tempPos = new Vector2 (tileSpawnPosition.x, tileSpawnPosition.y - (tileSize.y + gapBetweenTiles) * j);
							for (int i = 0; i < noOfColumns; i++) {
								indexOfTile++;
								tempPos = (new Vector3 (tileSpawnPosition.x + (tileSize.x + gapBetweenTiles) * i, tempPos.y, 0));
		
								// Spawned at tempPos, but after reparenting below its
								// localPosition is set to tempPos, so the final position is
								// relative to this object.
								tiles [indexOfTile] = Instantiate (tilePrefab, tempPos, transform.rotation);
			                    // Scale is the size factor times 0.95, so tiles are drawn slightly
			                    // smaller than their spacing.
			                    tiles[indexOfTile].transform.localScale = new Vector3(getSizeFactor(noOfColumns) * diminshFactor, getSizeFactor(noOfColumns) * diminshFactor, 1);
				               	tiles[indexOfTile].tag = blockedTilesIndexes.Contains(indexOfTile)?"BlockedTile":"Tile";
								tileLocation [j, i] = tempPos;
								if(blockedTilesIndexes.Contains(indexOfTile))
								{
									tiles[indexOfTile].GetComponent<TileInfo>().SetTileAsBlocked();
									neig[j,i] = -1;
								}
								else
								{
									neig[j,i] = indexOfTile;  
								}
					
								tiles [indexOfTile].GetComponent<TileInfo> ().SetIndex (indexOfTile);
								tiles [indexOfTile].transform.parent = transform;
								tiles [indexOfTile].transform.localPosition = tempPos;
							}
						}
					
						int top;
						int bottom;
						int left;
						int right;
						// Here i is the row and j the column, the reverse of the creation loop; i
						// * noOfColumns + j gives the same row-major index.
						for(int i  = 0;i < noOfRows;i++)
						{
							for(int j =0;j<noOfColumns;j++)
							{
								top = i==0 ?-1:neig[i-1,j];
								bottom = i==noOfRows-1?-1:neig[i+1,j];
								left = j==0?-1:neig[i,j-1];
								right = j==noOfColumns-1?-1:neig[i,j+1];
								tiles[i*noOfColumns+j].GetComponent<TileInfo>().InitializeNeighbours(top,bottom,left,right);
								brain.FillNeighbourArray(i*noOfColumns+j,top,bottom,left,right);
							}
						}
				
						gameObject.GetComponent<BrainOfGame>().CopyArray(tileLocation);
						gameObject.GetComponent<BrainOfGame>().CopyArray(neig);
						// Starts at once and repeats every timeInterval seconds for the life of
						// the board.
						InvokeRepeating("BlockRotator", 0, timeInterval);
			
				}
			    else if (Scene.CURRENT_SCENE == "DotInfinity")
				{
			       
					// Builds the board exactly as the GamePlay branch does, from the saved rows,
					// columns and blocked nodes.
					gapBetweenTiles  = 0.25f;
					levelStateSaver = GameObject.FindGameObjectWithTag ("Saver");
					noOfRows = levelStateSaver.GetComponent<SaveLevelInformation> ().numOfRows;
					noOfColumns = levelStateSaver.GetComponent<SaveLevelInformation>().numOfColumns;
					for(int i  = 0 ;i < levelStateSaver.GetComponent<SaveLevelInformation>().blockedNodes .Length;i++)
					{
						blockedTilesIndexes.Add(levelStateSaver.GetComponent<SaveLevelInformation>().blockedNodes[i]);
					}
				    tileSize = Vector2.one * getTileSize (noOfColumns);
					gapBetweenTiles = getGapBetweenTiles (noOfColumns);
					tileSpawnPosition.x = (noOfColumns / 2) * (tileSize.x + gapBetweenTiles);
					tileSpawnPosition.y = (noOfRows / 2) * (tileSize.y + gapBetweenTiles);
					tileSpawnPosition.x += ((noOfColumns % 2 == 0) ? (-1 * gapBetweenTiles / 2f) : (tileSize.x / 2f));
					tileSpawnPosition.y += ((noOfRows % 2 == 0) ? (-1 * gapBetweenTiles / 2f) : (tileSize.y / 2f));
					tileSpawnPosition -= new Vector2 (tileSize.x / 2f, tileSize.y / 2f);
					tileSpawnPosition.x *= -1;
					tileSpawnPosition.y -= offset;
					
					tiles = new GameObject[noOfRows * noOfColumns];
					int[,] neig = new int[noOfRows, noOfColumns];
					
					tileLocation = new Vector3[noOfRows, noOfColumns];
					indexOfTile = -1;
					for (int j = 0; j < noOfRows; j++) {
						tempPos = new Vector2 (tileSpawnPosition.x, tileSpawnPosition.y - (tileSize.y + gapBetweenTiles) * j);
						for (int i = 0; i < noOfColumns; i++) {
							indexOfTile++;
							tempPos = (new Vector3 (tileSpawnPosition.x + (tileSize.x + gapBetweenTiles) * i, tempPos.y, 0));
							
							tiles [indexOfTile] = Instantiate (tilePrefab, tempPos, transform.rotation);
							tiles[indexOfTile].transform.localScale = new Vector3(getSizeFactor(noOfColumns) * diminshFactor, getSizeFactor(noOfColumns) * diminshFactor, 1);
							tiles[indexOfTile].tag = blockedTilesIndexes.Contains(indexOfTile)?"BlockedTile":"Tile";
							tileLocation [j, i] = tempPos;
							if(blockedTilesIndexes.Contains(indexOfTile))
							{
								tiles[indexOfTile].GetComponent<TileInfo>().SetTileAsBlocked();
								neig[j,i] = -1;
							}
							else
							{
								neig[j,i] = indexOfTile;  
							}
							
							tiles [indexOfTile].GetComponent<TileInfo> ().SetIndex (indexOfTile);
							tiles [indexOfTile].transform.parent = transform;
							tiles [indexOfTile].transform.localPosition = tempPos;
						}
					}
					
					int top;
					int bottom;
					int left;
					int right;
					for(int i  = 0;i < noOfRows;i++)
					{
						for(int j =0;j<noOfColumns;j++)
						{
							top = i==0 ?-1:neig[i-1,j];
							bottom = i==noOfRows-1?-1:neig[i+1,j];
							left = j==0?-1:neig[i,j-1];
							right = j==noOfColumns-1?-1:neig[i,j+1];
							tiles[i*noOfColumns+j].GetComponent<TileInfo>().InitializeNeighbours(top,bottom,left,right);
							brain.FillNeighbourArray(i*noOfColumns+j,top,bottom,left,right);
						}
					}
					
					gameObject.GetComponent<BrainOfGame>().CopyArray(tileLocation);
					gameObject.GetComponent<BrainOfGame>().CopyArray(neig);
					InvokeRepeating("BlockRotator", 0, timeInterval);
				}
		else if(Scene.CURRENT_SCENE=="InteractiveTutorial")
		{
			gapBetweenTiles  = 0.25f;
			// Shows the step as 1 to 4; with tutorialLevel at -1 it reads 0/4 while the preface is
			// up.
			GameObject.Find("Counter").GetComponent<TextMesh>().text = (tutorialLevel+1).ToString()+"/4";
			tutorialText = GameObject.Find("TutorialText").GetComponent<TextMesh>();
			// The preface step places its popup and returns before any board or text is set.
			if(tutorialLevel==-1)
			{
				Instantiate(prefaceTutorial,new Vector3(0,0,-5),Quaternion.identity);
				return;
				
			}
			if(tutorialLevel==0)
			{
				text1 = "In Find A Way you connect DOTS.";
				text2 = text1+"\n\nTap/Drag to the grey DOT\nto connect.";
				noOfRows=1;
				noOfColumns =2;
				// The reveal is scheduled before tiles are hidden, but it runs later, after
				// hiddenTile has been filled; step 0 hides nothing, so only the text changes.
				Invoke("unhideDisc",1.5f);
			}
			if(tutorialLevel==1)
			{
				text1 = "However a connection can be\nvertical or horizontal,\nbut not diagonal.";
				text2 = text1+"\n\nHere! Now solve.";
				noOfRows=3;
				noOfColumns =3;
				// discToHide cells keep their neighbour links but start inactive until unhideDisc;
				// destroyTile cells are blocked, cut from the neighbour grid and never
				// reactivated.
				discToHide.Add(1);
				discToHide.Add(7);
				destroyTile.Add(0);
				destroyTile.Add(3);
				destroyTile.Add(5);
				destroyTile.Add(8);
				Invoke("unhideDisc",3);
			}
			if(tutorialLevel==2)
			{
				text1 = "DOTS and Squares cannot connect\n(Squares are mean!)";
				text2 = text1+"\n\nHere! Now solve.";
				noOfRows=3;
				noOfColumns =3;
				// Cells 0 and 4 of the 3 by 3 grid, the top-left corner and the centre, become
				// blocked squares.
				blockedTilesIndexes.Add(0);
				blockedTilesIndexes.Add(4);
				discToHide.Add(2);
				discToHide.Add(5);
				discToHide.Add(6);
				discToHide.Add(7);
				discToHide.Add(8);
					Invoke("unhideDisc",3);
			}
			if(tutorialLevel==3)
			{
				text1 = "DOTS cannot overlap!\nSolve the level by connecting\nall the dots";
				text2 = text1+"\n\nHere! Now solve.";
				noOfRows=3;
				noOfColumns =3;
				discToHide.Add(2);
				discToHide.Add(5);
				discToHide.Add(6);
				discToHide.Add(8);
					Invoke("unhideDisc",3);
			}
			tileSize = Vector2.one * getTileSize (noOfColumns);
			gapBetweenTiles = getGapBetweenTiles (noOfColumns);
			tutorialText.text = text1;
			tileSpawnPosition.x = (noOfColumns / 2) * (tileSize.x + gapBetweenTiles);
			tileSpawnPosition.y = (noOfRows / 2) * (tileSize.y + gapBetweenTiles);
			tileSpawnPosition.x += ((noOfColumns % 2 == 0) ? (-1 * gapBetweenTiles / 2f) : (tileSize.x / 2f));
			tileSpawnPosition.y += ((noOfRows % 2 == 0) ? (-1 * gapBetweenTiles / 2f) : (tileSize.y / 2f));
			tileSpawnPosition -= new Vector2 (tileSize.x / 2f, tileSize.y / 2f);
			tileSpawnPosition.x *= -1;
			tileSpawnPosition.y -= offset;
			
			tiles = new GameObject[noOfRows * noOfColumns];
			int[,] neig = new int[noOfRows, noOfColumns];
			
			tileLocation = new Vector3[noOfRows, noOfColumns];
			indexOfTile = -1;
			for (int j = 0; j < noOfRows; j++) {
				tempPos = new Vector2 (tileSpawnPosition.x, tileSpawnPosition.y - (tileSize.y + gapBetweenTiles) * j);
				for (int i = 0; i < noOfColumns; i++) {
					indexOfTile++;
					tempPos = (new Vector3 (tileSpawnPosition.x + (tileSize.x + gapBetweenTiles) * i, tempPos.y, 0));
					
					tiles [indexOfTile] = Instantiate (tilePrefab, tempPos, transform.rotation);
					tiles[indexOfTile].transform.localScale = new Vector3(getSizeFactor(noOfColumns) * diminshFactor, getSizeFactor(noOfColumns) * diminshFactor, 1);
					// The tag reads only blockedTilesIndexes, so destroyTile cells keep the Tile
					// tag while being treated as blocked below.
					tiles[indexOfTile].tag = blockedTilesIndexes.Contains(indexOfTile)?"BlockedTile":"Tile";
					tileLocation [j, i] = tempPos;
					if(blockedTilesIndexes.Contains(indexOfTile)||destroyTile.Contains(indexOfTile))
					{
						tiles[indexOfTile].GetComponent<TileInfo>().SetTileAsBlocked();
						if(destroyTile.Contains(indexOfTile))
							tiles[indexOfTile].SetActive(false);
						neig[j,i] = -1;
					}
					else
					{
						neig[j,i] = indexOfTile;  
					}
					
					tiles [indexOfTile].GetComponent<TileInfo> ().SetIndex (indexOfTile);
					tiles [indexOfTile].transform.parent = transform;
					tiles [indexOfTile].transform.localPosition = tempPos;
				}
			}
			
			int top;
			int bottom;
			int left;
			int right;
			for(int i  = 0;i < noOfRows;i++)
			{
				for(int j =0;j<noOfColumns;j++)
				{
					top = i==0 ?-1:neig[i-1,j];
					bottom = i==noOfRows-1?-1:neig[i+1,j];
					left = j==0?-1:neig[i,j-1];
					right = j==noOfColumns-1?-1:neig[i,j+1];
					tiles[i*noOfColumns+j].GetComponent<TileInfo>().InitializeNeighbours(top,bottom,left,right);
					brain.FillNeighbourArray(i*noOfColumns+j,top,bottom,left,right);
				}
			}
			
			gameObject.GetComponent<BrainOfGame>().CopyArray(tileLocation);
			gameObject.GetComponent<BrainOfGame>().CopyArray(neig);
			// Hiding happens after the neighbour arrays are passed on, so hidden discs still count
			// as open neighbours of adjacent tiles.
			for(int i = 0;i<noOfRows*noOfColumns;i++)
			{
				if(discToHide.Contains(i))
				{
					tiles[i].SetActive(false);
					hiddenTile.Add(tiles[i]);
				}
			}
		}
	
}
	
private List<int> discToHide = new List<int>();
	
	/// <summary>
	/// Each call spawns the level button for the next genIndex, numbers it from 1 for display and
	/// sets its lock state through LevelInformation.
	/// </summary>
	void CreateLevel()
	{
		GameObject temp = Instantiate(level,levelLocations[genIndex],transform.rotation);
		temp.GetComponent<LevelInformation> ().levelNum = genIndex;
				temp.GetComponent<LevelInformation>().SetLock();
		temp.transform.name = "Level "+genIndex.ToString();
				temp.transform.Find ("LevelNumber").gameObject.GetComponent<TextMesh>().text = (genIndex+1).ToString();
		// Only the slot right after the highest completed level loops its zoom; with nothing
		// completed the saved value decides which slot that is.
		if (genIndex == maxLevelCompletedIndex+1)
						temp.GetComponent<ZoomInOut> ().loop = true;
		genIndex++;
	}
	/// <summary>
	/// Spawns the prefab stored at index at this object's pose and tags it with the same index as
	/// its level number.
	/// </summary>
	public GameObject GenerateLevel (int index)
	{
		GameObject temp =	Instantiate(levelsObj[index],transform.position,transform.rotation);
				
				temp.GetComponent<LevelInformation>().levelNum = index;
				return temp;
	}
	
	/// <summary>
	/// Picks one blocked square at random each interval and rotates it; it returns early when no
	/// object carries the BlockedTile tag.
	/// </summary>
	void BlockRotator()
	{
		GameObject[] blockedSquares=GameObject.FindGameObjectsWithTag("BlockedTile");
		if(blockedSquares.Length==0)
			return;
		// The integer overload of Random.Range excludes the maximum, so any index from 0 to Length
		// - 1 can be chosen.
		blockedSquares[Random.Range(0,blockedSquares.Length)].GetComponent<RandomRotator>().RotateSquare();
	}
	
    private string text1 = string.Empty, text2 = string.Empty;
    private List<GameObject> hiddenTile = new List<GameObject>();
	private List<int> destroyTile = new List<int>();
    /// <summary>
    /// Shows the popup for the current tutorial step, doing nothing for the preface value -1 or for
    /// a step with no popup in the array.
    /// </summary>
    public void generatePopup()
   {
       if(tutorialLevel<0||tutorialLevel>=tutorialPopup.Length)
    	return;
        Instantiate(tutorialPopup[tutorialLevel],new Vector3(0,0,-5),Quaternion.identity);
    }
   /// <summary>
   /// Swaps the tutorial text to its second part and reactivates every tile hidden in Start.
   /// </summary>
   public void unhideDisc()
   {
        tutorialText.text = text2;
    	for(int i=0;i<hiddenTile.Count;i++)
    		hiddenTile[i].SetActive(true);
    }
	private float diminshFactor = 0.95f;
	/// <summary>
	/// Columns from 3 to 16 have their own factor; any other count, including 0 or negatives, falls
	/// back to 0.375.
	/// </summary>
	public static float getSizeFactor (int columnCount)
{
	switch (columnCount)
	{
	case 3:
		return  0.375f;
	case 4:
		return  0.375f;
	case 5:
		return 0.375f;
	case 6:
		return 0.375f;
	case 7:
		return 0.35f;
	case 8:
		return 0.2925f;
	case 9:
		return 0.29f;
	case 10:
		return 0.2625f;
	case 11:
		return 0.2375f;
	case 12:
		return 0.2125f;
	case 13:
		return 0.1875f;
	case 14:
		return 0.175f;
	case 15:
		return 0.1625f;
		
	case 16:
		return 0.15f;
		
	}
	return 0.375f;
}
/// <summary>
/// Tile width in world units is the size factor times 1.28, for example 0.375 * 1.28 = 0.48 for 3
/// columns.
/// </summary>
private static float getTileSize(int columnCount)
{
		return getSizeFactor(columnCount)*1.28f;
	}
/// <summary>
/// The gap is always 70% of the tile size, so spacing scales with the column count.
/// </summary>
private static float getGapBetweenTiles(int columnCount)
{
		return getTileSize(columnCount)*0.7f;
	
	}
	/// <summary>
	/// Index is row-major; tiles only exists after a board has been built in Start.
	/// </summary>
	public void hideTileAt(int index)
	{
		tiles[index].SetActive(false);
	}
	public void showTileAt(int index)
	{
		tiles[index].SetActive(true);
	}
	/// <summary>
	/// Row-major array of spawned tiles, allocated only in the board-building branches of Start.
	/// </summary>
	private GameObject[] tiles;
}
