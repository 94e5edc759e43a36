/*
 * Colors one page-indicator dot: grey when it is not the current page, otherwise a select color.
 * That color is the world's dot color in the World scene, a fixed color in the Dot Studio scene
 * and the first dot color elsewhere. The object named "1" marks itself current on Start, and
 * IsCurrentPage switches between the two colors.
 */
using UnityEngine;

public class PageCounterManager : MonoBehaviour {

    int worldIndex;
    Color selectColor,blockedColor;

	// Use this for initialization
	void Start () {
        blockedColor = new Color(0.6156863f, 0.6156863f, 0.6156863f, 1);

        // Default for scenes other than World and Dot Studio.
        selectColor = Constants.dotColor [0];
        
		if (Scene.CURRENT_SCENE == "World")
            selectColor = Constants.dotColor[FindObjectOfType<SaveLevelInformation>().worldNum];
        else if (Scene.CURRENT_SCENE == Name.DOT_STUDIO)
            selectColor = new Color(1.6129032f, 0.4117647f, 0f,1);


        this.gameObject.GetComponent<SpriteRenderer>().color = blockedColor;
        if (this.gameObject.name == "1")
            IsCurrentPage(true);
	}

    /// <summary>
    /// The color comes from Constants.dotColor at the current world index, not from the argument;
    /// setting it does not repaint, so it shows only on the next IsCurrentPage(true).
    /// </summary>
    public void setSelectColor(Color selectColor)
    {
		if (Scene.CURRENT_SCENE == "World")
            worldIndex = GameObject.FindGameObjectWithTag("Saver").GetComponent<SaveLevelInformation>().GetWorldNum();
        else
            worldIndex = FindObjectOfType<SaveLevelInformation>().worldNum;
        this.selectColor = Constants.dotColor[worldIndex];
    }
	

    public void IsCurrentPage(bool status)
    {
        if (status)
        {
            this.gameObject.GetComponent<SpriteRenderer>().color = selectColor;
        }
        else
        {
            this.gameObject.GetComponent<SpriteRenderer>().color = blockedColor;
        }
    }


}
