/*
 * Opens a hint-choice panel: a blur backdrop, then a header, three options and a cancel button
 * spawned 0.1 seconds apart as children. Each option's label states how many dots it connects,
 * taken as 20, 40 or 60 percent of the open-cell count read from the object tagged Saver, which
 * must exist when Start runs.
 */
using UnityEngine;
using System.Collections;

public class SelectSolverType : MonoBehaviour {
	public GameObject blur, header, solver20, solver40, solver60, cancelBtn;
	public float yPosHeader, yPosSolve20, yPosSolve40, yPosSolve60, cancelYPos;
	int totalTile = 0;

	// Use this for initialization
	void Start () {
		GameObject blurGO = Instantiate (blur, new Vector3 (0, 0, -2), transform.rotation);
		blurGO.transform.parent = transform;

		totalTile = GameObject.FindGameObjectWithTag ("Saver").GetComponent<SaveLevelInformation> ().numOfSteps;
		StartCoroutine (_animateSolverList ());
	}
	
	IEnumerator _animateSolverList(){
		//HEADER
		GameObject headerGO = Instantiate (header, new Vector3 (0, yPosHeader, -5), Quaternion.identity);
		headerGO.transform.parent = transform;
		yield return new WaitForSeconds (0.1f);

		//SOLVER 20
		GameObject solver20GO = Instantiate (solver20, new Vector3 (0, yPosSolve20, -5), Quaternion.identity);
		solver20GO.transform.parent = transform;
		// Each option prefab needs a child named SolverTxt holding a TextMesh. Integer math
		// truncates: with 22 cells, 22*20/100 gives 4, 40% gives 8 and 60% gives 13.
		solver20GO.transform.Find ("SolverTxt").transform.GetComponent<TextMesh> ().text = "Connect " + (totalTile*20/100) + " dots";
		yield return new WaitForSeconds (0.1f);

		//SOLVER 40
		GameObject solver40GO = Instantiate (solver40, new Vector3 (0, yPosSolve40, -5), Quaternion.identity);
		solver40GO.transform.parent = transform;
		solver40GO.transform.Find ("SolverTxt").transform.GetComponent<TextMesh> ().text = "Connect " + (totalTile*40/100) + " dots";
		yield return new WaitForSeconds (0.1f);

		//SOLVER 60
		GameObject solver60GO = Instantiate (solver60, new Vector3 (0, yPosSolve60, -5), Quaternion.identity);
		solver60GO.transform.parent = transform;
		solver60GO.transform.Find ("SolverTxt").transform.GetComponent<TextMesh> ().text = "Connect " + (totalTile*60/100) + " dots";
		yield return new WaitForSeconds (0.1f);

		//CANCEL
		GameObject cancelGO = Instantiate (cancelBtn, new Vector3 (0, cancelYPos, -5), Quaternion.identity);
		cancelGO.transform.parent = transform;
	}
}
