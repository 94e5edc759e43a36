/*
 * Tracks every tagged disc in the scene to judge when the puzzle is solved, count the fewest
 * quarter turns that solve it, and play an automatic solution. FetechDisc must run before the
 * other instance methods, since they all walk the cached disc array it fills; GridCreator calls it
 * once the discs have been randomly turned.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class Brain : MonoBehaviour {
	private GameObject[] discFeteched;
	private bool winOptionGenerated;
	public static int leastRotaionReqToSolve;
	void Start () {
		// Keeps the text before the first '(', so "Brain(Clone)" becomes "Brain".
		transform.name = transform.name.Split('(')[0];
	}

	public void FetechDisc(){
		discFeteched = GameObject.FindGameObjectsWithTag("Disc");
		leastRotaionReqToSolve = 0;
		foreach (var disc in discFeteched)
		{
			leastRotaionReqToSolve += disc.GetComponent<DiscManager>().RotationToSolve();
		}
	}

	public bool didCompleteGrid(){
		bool didWin = true;
		foreach (GameObject disc in discFeteched) {
			if(disc.GetComponent<DiscManager>().DiscSolved() == false){
				didWin = false;
				break;
			}
		}
		return didWin;
	}

	public void CheckWin () {
		bool didWin = true;
		foreach (GameObject disc in discFeteched) {
			if(disc.GetComponent<DiscManager>().DiscSolved() == false){
				didWin = false;
				break;
			}
		}
		// winOptionGenerated makes this report the level only once per Brain, even though every
		// finished rotation calls CheckWin.
		if(didWin && winOptionGenerated == false){
			winOptionGenerated = true;
			GameObject.FindGameObjectWithTag("Creator").GetComponent<GameplayManager>().LevelCompleted();

		}
	}

	public void SolveLevel(){
		StartCoroutine(_SolveLevel());
	}

	IEnumerator _SolveLevel(){
		yield return new WaitForSeconds(0.0f);
		foreach (GameObject disc in discFeteched)
		{
			yield return StartCoroutine(disc.GetComponent<DiscManager>().RotateDiscToSolve());
			yield return new WaitForSeconds(0.35f);
		}
		yield return null;
	}

	/// <summary>
	/// For example, a minimum of 4 turns allows 6 moves for two stars and 8 for one; any other star
	/// count returns 0.
	/// </summary>
	public static int MovesToGetStar(int starCount){
		if(starCount == 3)
		{
			return leastRotaionReqToSolve;
		}
		else if(starCount == 2)
		{
			return Mathf.RoundToInt(leastRotaionReqToSolve * 1.50f);
		}
		else if(starCount ==1)
		{
			return Mathf.RoundToInt(leastRotaionReqToSolve * 2);
		}

		return 0;
	}

}
