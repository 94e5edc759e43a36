/*
 * Walks through levels one at a time, turning each level's row count, column count, start position
 * and blocked node indices into a quoted, comma-separated line appended to shared text. Work runs
 * half a second after Start, and every call ends by asking BrainOfGame to load the next level;
 * after the 160th call the collected text is written to a file.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

public class LevelSaver : MonoBehaviour {

	// Use this for initialization
	static int counter = 0;
	static string masterData;

	void Start () {
		Invoke ("Work", 0.5f);
	}

	void Work(){
		Debug.Log ("Solving Level:" + counter);
		BrainOfGame brain = GameObject.Find ("Board").GetComponent<BrainOfGame> ();

		GameObject saver = GameObject.FindGameObjectWithTag ("Saver");
		int rows = saver.GetComponent<SaveLevelInformation> ().numOfRows;
		int column = saver.GetComponent<SaveLevelInformation> ().numOfColumns;
		int startPos = saver.GetComponent<SaveLevelInformation> ().startingPosition;
		int blockedLength = saver.GetComponent<SaveLevelInformation> ().blockedNodes.Length;
		List<int> blockedNodes = new List<int>();
		for (int i = 0; i < blockedLength; i++) {
			blockedNodes.Add (saver.GetComponent<SaveLevelInformation> ().blockedNodes [i]);
		}



		// For example, 5 rows, 6 columns, start 0 and blocked nodes 3 and 7 give "5,6,0,3,7",
		// followed by a comma after the closing quote.
		string line = "\"" + rows + "," + column + "," + startPos;
		for (int i = 0; i < blockedLength; i++) {
			line += "," + blockedNodes [i].ToString ();
		}
		line += "\",";
		masterData += line + "\n";
		counter++;
		// The file is written only when the counter equals exactly 160; later calls keep appending
		// but never write again.
		if (counter == 160) {
			System.IO.File.WriteAllText(@"C:\Users\Fenravel\FindAWayLevel_0.txt", masterData);
            Debug.Log ("Complete");
		}
		brain.LoadNextLevel ();
	}
}
