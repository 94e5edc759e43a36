/*
 * Holds the colour palette and maps each colour role to a fixed slot of allColor, reached through
 * a lazily found instance in the scene.
 */
using UnityEngine;

public class ColorConfig : MonoBehaviour {
	public enum ColorType
	{
		PIE_0,
		PIE_1,
		PIE_2,
		PIE_3,
		SCREEN_BACKGROUND,
		BUTTON_BACKGROUND,
		BUTTON_FOREGROUND
	}


	private const string TAG = "ColorConfig";

	public int themeIndex;
	public Color[] allColor;

	private int themeColorCount = 7;
	private static ColorConfig instance;

	public static ColorConfig getInstance()
	{
		if (!instance)
		{
			// Searches the scene only while no instance is cached; if none exists it logs an error
			// and returns null.
			instance = (ColorConfig) FindObjectOfType(typeof (ColorConfig));
			if (!instance)
			{
				Debug.LogError("There needs to be one active ColorConfig script on a GameObject in your scene.");
			}
		}
		
		return instance;
	}

	void Start () {
	}

	/// <summary>
	/// Slots do not follow enum order: the two button roles use slots 4 and 5 and the screen
	/// background uses 6, so allColor needs at least seven entries.
	/// </summary>
	public Color getColor(ColorType colorType){
		if (colorType == ColorType.PIE_0) {
			return allColor [0];
		}else if (colorType == ColorType.PIE_1) {
			return allColor [1];
		}else if (colorType == ColorType.PIE_2) {
			return allColor [2];
		}else if (colorType == ColorType.PIE_3) {
			return allColor [3];
		}else if(colorType == ColorType.BUTTON_BACKGROUND) {
			return allColor [4];
		}else if(colorType == ColorType.BUTTON_FOREGROUND) {
			return allColor[5];
		}else if(colorType == ColorType.SCREEN_BACKGROUND) {
			return allColor[6];
		}
		return Color.white;
	}
	
}
