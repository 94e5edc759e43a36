using UnityEngine;

public class WorldNameSpriteChanger : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // Needs an object tagged Saver carrying SaveLevelInformation in the scene, otherwise this
        // throws.
        GameObject gameObj = GameObject.FindGameObjectWithTag("Saver");
        int worldNum = gameObj.GetComponent<SaveLevelInformation>().worldNum;
        this.gameObject.GetComponent<TextMesh>().text = Constants.worldName[worldNum];
    }
}
