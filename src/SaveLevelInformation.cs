/*
 * Keeps a persistent holder of the current world, level and grid layout, plus per-world progress
 * and audio settings, across scene loads. Start drops duplicate copies, reads twelve saved
 * progress records (-1 when none) and the audio flags, then marks the object to survive loads.
 * SaveLevel copies a level's rows, columns, start and blocked cells from LevelPool for the current
 * worldNum, so SaveWorld or saveRandomLevel must set the world first. LevelCompleted raises the
 * world's record and writes all twelve back; level gating and hint checks compare against that
 * record.
 */
using UnityEngine;

public class SaveLevelInformation : MonoBehaviour {
	//LEVEL
	public int levelNum;
	public int[] blockedNodes;
	public int numOfSteps = 0, numOfRows, numOfColumns, startingPosition, worldNum;
	//MAX COMPLETED LEVEL
	public int[] maxLevelCompleted;
	//AUDIO
	public float volumeStatus, uiVolumeStatus, musicVolumeStatus;
	//COMMP CODE
	public float[] timeLimit;
	public int ctr=0;
	float timeTaken;
	int starsWon, gTime, sTime, bTime;
	public bool newHighscore;
	// Use this for initialization
	void Start () {
		// Splash loaded again brings a second copy, which removes itself.
		if (FindObjectsOfType<SaveLevelInformation> ().Length > 1) {
			Destroy (gameObject);
			return;
		}
		maxLevelCompleted = new int[12];
		int num = -1; //levels might be 0
		// Index i holds world i's highest completed level; each key must match the one written for
		// the same index in LevelCompleted.
		maxLevelCompleted [0] = PlayerPrefs.GetInt ("World1LevelCompleted", num);
		maxLevelCompleted [1] = PlayerPrefs.GetInt ("World1Leve2Completed", num);
		maxLevelCompleted [2] = PlayerPrefs.GetInt ("World1Leve3Completed", num);
		maxLevelCompleted [3] = PlayerPrefs.GetInt ("World1Leve4Completed", num);
		maxLevelCompleted [4] = PlayerPrefs.GetInt ("World1Leve5Completed", num);
		maxLevelCompleted [5] = PlayerPrefs.GetInt ("World1Leve6Completed", num);
		maxLevelCompleted [6] = PlayerPrefs.GetInt ("World1Leve7Completed", num);
		maxLevelCompleted [7] = PlayerPrefs.GetInt ("World1Leve8Completed", num);
		maxLevelCompleted [8] = PlayerPrefs.GetInt ("World1Leve9Completed", num);
		maxLevelCompleted [9] = PlayerPrefs.GetInt ("World1Leve10Completed", num);
		maxLevelCompleted [10] = PlayerPrefs.GetInt ("World1Leve11Completed", num);
		maxLevelCompleted [11] = PlayerPrefs.GetInt ("World1Leve12Completed", num);
		//AUDIO
		initAudio ();
		// Kept across scene loads so later scenes read the same world, level and progress.
		DontDestroyOnLoad (gameObject);
	}

	public void loadNextLevel (){
		// SaveLevel then overwrites levelNum with the number the loaded level reports.
		levelNum += 1;
		SaveLevel (levelNum);
	}

	public void SaveLevel(int levelIndex){
		newHighscore = false;
		LevelInformation levelInformation = LevelPool.getLevel (worldNum, levelIndex);
		levelNum = levelInformation.GetLevelNum ();
		numOfRows = levelInformation.GetNumOfRows ();
		numOfColumns = levelInformation.GetNumOfColumns ();
		startingPosition = levelInformation.GetStartingPosition ();
		// blockedNodes is resized to the level's blocked count before CopyArray fills it.
		blockedNodes = new int[levelInformation.GetBlockedArraySize ()];
		levelInformation.CopyArray (blockedNodes, worldNum);
		// Open cells to visit: a 5x5 grid with 3 blocked cells gives 25 - 3 = 22.
		numOfSteps = ((numOfRows * numOfColumns) - blockedNodes.Length); 
	}

	public void saveRandomLevel(){
		// Integer Random.Range excludes the upper bound, so worlds 0 to 7 and levels 0 to 159 can
		// be picked.
		int randomWorldNum = Random.Range (0, 8);
		int randomLevelNum = Random.Range (0, 160);
		worldNum = randomWorldNum;
		SaveLevel (randomLevelNum);
	}

	public void SaveWorld (GameObject world){
		// The second space-separated word of the name must be an integer: "Item 3" gives 3; a name
		// without a space or number throws.
		worldNum = int.Parse(world.name.Split (' ') [1]);
	}

	public int GetWorldNum(){
		return worldNum;
	}
	//STATUS
	public void LevelCompleted(){
		// Mathf.Max keeps the best record, so replaying an earlier level never lowers it: record 7
		// and finishing level 4 leaves 7.
		maxLevelCompleted [worldNum] = Mathf.Max (levelNum, maxLevelCompleted [worldNum]);
		PlayerPrefs.SetInt ("World1LevelCompleted", maxLevelCompleted [0]);
		PlayerPrefs.SetInt ("World1Leve2Completed", maxLevelCompleted [1]);
		PlayerPrefs.SetInt ("World1Leve3Completed", maxLevelCompleted [2]);
		PlayerPrefs.SetInt ("World1Leve4Completed", maxLevelCompleted [3]);
		PlayerPrefs.SetInt ("World1Leve5Completed", maxLevelCompleted [4]);
		PlayerPrefs.SetInt ("World1Leve6Completed", maxLevelCompleted [5]);
		PlayerPrefs.SetInt ("World1Leve7Completed", maxLevelCompleted [6]);
		PlayerPrefs.SetInt ("World1Leve8Completed", maxLevelCompleted [7]);
		PlayerPrefs.SetInt ("World1Leve9Completed", maxLevelCompleted [8]);
		PlayerPrefs.SetInt ("World1Leve10Completed", maxLevelCompleted [9]);
		PlayerPrefs.SetInt ("World1Leve11Completed", maxLevelCompleted [10]);
		PlayerPrefs.SetInt ("World1Leve12Completed", maxLevelCompleted [11]);
	}

	public bool CanLevelBeLoaded(GameObject level){
		int getLevelNum = level.GetComponent<LevelInformation> ().levelNum;
		// A level opens if it is at most one past the record: with record -1 only level 0 opens,
		// with record 4 levels up to 5.
		if (getLevelNum <= maxLevelCompleted [worldNum] + 1) {
			return true;
		} else {
			return false;		
		}
	}

	public int GetMaxLevel(){
		return maxLevelCompleted [worldNum];
	}

	//HINT
	public bool CanAddSolver(){
		// With record 4, levels 4 and 5 return true and level 3 false.
		if (levelNum >= maxLevelCompleted [worldNum]) { //you can use a hint for the new level once
			return true;
		} else {
			return false;
		}
	}

	public bool isFirstTimer(){
		// True just for level 0 of world 1 while that world has no recorded level.
		if (worldNum == 1 && levelNum == 0 && maxLevelCompleted [worldNum] == -1) {
			return true;
		} else {
			return false;
		}
	}

	//AUDIO
	public void initAudio(){
		uiVolumeStatus = PlayerPrefs.GetFloat ("UiVolumeStatus", 1);
		musicVolumeStatus = PlayerPrefs.GetFloat ("MusciVolumeStatus", 1);
		// The combined flag is 1 when either channel is on and 0 only when both are muted.
		volumeStatus = uiVolumeStatus != 0 || musicVolumeStatus != 0 ? 1 : 0;
		PlayerPrefs.SetFloat ("VolumeStatus", volumeStatus); //this is for the icon soundOn/off

		// Each tagged source is optional; the interface channel drives InputManager and Brain, the
		// music channel drives MusicPlayer.
		if (GameObject.FindGameObjectWithTag ("InputManager")) {
			GameObject.FindGameObjectWithTag ("InputManager").GetComponent<AudioSource> ().volume = uiVolumeStatus;
		}

		if (GameObject.FindGameObjectWithTag ("MusicPlayer")) {
			GameObject.FindGameObjectWithTag ("MusicPlayer").GetComponent<AudioSource> ().volume = musicVolumeStatus;
		}

		if (GameObject.FindGameObjectWithTag ("Brain")) {
			GameObject.FindGameObjectWithTag ("Brain").GetComponent<AudioSource> ().volume = uiVolumeStatus;
		}
	}

	public void toggleUiAudio(){
		// Flips between 1 and 0, so any nonzero stored volume becomes 0.
		uiVolumeStatus = uiVolumeStatus == 0 ? 1 : 0; //must be placed first
		PlayerPrefs.SetFloat ("UiVolumeStatus", uiVolumeStatus);
		volumeStatus = uiVolumeStatus != 0 || musicVolumeStatus != 0 ? 1 : 0;
		PlayerPrefs.SetFloat ("VolumeStatus", volumeStatus); //this must be placed here

		if (GameObject.FindGameObjectWithTag ("InputManager")) {
			GameObject.FindGameObjectWithTag ("InputManager").GetComponent<AudioSource> ().volume = uiVolumeStatus;
		}

		if (GameObject.FindGameObjectWithTag ("MusicPlayer")) {
			GameObject.FindGameObjectWithTag ("MusicPlayer").GetComponent<AudioSource> ().volume = musicVolumeStatus;
		}

		if (GameObject.FindGameObjectWithTag ("Brain")) {
			GameObject.FindGameObjectWithTag ("Brain").GetComponent<AudioSource> ().volume = uiVolumeStatus;
		}
	}

	public void toggleMusicAudio(){
		musicVolumeStatus = musicVolumeStatus == 0 ? 1 : 0; //must be placed first
		PlayerPrefs.SetFloat ("MusciVolumeStatus", musicVolumeStatus);
		volumeStatus = uiVolumeStatus != 0 || musicVolumeStatus != 0 ? 1 : 0;
		PlayerPrefs.SetFloat ("VolumeStatus", volumeStatus);//this must be placed here

		if (GameObject.FindGameObjectWithTag ("InputManager")) {
			GameObject.FindGameObjectWithTag ("InputManager").GetComponent<AudioSource> ().volume = uiVolumeStatus;
		}

		if (GameObject.FindGameObjectWithTag ("MusicPlayer")) {
			GameObject.FindGameObjectWithTag ("MusicPlayer").GetComponent<AudioSource> ().volume = musicVolumeStatus;
		}

		if (GameObject.FindGameObjectWithTag ("Brain")) {
			GameObject.FindGameObjectWithTag ("Brain").GetComponent<AudioSource> ().volume = uiVolumeStatus;
		}
	}
}
