/*
 * Tracks the player's stock of solves, stored in PlayerPrefs, and shows it on a child text; when a
 * donation is recorded, solves are unlimited and the icon is restyled instead.
 */
using UnityEngine;

public class SolverManager : MonoBehaviour {

	private int numOfSolveAvail;
	private int ctrSolver;
    public Sprite solverWhite;

	// Use this for initialization
	void Start () {

        if (Pref.isDonationGiven())
        {
            transform.Find("Text").gameObject.SetActive(false);
            transform.Find("Ring").gameObject.SetActive(false);

            transform.localScale = Vector3.one * 0.4f;
            transform.GetComponent<SpriteRenderer>().sprite = solverWhite;
            transform.GetComponent<SpriteRenderer>().color = new Color(232f/255f, 183f/255f, 26f/255f);
        }
        else
        {

            // New players start with 10 solves and a counter of 0.
            numOfSolveAvail = PlayerPrefs.GetInt("NumOfSolver", 10);
            ctrSolver = PlayerPrefs.GetInt("CounterSolver", 0);

            transform.Find("Text").GetComponent<TextMesh>().text = numOfSolveAvail.ToString();
        }
	}

	/// <summary>
	/// Each successful call spends one solve and saves the new stock; with a donation it always
	/// succeeds and spends nothing.
	/// </summary>
	public bool isSolvePossible()
	{
        if (Pref.isDonationGiven()) return true;

		if(numOfSolveAvail>0)
		{
			numOfSolveAvail--;
			transform.Find("Text").GetComponent<TextMesh>().text = numOfSolveAvail.ToString();
			PlayerPrefs.SetInt("NumOfSolver", numOfSolveAvail);
			return true;
		}
		return false;
		
	}

	public void AddSolver()
	{
		GameObject stateSaver = GameObject.FindGameObjectWithTag("Saver");
		if(stateSaver.GetComponent<SaveLevelInformation>().CanAddSolver())
			ctrSolver++;

		// Every 20 counted calls grant one more solve; the counter is saved on every call.
		if(ctrSolver==20)
		{
			numOfSolveAvail++;
			ctrSolver=0;
			transform.Find("Text").GetComponent<TextMesh>().text = numOfSolveAvail.ToString();
			PlayerPrefs.SetInt("NumOfSolver", numOfSolveAvail);
		}

		PlayerPrefs.SetInt("CounterSolver", ctrSolver);
	}
}
