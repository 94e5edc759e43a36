/*
 * Parses one comma-separated level line, rows then columns then disc indices, and can print it
 * back as a levelInformation.Add source line.
 */
using System.Collections.Generic;

public class LevelModel{
	private int rowCount, columnCount;
	private List<int> discIndex;

	public LevelModel(string levelData) {
		discIndex = new List<int> ();
		// "3,4,1,5" gives 3 rows, 4 columns and discs [1, 5], and fewer than two fields throws.
		string[] dataArray = levelData.Split(',');
		rowCount = int.Parse(dataArray[0]);
		columnCount = int.Parse(dataArray[1]);
		for(int i=2;i<dataArray.Length;i++) {
            discIndex.Add(int.Parse(dataArray[i]));
        }
	}

	public int getRowCount(){
		return rowCount;
	}

	public int getColumnCount(){
		return columnCount;
	}

	public List<int> GetDiscIndex(){
		return this.discIndex;
	}

	public string getFormattedLevel(){
		string formattedString = "levelInformation.Add (\""+rowCount+", "+columnCount;
		for (int i=0;i<discIndex.Count;i++){
			formattedString+=", "+discIndex[i];
		}
		formattedString+= "\");";
		return formattedString;
	}
}
