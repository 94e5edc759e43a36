/*
 * On start, writes the wrapped name of the world indexed by the parent's name into this TextMesh,
 * then shows the parent's Lock or Percentage child depending on the world index and
 * Pref.isDonationGiven.
 */
using UnityEngine;

public class WorldName : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // The parent's name must be a word, a space and a number; "World 3" gives index 3.
        int worldIndex = int.Parse(transform.parent.name.Split(' ')[1]);
        var subStrings = Constants.worldName[worldIndex].Split(' ');
        var wrappedName = string.Empty;
        var maximumLenght = 10;
        var lineCount = 0;

        for (int i = 0; i < subStrings.Length; i++)
        {
            // Greedy wrap at 10 characters: "Big Blue Sea Coast" gives " Big Blue" then "Sea
            // Coast", with a leading space on the first line.
            if (lineCount + subStrings[i].Length > maximumLenght)
            {
                lineCount = subStrings[i].Length;
                wrappedName += "\n" + subStrings[i];
            }
            else
            {
                wrappedName += " " + subStrings[i];
                lineCount += subStrings[i].Length + 1;
            }
        }

        this.gameObject.GetComponent<TextMesh>().text = wrappedName;

        // Worlds from index 4 up show Lock instead of Percentage unless Pref.isDonationGiven
        // returns true.
        if (worldIndex >= 4)
        {
            if (!Pref.isDonationGiven())
            {
                transform.parent.Find("Lock").gameObject.SetActive(true);
                transform.parent.Find("Percentage").gameObject.SetActive(false);
            }
            else
            {
                transform.parent.Find("Lock").gameObject.SetActive(false);
                transform.parent.Find("Percentage").gameObject.SetActive(true);
            }
        }
        else
        {
            transform.parent.Find("Lock").gameObject.SetActive(false);
            transform.parent.Find("Percentage").gameObject.SetActive(true);
        }
    }
}
