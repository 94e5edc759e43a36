using System.Collections.Generic;

/// <summary>
/// The disc demo's levels, kept in LevelModel.getFormattedLevel's form: "rows, columns, disc,
/// disc, ..." with discs numbered row by row from the top left.
/// </summary>
public class LevelConfig {

	private static List<string> levelInformation;

	public static LevelModel GetLevelData(int levelIndex) {
		if (levelInformation == null) {
			levelInformation = new List<string> ();
			levelInformation.Add ("2, 2, 0, 1, 2, 3");
			levelInformation.Add ("3, 3, 0, 1, 2, 3, 4, 5, 7");
			levelInformation.Add ("3, 4, 0, 1, 2, 4, 5, 6, 7, 9, 10");
		}
		return new LevelModel (levelInformation [levelIndex]);
	}
}
