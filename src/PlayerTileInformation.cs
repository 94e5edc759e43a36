/*
 * Stores a tile's index and drives its four connector children: EnableChild turns on one connector
 * by a direction code, and Start tints the connectors and a half-transparent Anim child with the
 * tile's own color. When Dot Studio is marked active in PlayerPrefs, Start then swaps the tile's
 * sprite for the saved shape, tints the children with that shape's studio color and sets the tile
 * itself to white.
 */
using UnityEngine;

public class PlayerTileInformation : MonoBehaviour {

	public int tileIndex;

	public void SetIndex(int index)
	{
		tileIndex = index;
	}

	public int GetIndex()
	{
		return tileIndex;
	}

	/// <summary>
	/// Codes 0 to 3 map to the Down, Up, Right and Left connectors, and any other value leaves
	/// every connector unchanged.
	/// </summary>
	public void EnableChild(int connectorIndex)
	{
		GameObject childConnector = null;

		switch (connectorIndex)
		{
			case 0:
				// Find returns null when the child is missing, so reading gameObject here throws.
				childConnector = transform.Find("DownConnector").gameObject;	
				break;
			case 1:
				childConnector = transform.Find("UpConnector").gameObject;	
				break;
			case 2:
				childConnector = transform.Find("RightConnector").gameObject;	
				break;
			case 3:
				childConnector = transform.Find("LeftConnector").gameObject;	
				break;
			default:
				return;
		}
		childConnector.SetActive (true);
	}

    void setupColor()
    {

    }

	// Use this for initialization
	void Start () {
        // Read before the Dot Studio branch, so the children first take the color the renderer
        // already has.
        Color colorToSet = this.GetComponent<SpriteRenderer>().color;
        
		transform.Find ("DownConnector").GetComponent<SpriteRenderer> ().color = colorToSet;
		transform.Find ("UpConnector").GetComponent<SpriteRenderer> ().color = colorToSet;
		transform.Find ("RightConnector").GetComponent<SpriteRenderer> ().color = colorToSet;
		transform.Find ("LeftConnector").GetComponent<SpriteRenderer> ().color = colorToSet;
        // Anim keeps the same RGB at alpha 0.5, for example (1, 0.4, 0, 1) becomes (1, 0.4, 0,
        // 0.5).
        transform.Find("Anim").GetComponent<SpriteRenderer>().color = new Color(colorToSet.r, colorToSet.g, colorToSet.b,.5f);

        // These literal keys have the same text as Pref.IS_DOT_STUDIO_ACTIVATED and
        // Pref.DOT_STUDIO_SELECTED_SHAPE_INDEX, so changing a value in Pref does not reach this
        // code.
        if(PlayerPrefs.GetInt("IsDotStudioActivated",0) != 0)
        {
            int i = PlayerPrefs.GetInt("DotStudioSelectedShapeIndex", 0);
            this.GetComponent<SpriteRenderer>().sprite = Constants.getSpriteOfIndex(i);
            // The saved index selects both the sprite and the color, so it must be within the
            // range of dotStudioColor.
            Color dotStudioColor = DotStudioColor.instance.dotStudioColor[i];

            transform.Find("DownConnector").GetComponent<SpriteRenderer>().color = dotStudioColor;
            transform.Find("UpConnector").GetComponent<SpriteRenderer>().color = dotStudioColor;
            transform.Find("RightConnector").GetComponent<SpriteRenderer>().color = dotStudioColor;
            transform.Find("LeftConnector").GetComponent<SpriteRenderer>().color = dotStudioColor;
            transform.Find("Anim").GetComponent<SpriteRenderer>().color = new Color(dotStudioColor.r, dotStudioColor.g, dotStudioColor.b, .5f);
            // White leaves the shape sprite's own colors untinted, because the renderer color
            // multiplies the sprite.
            this.GetComponent<SpriteRenderer>().color = Color.white;
        }
	}

}
