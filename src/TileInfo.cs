/*
 * Holds a board tile's index, blocked state and four neighbour indices, and registers with the
 * board's BrainOfGame once neighbours are set.
 */
using UnityEngine;

public class TileInfo : MonoBehaviour {

    public Sprite[] tileGFX;
    public Sprite star; //Temporarily added
    public int index;
	public bool isBlock=false;
	private GameObject Board;

	//Neighbour position sequence : T,B,L,R
    public int[] neighbours = new int[4];

	

	void Awake()
	{
        gameObject.GetComponent<SpriteRenderer>().sprite = tileGFX[0];
	}

	public void SetIndex(int tileIndex)
	{
        index = tileIndex;
	}

	public int GetIndex()
	{
		return index;
	}

    public void InitializeNeighbours(int top, int bottom, int left, int right)
    {
        neighbours[0] = top;
        neighbours[1] = bottom;
        neighbours[2] = left;
        neighbours[3] = right;

        // Neighbours are stored before FillGraph receives this tile; the scene needs an object
        // named "Board".
        Board = GameObject.Find("Board");
        Board.GetComponent<BrainOfGame>().FillGraph(this.gameObject);         
    }

	public void SetTileAsBlocked()
	{
		isBlock=true;

        //Temporarily Added
        if (PlayerPrefs.GetInt("StarEnabled") == 1)
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = star;
        }
        else
        {
            // tileGFX needs at least two sprites: index 0 is used in Awake, index 1 here.
            gameObject.GetComponent<SpriteRenderer>().sprite = tileGFX[1];
        }
	}

	/// <summary>
	/// Returns the slot of the opposite side, e.g. a top neighbour gives 1, the bottom slot; -1
	/// means not a neighbour, and the first matching slot wins.
	/// </summary>
	public int IsCurrentTileNeighbour(int index)
	{
		//Check Top
		if(index==neighbours[0])
			return 1;
		
		//Check Bottom
		if(index==neighbours[1])
			return 0;
		
		//Check Left
		if(index==neighbours[2])
			return 3;
		
		//Check Right
		if(index==neighbours[3])
			return 2;

        return -1;
	}
}
