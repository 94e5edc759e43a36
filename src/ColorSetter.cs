/*
 * Tints this object's sprite once at Awake from Constants.dotColor. The first case that applies
 * chooses the index: a name containing "World", then the Level tag, then the Player tag, then the
 * worldColor flag.
 */
using UnityEngine;

public class ColorSetter : MonoBehaviour
{
    public bool worldColor;
	void Awake ()
    {
        if(transform.name.Contains("World"))
        {
            // The index is the second space-separated part of the name, so "World 3" uses
            // dotColor[3]. A name with no number there fails in int.Parse.
            int index = int.Parse(transform.name.Split(' ')[1]);
            transform.GetComponent<SpriteRenderer>().color = Constants.dotColor[index];
        }
        else if (transform.tag == "Level")
        {
            if (Scene.CURRENT_SCENE == "DotInfinity")
            {
                // Integer Random.Range excludes its upper bound, so the index falls between 0 and
                // 11 across the twelve colors.
                transform.GetComponent<SpriteRenderer>().color = Constants.dotColor[Random.Range(0, Constants.dotColor.Length)];

            }
            else
                transform.GetComponent<SpriteRenderer>().color = Constants.dotColor[Object.FindObjectOfType<SaveLevelInformation>().worldNum];
        }
        else if (transform.tag == "Player")
        {
            transform.GetComponent<SpriteRenderer>().color = Constants.dotColor[Object.FindObjectOfType<SaveLevelInformation>().worldNum];
        }
        else if (worldColor)
        {
            transform.GetComponent<SpriteRenderer>().color = Constants.dotColor[Object.FindObjectOfType<SaveLevelInformation>().worldNum];
        }
            
	}
	
}
