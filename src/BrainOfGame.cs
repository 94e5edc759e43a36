/*
 * Runs one grid puzzle level in which the player lays a chain of tiles across a board, one per
 * free cell, until the count of placed tiles equals the level's step count. init reads the board
 * size, start cell, step count and blocked cells from the "Saver" object's SaveLevelInformation,
 * or uses fixed tutorial boards, and allocates the grids. FillGraph, both CopyArray overloads and
 * FillNeighbourArray then fill those grids, and all of this has to happen before
 * PlacePlayerOnStartingPosition lays the first tile. Touches call TouchTile, which grows or cuts
 * back the playerOnPath stack, and TileTouchRemoved ends a gesture and checks for a win.
 * DisplayPath and CreateStraightPathTo fill the shared xco/yco/connection queue that PathGenerator
 * places one tile at a time through timed Invoke calls.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

public class BrainOfGame : MonoBehaviour
{
    /// <summary>
    /// Global level index shared through a static field, computed as levelNum + worldNum * 160; for
    /// example, world 1 level 5 gives 165.
    /// </summary>
    public static int levelNumber;

    public GameObject playerPrefab;
    public GameObject nextLevelPrefab;
    /// <summary>
    /// Parent object for every placed player tile. It is created in PlacePlayerOnStartingPosition,
    /// and CreatePlayerTile parents to it, so it must exist before any tile is placed.
    /// </summary>
    GameObject playerTileHolder;
    GameObject levelStateSaver;

    /// <summary>
    /// Per-cell state: -1 or -2 means the cell can't be entered, 0 means a player tile sits there,
    /// and any other value is the cell's own flat index, which RemovePlayerTilesTillIndex writes
    /// back when a tile is removed.
    /// </summary>
    public int[,] tileMatrix;
    public Vector3[,] positionMatrix;
    /// <summary>
    /// Adjacency matrix of size totalTiles by totalTiles, where 1 at [a, b] means b can be reached
    /// from a; FillGraph sets it and FindPathUsingGraph reads it.
    /// </summary>
    int[,] graphOfTiles;
    /// <summary>
    /// Length of the route held in path during the searches; DisplayPath also resets it to zero.
    /// </summary>
    int ctr;

    bool breakFromAllRecursions;

    /// <summary>
    /// Route built by the two depth-first searches, with the most recent cell on top.
    /// </summary>
    public Stack<int> path = new Stack<int>();
    /// <summary>
    /// Placed player tiles in the order they were laid: the start tile is at the bottom and the
    /// last placed tile is on top, where TouchTile reads it with Peek.
    /// </summary>
    Stack<GameObject> playerOnPath = new Stack<GameObject>();
    bool isInputEnabled = true;

    bool pathFound;
    int noOfRows = 0;
    int noOfColumns = 0;
    public int startPosition = 0;
    int worldNum = 0;
    int numOfSteps = 0;
    int totalTiles;

    /// <summary>
    /// Number of player tiles currently on the board, including the start tile. It rises in
    /// CreatePlayerTile, falls in RemovePlayerTilesTillIndex, and CheckWin compares it with
    /// numOfSteps.
    /// </summary>
    int movesMadeByPlayer;

    /// <summary>
    /// xco, yco and connection form one queue of row, column and connector code, and genIndex is
    /// the next entry PathGenerator will place.
    /// </summary>
    int[] xco;
    int[] yco;
    int[] connection;
    int genIndex;

    /// <summary>
    /// Neighbour indices of each tile in the slot order top, bottom, left, right, as stored by
    /// FillNeighbourArray.
    /// </summary>
    int[,] neighbourArray;
    bool isSolverUsing;

    List<int> blockedTilesIndexes = new List<int>();

    public bool playerWonGame = false;

    /// <summary>
    /// Counts TouchTile calls since TileTouchRemoved last reset it, so a value of 1 means the first
    /// touch of a gesture.
    /// </summary>
    public int touchCounter = 0;

    public AudioClip winSound;
    public AudioClip playerPlaceSound;
    public static float levelStartTime;
    public static int adAfterNLevel = 5;
    public static int levelSolvedThisSession = 0;
    public static bool showEarnedSolverDialog = false;


    public static int levelCompletedThisSession = 0;
    public static bool purchaseProShown = false;
    public static int skipAdCount = 2;

    /// <summary>
    /// Outside the four fixed tutorial boards this stays true, and PlacePlayerOnStartingPosition
    /// then lays no tile in the tutorial scene.
    /// </summary>
    bool tutorialLevelWithoutboard = true;


    /// <summary>
    /// DotInfinity and the tutorial set up here, while GamePlay sets up in Start, after its prompts
    /// have run.
    /// </summary>
    void Awake()
    {
        if (Scene.CURRENT_SCENE == "DotInfinity" || Scene.CURRENT_SCENE == "InteractiveTutorial")
        {
            init();
        }        
    }

    void Start()
    {
        levelStateSaver = GameObject.FindGameObjectWithTag("Saver");
        // These locals shadow the worldNum field; only init assigns the field.
        int worldNum = levelStateSaver.GetComponent<SaveLevelInformation>().worldNum;
        int levelNum = levelStateSaver.GetComponent<SaveLevelInformation>().levelNum;
      

        if (showEarnedSolverDialog)
        {
            showEarnedSolverDialog = false;
            GameObject.Instantiate(Provider.getPrefab("SolverEarned"), new Vector3(0, 0, -5f), Quaternion.identity);
        }
        

        // In the first ten levels of world 0, the rate popup appears only on levelNum 9, only
        // while RateStatus is 0, and only once, because rate10LevelShown is stored as 1 first.
        if (worldNum == 0 && levelNum < 10)
        {
            if (levelNum == 9 && PlayerPrefs.GetInt("RateStatus", 0) == 0)
            {
                int rate10LevelShown = PlayerPrefs.GetInt("rate10LevelShown", 0);
                if (rate10LevelShown == 0)
                {
                    PlayerPrefs.SetInt("rate10LevelShown", 1);
                    GameObject.Instantiate(Provider.getPrefab("RatePopup"), new Vector3(0, 0, -5f), Quaternion.identity);
                }
            }
        }
        else
        {
            if (!Pref.isDonationGiven())
            {
                // The counter is static, so it survives scene loads. At 5 the purchase screen
                // opens once; otherwise every multiple of 6 asks for an interstitial. Because 0 %
                // 6 is 0, the ad branch is also taken while the counter is still 0, and at 5, once
                // the flag is set, neither branch runs.
                if (levelCompletedThisSession == 5 && !purchaseProShown)
                {
                    Debug.Log("Opening Pruchase Premium");
                    Scene.loadLevel("PurchasePro");
                    purchaseProShown = true;
                }
                else if (levelCompletedThisSession % 6 == 0)
                {
                    Debug.Log("Showing Ad");
                    GameObject.FindGameObjectWithTag("Saver").GetComponent<AdvertisementManager>().loadInterstitial(AdUnit.ADMOB_BETWEEN_LEVELS_INTERSTITIAL, true);
                }
            }
        }


        if (Application.loadedLevelName == "GamePlay")
        {        
            init();
        }
    }


    void init()
    {
        // Start time that _playerWonLogic subtracts to report the level duration.
        levelStartTime = Time.time;
        levelStateSaver = GameObject.FindGameObjectWithTag("Saver");
        levelNumber = levelStateSaver.GetComponent<SaveLevelInformation>().levelNum + (levelStateSaver.GetComponent<SaveLevelInformation>().worldNum * 160);
        AnalyticsTracker.levelStarted(levelNumber);
        noOfRows = levelStateSaver.GetComponent<SaveLevelInformation>().numOfRows;
        noOfColumns = levelStateSaver.GetComponent<SaveLevelInformation>().numOfColumns;
        startPosition = levelStateSaver.GetComponent<SaveLevelInformation>().startingPosition;
        numOfSteps = levelStateSaver.GetComponent<SaveLevelInformation>().numOfSteps;
        worldNum = levelStateSaver.GetComponent<SaveLevelInformation>().worldNum;

        int noOfNodes = levelStateSaver.GetComponent<SaveLevelInformation>().blockedNodes.Length;

        // Blocked indexes are appended to the list, so the tutorial boards below add to whatever
        // the saver listed.
        for (int i = 0; i < noOfNodes; i++)
        {
            blockedTilesIndexes.Add(levelStateSaver.GetComponent<SaveLevelInformation>().blockedNodes[i]);
        }


        if (Scene.CURRENT_SCENE == "InteractiveTutorial")
        {

            if (BoardGenerator.tutorialLevel == 0)
            {
                // Tutorial board 0 is a 1x2 strip that needs 2 steps: the start tile plus one
                // more.
                noOfRows = 1;
                noOfColumns = 2;
                startPosition = 0;
                numOfSteps = noOfRows * noOfColumns;
                tutorialLevelWithoutboard = false;
            }
            else if (BoardGenerator.tutorialLevel == 1)
            {
                noOfRows = 3;
                noOfColumns = 3;
                blockedTilesIndexes.Add(0);
                blockedTilesIndexes.Add(3);
                blockedTilesIndexes.Add(5);
                blockedTilesIndexes.Add(8);
                startPosition = 6;
                // For tutorial board 1, 9 cells minus 4 blocked gives 5 steps, as long as the
                // saver listed no blocked nodes of its own.
                numOfSteps = (noOfRows * noOfColumns) - blockedTilesIndexes.Count;
                tutorialLevelWithoutboard = false;
            }
            else if (BoardGenerator.tutorialLevel == 2)
            {
                noOfRows = 3;
                noOfColumns = 3;
                blockedTilesIndexes.Add(0);
                blockedTilesIndexes.Add(4);
                startPosition = 3;
                numOfSteps = (noOfRows * noOfColumns) - blockedTilesIndexes.Count;
                tutorialLevelWithoutboard = false;
            }
            else if (BoardGenerator.tutorialLevel == 3)
            {
                noOfRows = 3;
                noOfColumns = 3;
                startPosition = 4;
                numOfSteps = (noOfRows * noOfColumns);
                tutorialLevelWithoutboard = false;
            }
            else
            {
                tutorialLevelWithoutboard = true;
            }
                
        }

        // All grids are sized from the final rows and columns, including any tutorial override;
        // for example, a 3x3 board gives a 9x9 graph and a 9x4 neighbour array.
        totalTiles = noOfRows * noOfColumns;

        graphOfTiles = new int[noOfRows * noOfColumns, noOfRows * noOfColumns];
        tileMatrix = new int[noOfRows, noOfColumns];
        positionMatrix = new Vector3[noOfRows, noOfColumns];
        neighbourArray = new int[totalTiles, 4];
        ctr = 0;

        GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("VolumeStatus", 1f);
    }

    /// <summary>
    /// Writes edges only out of tiles that are not blocks, one for each listed neighbour, and skips
    /// -1, which stands for no neighbour.
    /// </summary>
    public void FillGraph(GameObject tile)
    {
        TileInfo tileInfo = tile.GetComponent<TileInfo>();
        int index = tileInfo.index;
        int numOfNeighbours = tileInfo.neighbours.Length;

        if (!tileInfo.isBlock)
        {
            foreach (int neighbour in tileInfo.neighbours)
            {
                if (neighbour != -1)
                    graphOfTiles[index, neighbour] = 1;
            }
        }
    }

    /// <summary>
    /// Depth-first search for a route that visits numOfSteps distinct nodes, starting from
    /// currentNode. Before the first call, path must be empty, ctr 0 and breakFromAllRecursions
    /// false. On success, every frame returns without popping, so path keeps the full route with
    /// its last node on top. For example, on a 1x2 board with 2 steps, 0 is pushed, then 1 is
    /// pushed, and ctr reaches 2.
    /// </summary>
    public void FindPathUsingGraph(int currentNode)
    {

        path.Push(currentNode);
        ctr++;

        if (ctr == numOfSteps)
        {
            breakFromAllRecursions = true;
            return;
        }

        for (int i = 0; i < totalTiles; i++)
        {
            if (graphOfTiles[currentNode, i] == 1 && !(path.Contains(i)))
            {
                FindPathUsingGraph(i);
            }
            // Checked after each child call so that a success unwinds the whole stack instead of
            // trying the remaining neighbours.
            if (breakFromAllRecursions)
            {
                return;
            }
        }
        // Dead end: this node is taken off the route so that other branches can use it.
        path.Pop();
        ctr--;

    }

    void FindPathUsingMatrix(int currentNode)
    {

        // -1 marks an off-board neighbour, and -1 or -2 a tile that can't be entered. Nodes already
        // on the path are skipped, which keeps the path simple.
        if (currentNode < 0 || (path.Contains(currentNode)) || pathFound == true)
            return;

        path.Push(currentNode);
        ctr++;

        if (ctr == numOfSteps)
        {
            pathFound = true;
            return;
        }

        // Converts a flat index to row and column; for example, node 7 with 3 columns is row 2,
        // column 1.
        int row = currentNode / noOfColumns;
        int col = currentNode % noOfColumns;

        // A neighbour's id is the value stored in tileMatrix, and an edge of the board gives -1,
        // which the guard at the top of the next call rejects.
        int up = (row == 0) ? (-1) : tileMatrix[row - 1, col];
        int down = (row == noOfRows - 1) ? (-1) : tileMatrix[row + 1, col];
        int left = (col == 0) ? (-1) : tileMatrix[row, col - 1];
        int right = (col == noOfColumns - 1) ? (-1) : tileMatrix[row, col + 1];

        // Directions are tried up, down, left, then right, stopping as soon as a full route is
        // found so that path keeps it.
        FindPathUsingMatrix(up);

        if (pathFound == true)
        {
            return;
        }
        FindPathUsingMatrix(down);

        if (pathFound == true)
        {
            return;
        }
        FindPathUsingMatrix(left);

        if (pathFound == true)
        {
            return;
        }
        FindPathUsingMatrix(right);

        if (pathFound == true)
        {
            return;
        }

        ctr--;
        path.Pop();
    }

    public void CopyArray(int[,] arr)
    {
        for (int i = 0; i < noOfRows; i++)
        {
            for (int j = 0; j < noOfColumns; j++)
            {

                // Both branches of the ternary give arr[i, j], so every cell is copied as it is.
                tileMatrix[i, j] = (arr[i, j] == -1) ? -1 : arr[i, j];
            }
        }
        // Forces the start cell to hold its own index, so it reads as enterable whatever the
        // source held; for example, start 6 with 3 columns sets [2, 0] to 6.
        tileMatrix[startPosition / noOfColumns, startPosition % noOfColumns] = startPosition;

    }

    /// <summary>
    /// World positions for each cell, which CreatePlayerTile uses to place tiles; these must be
    /// copied before the first tile is laid.
    /// </summary>
    public void CopyArray(Vector3[,] arr)
    {
        for (int i = 0; i < noOfRows; i++)
        {
            for (int j = 0; j < noOfColumns; j++)
            {
                positionMatrix[i, j] = arr[i, j];
            }
        }
    }

    /// <summary>
    /// Slot order is 0 top, 1 bottom, 2 left, 3 right, and DisplayPath relies on this order when it
    /// works out connector codes.
    /// </summary>
    public void FillNeighbourArray(int index, int top, int bottom, int left, int right)
    {
        neighbourArray[index, 0] = top;
        neighbourArray[index, 1] = bottom;
        neighbourArray[index, 2] = left;
        neighbourArray[index, 3] = right;
    }

    /// <summary>
    /// Lays the first tile with connector -1, meaning no incoming connector. This tile counts as
    /// the first of numOfSteps moves.
    /// </summary>
    public void PlacePlayerOnStartingPosition()
    {

        if (Scene.CURRENT_SCENE == "InteractiveTutorial" && tutorialLevelWithoutboard)
        {
            return;
        }

        int x = startPosition / noOfColumns;
        int y = startPosition % noOfColumns;

        playerTileHolder = new GameObject("PlayerTileHolder");

        CreatePlayerTile(x, y, -1);

    }

    /// <summary>
    /// Marks the cell as occupied (0), pushes the tile, counts the move and hides the board tile
    /// underneath. For example, x=1 and y=2 with 3 columns gives index 5.
    /// </summary>
    void CreatePlayerTile(int x, int y, int connectorDirection)
    {
        GetComponent<AudioSource>().PlayOneShot(playerPlaceSound);

        GameObject ob = Instantiate(playerPrefab, positionMatrix[x, y], transform.rotation);
        ob.transform.localScale = new Vector3(BoardGenerator.getSizeFactor(noOfColumns), BoardGenerator.getSizeFactor(noOfColumns), 1);
        ob.GetComponent<PlayerTileInformation>().SetIndex(x * noOfColumns + y);
        ob.GetComponent<PlayerTileInformation>().EnableChild(connectorDirection);
        ob.transform.Find("Anim").gameObject.SetActive(true);
        StartCoroutine(ob.transform.Find("Anim").GetComponent<PlayerTouchEffect>().StartAnim(0));
        tileMatrix[x, y] = 0;
        playerOnPath.Push(ob);
        ob.transform.parent = playerTileHolder.transform;
        movesMadeByPlayer++;

        GetComponent<BoardGenerator>().hideTileAt(x * noOfColumns + y);
    }

    /// <summary>
    /// Pops tiles until the one with the given index is on top again; that tile is pushed back and
    /// kept. Each removed tile restores its board tile, its tileMatrix value and one move. The
    /// index must be on the stack, because the loop has no other exit and Stack.Pop throws
    /// InvalidOperationException when the stack is empty. For example, with a stack of 4,5,8,7
    /// (bottom to top) and index 5, tiles 7 and 8 go and the move count drops by 2.
    /// </summary>
    void RemovePlayerTilesTillIndex(int index)
    {

        while (true)
        {
            GameObject ob = playerOnPath.Pop();
            int tileIndex = ob.GetComponent<PlayerTileInformation>().GetIndex();
            if (tileIndex == index)
            {
                playerOnPath.Push(ob);
                GetComponent<AudioSource>().PlayOneShot(playerPlaceSound);
                break;
            }
            GetComponent<BoardGenerator>().showTileAt(tileIndex);

            Destroy(ob);
            int x = tileIndex / noOfColumns;
            int y = tileIndex % noOfColumns;
            tileMatrix[x, y] = tileIndex;
            movesMadeByPlayer--;
        }
    }

    /// <summary>
    /// The flag stops a second win from starting once the coroutine has run. Since CheckWin is
    /// private, it is reached only through TileTouchRemoved, so a win is checked when a touch ends.
    /// </summary>
    void CheckWin()
    {

        if (playerWonGame == true)
        {   
            return;
        }
        else
        {
            if (movesMadeByPlayer == numOfSteps)
            {
                StartCoroutine(_playerWonLogic());
            }
        }
    }

    IEnumerator _playerWonLogic()
    {
        // Waits until the end of the frame before any scene-specific win handling.
        yield return new WaitForEndOfFrame();

        if (Scene.CURRENT_SCENE == "GamePlay")
        {   

            GetComponent<AudioSource>().PlayOneShot(winSound);
            playerWonGame = true;
            isInputEnabled = false;
            levelStateSaver.GetComponent<SaveLevelInformation>().LevelCompleted();
            float timeDuration = Time.time - levelStartTime;
            AnalyticsTracker.levelEnd(levelNumber, (int)timeDuration, AnalyticsTracker.LevelEndMethod.LEVEL_COMPLETED);

            // levelNum 159 is the last level of a 160-level world, so it shows the world-completed
            // prefab instead of the next-level prefab.
            if(levelStateSaver.GetComponent<SaveLevelInformation>().levelNum == 159)
            {
                Instantiate(Provider.getPrefab("WorldCompleted"), transform.position, transform.rotation);
            }
            else
            {
                Instantiate(nextLevelPrefab, transform.position, transform.rotation);
            }

            
        }
        else if (Scene.CURRENT_SCENE == "InteractiveTutorial")
        {
            // The tutorial keeps input enabled and only shows the board generator's popup.
            playerWonGame = true;       
            GetComponent<BoardGenerator>().generatePopup();
                    
        }
        else if (Scene.CURRENT_SCENE == "DotInfinity")
        {
            GetComponent<AudioSource>().PlayOneShot(winSound);
            playerWonGame = true;
            isInputEnabled = false;
            // DotInfinity saves a random level and reloads its own scene.
            FindObjectOfType<SaveLevelInformation>().saveRandomLevel();
            Scene.loadLevel("DotInfinity");
        }

    }

    public void LoadNextLevel()
    {
        levelStateSaver.GetComponent<SaveLevelInformation>().loadNextLevel();
        // This static count survives the scene load and drives the purchase and ad choice in the
        // next Start.
        levelCompletedThisSession++;
        Scene.loadLevel("GamePlay");

    }



    public void TouchTile(GameObject obj)
    {
        // Counted before the input guard, so even ignored touches advance the gesture count.
        touchCounter++;

        if (isInputEnabled == false || isSolverUsing == true)
        {
            return;
        }

        GameObject playerTileLastPlaced = playerOnPath.Peek();
        int currentPlayerTileIndex = playerTileLastPlaced.GetComponent<PlayerTileInformation>().GetIndex();

        if (obj.tag == "Tile")
        {
            #region Tile Operations
            int touchedTileIndex = obj.GetComponent<TileInfo>().GetIndex();
            int tileX = touchedTileIndex / noOfColumns;
            int tileY = touchedTileIndex % noOfColumns;

            // Cells that can't be entered ignore touches.
            if (tileMatrix[tileX, tileY] == -1 || tileMatrix[tileX, tileY] == -2)
            {
                return;
            }

            // A result of -1 means the touched tile is not next to the last placed tile; any other
            // value is the connector direction handed to CreatePlayerTile.
            int returnValue = obj.GetComponent<TileInfo>().IsCurrentTileNeighbour(currentPlayerTileIndex);
            if (returnValue != -1)
            {
                CreatePlayerTile(tileX, tileY, returnValue);
            }
            #endregion
        }
        else if (obj.tag == "Player")   //player tile touched
        {
            #region Player Tile Operations
            int pTouchedTileIndex = obj.GetComponent<PlayerTileInformation>().GetIndex();
            int tileX = pTouchedTileIndex / noOfColumns;
            int tileY = pTouchedTileIndex % noOfColumns;
            // Only cells marked occupied (0) take part in trimming the path.
            if (tileMatrix[tileX, tileY] != 0)
            {
                return;
            }

            // On the first touch of a gesture, touching any placed tile cuts the path back to it.
            // Later touches in the same drag trim only when they step back along the path.
            if (touchCounter == 1)
            {
                RemovePlayerTilesTillIndex(pTouchedTileIndex);
                return;
            }
            if(isDirectlyConnected(pTouchedTileIndex, currentPlayerTileIndex))
                RemovePlayerTilesTillIndex(pTouchedTileIndex);
            #endregion
        }
    }

    /// <summary>
    /// Returns true if the two indices are consecutive tiles on the path, in either order.
    /// Enumerating a Stack yields its items from top to bottom, so each adjacent pair in the list
    /// is one laid link. For example, with a list of 8,5,4, the pair 5 and 8 matches the link 8-5.
    /// An empty or single-item list gives false.
    /// </summary>
    bool isDirectlyConnected(int tile0, int tile1)
    {
        List<GameObject> playerTileList = new List<GameObject>(playerOnPath);

        if(playerTileList.Count > 0)
        {
            int t0 = 0, t1 = 0;
            t0 = playerTileList[0].GetComponent<PlayerTileInformation>().GetIndex();
            for (int i = 1; i < playerTileList.Count; i++)
            {
                t1 = playerTileList[i].GetComponent<PlayerTileInformation>().GetIndex();
                if ((Mathf.Min(tile0, tile1) == Mathf.Min(t0, t1)) && (Mathf.Max(tile0, tile1) == Mathf.Max(t0, t1)))
                    return true;
                t0 = t1;
            }
        }
        return false;
    }

    public void DisplayPath(int percentOfLevelToSolve)
    {
        // isSolverUsing is set only to true in this class, so after one solve TouchTile ignores
        // input and DisplayPath returns early for the rest of the scene.
        if (isSolverUsing || isInputEnabled == false)
            return;
        Debug.Log("Passed Initial Check");
        if (GameObject.Find("Solver").GetComponent<SolverManager>().isSolvePossible())
        {
            Debug.Log("Solver is Possible");
            ctr = 0;
            isSolverUsing = true;

            // Clears every placed tile except the start tile, so the solution is replayed from the
            // beginning.
            RemovePlayerTilesTillIndex(startPosition);
            Debug.Log("WorldNum: " + levelStateSaver.GetComponent<SaveLevelInformation>().worldNum);
            Debug.Log("LevelNum: " + levelStateSaver.GetComponent<SaveLevelInformation>().levelNum);
            int[] arr = SolutionPool.getSolution(levelStateSaver.GetComponent<SaveLevelInformation>().worldNum, levelStateSaver.GetComponent<SaveLevelInformation>().levelNum);


            xco = new int[arr.Length];
            yco = new int[arr.Length];
            connection = new int[arr.Length];
            genIndex = 0;
            float c = 0;

            int j = 0;
            // arr[0] is used only as the predecessor of arr[1], and each later cell is queued
            // together with the connector toward the cell before it.
            for (int i = 1; i < arr.Length; i++)
            {
                int num = arr[i];
                int x = num / noOfColumns;
                int y = num % noOfColumns;
                xco[j] = x;
                yco[j] = y;
                // If the previous cell is in this cell's top slot, the connector is 1; bottom
                // gives 0, left gives 3 and right gives 2. If no slot matches, the code stays at
                // the default 0.
                if (neighbourArray[arr[i], 0] == arr[i - 1])
                    connection[j] = 1;
                else if (neighbourArray[arr[i], 1] == arr[i - 1])
                    connection[j] = 0;
                else if (neighbourArray[arr[i], 2] == arr[i - 1])
                    connection[j] = 3;
                else if (neighbourArray[arr[i], 3] == arr[i - 1])
                    connection[j] = 2;

                // Invoke looks the method up by its string name, so renaming PathGenerator stops
                // the replay. Delays grow by 0.1 seconds, so, for example, 5 solution cells place
                // 4 tiles over 0.3 seconds.
                Invoke("PathGenerator", c);
                c = c + 0.1f;
                j++;
            }
        }
        else
        {
            GameObject.Instantiate(Provider.getPrefab("BuySolver"), new Vector3(0, 0, -5f), Quaternion.identity);
        }
    }

    /// <summary>
    /// Each invocation places the queued entry at genIndex and moves on to the next. The bound is
    /// totalTiles, not the queue length.
    /// </summary>
    void PathGenerator()
    {
        if (genIndex < totalTiles)
        {
            CreatePlayerTile(xco[genIndex], yco[genIndex], connection[genIndex]);
            genIndex++;
        }
    }

    /// <summary>
    /// Logs the path's tile indices from top to bottom, then the value of every tileMatrix cell.
    /// </summary>
    public void DisplayDebugInfo()
    {

        GameObject[] obArray = new GameObject[playerOnPath.Count];
        playerOnPath.CopyTo(obArray, 0);
        for (int i = 0; i < obArray.Length; i++)
        {
            GameObject ob = obArray[i];
            Debug.Log(ob.GetComponent<PlayerTileInformation>().GetIndex());
        }
        for (int i = 0; i < noOfRows; i++)
            for (int j = 0; j < noOfColumns; j++)
            {
                Debug.Log("i: " + i + " j: " + j + " TileMatrix[i,j]: " + tileMatrix[i, j]);
            }
    }

    /// <summary>
    /// Pops every item, so the stack passed in is left empty; pass a copy to keep its contents.
    /// </summary>
    void DisplayStack(Stack<int> tempStack)
    {
        while (tempStack.Count != 0)
        {
            Debug.Log(tempStack.Peek());
            tempStack.Pop();

        }
    }

    /// <summary>
    /// Ends a gesture: resets the touch count so the next touch counts as the first again, then
    /// checks for a win.
    /// </summary>
    public void TileTouchRemoved()
    {
        touchCounter = 0;
        CheckWin();

    }

    /// <summary>
    /// When the touched tile is not next to the last placed tile but shares its row or column, this
    /// queues every cell from just past the last tile up to the touched one. For example, with 3
    /// columns, last tile 3 and touched tile 5 queue 4 and 5.
    /// </summary>
    void CreateStraightPathTo(GameObject obj, int touchedTileIndex)
    {
        int tileX = touchedTileIndex / noOfColumns;
        int tileY = touchedTileIndex % noOfColumns;
        if (tileMatrix[tileX, tileY] == -1 || tileMatrix[tileX, tileY] == -2)
        {
            return;
        }

        GameObject playerTileLastPlaced = playerOnPath.Peek();
        int currentPlayerTileIndex = playerTileLastPlaced.GetComponent<PlayerTileInformation>().GetIndex();
        int currentPlayerTilex = currentPlayerTileIndex / noOfColumns;
        int currentPlayerTiley = currentPlayerTileIndex % noOfColumns;
        int returnValue = obj.GetComponent<TileInfo>().IsCurrentTileNeighbour(currentPlayerTileIndex);
        if (returnValue == -1)
        {
            int diffx = tileX - currentPlayerTilex;
            int diffy = tileY - currentPlayerTiley;
            int xnc = 0, xc = 0, yc = 0, ync = 0;
            // Only straight lines are handled; a touch on a diagonal does nothing.
            if (diffx == 0 || diffy == 0)
            {
                int[] arr = new int[1];
                if (diffx == 0)
                {
                    arr = new int[Mathf.Abs(tileY - currentPlayerTiley)];
                    // xc is set for a move toward higher columns and xnc for one toward lower
                    // columns; each step moves the column by the sign.
                    int signofdiff = (int)Mathf.Sign(tileY - currentPlayerTiley);
                    if (signofdiff > 0)
                        xc = 1;
                    else
                        xnc = 1;
                    for (int i = 0; i < arr.Length; i++)
                    {
                        int move = currentPlayerTiley + signofdiff * (i + 1);
                        int index = tileX * noOfColumns + move;
                        arr[i] = index;
                    }
                }
                else if (diffy == 0)
                {
                    arr = new int[Mathf.Abs(tileX - currentPlayerTilex)];
                    // ync is set for a move toward higher rows and yc for one toward lower rows.
                    // For example, last tile 1 and touched tile 7 with 3 columns queue 4 and 7.
                    int signofdiff = (int)Mathf.Sign(tileX - currentPlayerTilex);
                    if (signofdiff > 0)
                        ync = 1;
                    else
                        yc = 1;
                    for (int i = 0; i < arr.Length; i++)
                    {
                        int move = currentPlayerTilex + signofdiff * (i + 1);
                        int index = move * noOfColumns + tileY;
                        arr[i] = index;
                    }
                }

                // Every cell on the line is checked against the level's blocked indexes and
                // against the index of every placed player tile.
                bool blockExists = false;
                foreach (int elem in arr)
                {
                    if (blockedTilesIndexes.Contains(elem) || new List<GameObject>(playerOnPath).Exists(p => p.GetComponent<PlayerTileInformation>().GetIndex() == elem))
                        blockExists = true;
                }
                // A single blocked tile, or one already on the path, on the line cancels the whole
                // jump.
                if (blockExists == true)
                    return;

                // Starting a new queue resets genIndex, so PathGenerator reads these cells from
                // the beginning.
                xco = new int[arr.Length];
                yco = new int[arr.Length];
                connection = new int[arr.Length];
                genIndex = 0;
                float c = 0;

                int j = 0;
                foreach (int num in arr)
                {
                    int x = num / noOfColumns;
                    int y = num % noOfColumns;
                    xco[j] = x;
                    yco[j] = y;
                    // Every cell in a straight run is entered from the same side, so all of them
                    // share one code: a downward run gives 1, upward 0, rightward 3 and leftward
                    // 2, matching the codes DisplayPath uses.
                    if (ync == 1)
                        connection[j] = 1;
                    else if (yc == 1)
                        connection[j] = 0;
                    else if (xc == 1)
                        connection[j] = 3;
                    else if (xnc == 1)
                        connection[j] = 2;


                    Debug.Log("Calling Path Generator For Index: " + num);
                    Invoke("PathGenerator", c);
                    c = c + 0.1f;
                    j++;
                }
            }
        }
    }            
}
