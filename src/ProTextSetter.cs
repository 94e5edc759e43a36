/*
 * Shows proTexts[1] when a donation is recorded and proTexts[0] otherwise, after turning each "\n"
 * in the array into the platform newline.
 */
using UnityEngine;

public class ProTextSetter : MonoBehaviour {

    /// <summary>
    /// Needs at least two entries, or Start throws on the index lookup.
    /// </summary>
    public string[] proTexts;

	// Use this for initialization
	void Start () {
        for (int i = 0; i < proTexts.Length; i++)
                if (proTexts[i].Contains("\n"))
                    proTexts[i] = proTexts[i].Replace("\n", System.Environment.NewLine);
        if (Pref.isDonationGiven())
            this.GetComponent<TextMesh>().text = proTexts[1];
        else
            this.GetComponent<TextMesh>().text = proTexts[0];
	}
}
