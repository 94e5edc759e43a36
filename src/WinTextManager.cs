/*
 * On start, shows one randomly picked entry of winTextStr in this object's TextMesh.
 */
using UnityEngine;

public class WinTextManager : MonoBehaviour
{
    public string[] winTextStr;

    // Use this for initialization
    void Start()
    {
        var chosenIndex = Random.Range(0, winTextStr.Length);
        this.gameObject.GetComponent<TextMesh>().text = winTextStr[chosenIndex];
    }
}
