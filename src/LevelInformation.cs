using UnityEngine;

public class LevelInformation : MonoBehaviour {

	public int levelNum;

	public int rowCount; 
	public int columnCount;

	public int[] blockedNodes;

	public int startPosition;

	//enable lock for the pseudo-levels
	public void SetLock(){
		GameObject go = GameObject.FindGameObjectWithTag ("Saver");
		// A level stays open up to one past the highest saved level, e.g. with max 4, levels up to
		// 5 are playable.
		if (levelNum > go.GetComponent<SaveLevelInformation> ().GetMaxLevel () + 1) {
			transform.Find ("Block").gameObject.SetActive(true);
		}
	}

	public int GetLevelNum(){
		return levelNum;
	}

	public int GetNumOfRows(){
		return rowCount;
	}

	public int GetNumOfColumns(){
		return columnCount;
	}

	public int GetStartingPosition(){
		return startPosition;
	}

	//returns the size of "blockedNodes" array
	public int GetBlockedArraySize(){
		return blockedNodes.Length;
	}

	//used to create new blocked node array, used in saving the state when it loads in world select screen
	public void CopyArray(int[] arr, int worldIndex) {
		for (int i = 0; i < GetBlockedArraySize (); i++) {
			arr [i] = blockedNodes [i];
		}
	}
}
