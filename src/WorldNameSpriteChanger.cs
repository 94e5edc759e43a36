/*
 * Shows the name of the world whose number is held by SaveLevelInformation on the object tagged
 * Saver, which must exist.
 */
using UnityEngine;

public class WorldNameSpriteChanger : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        GameObject saver = GameObject.FindGameObjectWithTag("Saver");
        int worldNum = saver.GetComponent<SaveLevelInformation>().worldNum;
        this.gameObject.GetComponent<TextMesh>().text = Constants.worldName[worldNum];
    }
}
