/*
 * Records each level's solution path in turn and, after 160 levels, writes them all to a text
 * file. Start delays Work by half a second; Work solves the board, appends one line and loads the
 * next level. Static fields carry the count and text between instances.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;

public class SolutionSaver : MonoBehaviour {

    static int counter = 0;
    static string masterData = null;

    private void Start()
    {
        Invoke("Work", 0.5f);
    }

    private void Work()
    {
        Debug.Log("Solving Level:" + counter);

        BrainOfGame brainOfGame = GameObject.Find("Board").GetComponent<BrainOfGame>();
        brainOfGame.FindPathUsingGraph(brainOfGame.startPosition);

        Stack<int> path = brainOfGame.path;
        int[] solution = new int[path.Count];
        int ctr = 0;
        // Pops until the start tile, so the stack must hold it or Pop on an empty stack throws;
        // the swap loop then puts the start tile first.
        while (true)
        {
            int tile = path.Pop();
            solution[ctr++] = tile;
            if (tile == brainOfGame.startPosition) break;
        }

        int solLength = solution.Length;
        for (int i = 0; i < solution.Length / 2; i++)
        {
            int temp = solution[solLength - (i + 1)];
            solution[solLength - i - 1] = solution[i];
            solution[i] = temp;
        }

        // Each line has the form "4,5,9", with commas only between tiles inside the quotes and one
        // after them.
        string data = "\"";
        for (int i = 0; i < solution.Length; i++)
        {
            data += (i > 0 ? "," : "") + solution[i].ToString();
        }
        data += "\",";

        // Concatenating onto the initial null just yields the new text.
        masterData += data + "\n";

        counter++;
        if (counter == 160)
        {
            string filePath = "C:\\Users\\devuser\\FindAWaySolution_0.txt";
            File.WriteAllText(filePath, masterData);

            Debug.Log("Complete");
        }

        brainOfGame.LoadNextLevel();
    }
}
