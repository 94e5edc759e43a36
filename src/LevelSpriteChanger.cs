/*
 * Picks a sprite from the levels array by the world number reported by the Saver's
 * SaveLevelInformation; on Start this happens only when userDefinedStar is set, while
 * ApplyWorldSprite does it unconditionally.
 */
using UnityEngine;

public class LevelSpriteChanger : MonoBehaviour {

    public Sprite[] levels;
    public bool userDefinedStar;
    // Use this for initialization
    void Start () {
		ApplyUserDefinedSprite ();
	}

    public void SetLevelSprite(int index)
    {
        // The index must be within the bounds of levels, or the lookup throws.
        this.gameObject.GetComponent<SpriteRenderer>().sprite = levels[index];
    }

    public void ApplyUserDefinedSprite()
    {
		int worldIndex = GameObject.FindGameObjectWithTag ("Saver").GetComponent<SaveLevelInformation> ().GetWorldNum ();

		if (userDefinedStar) {
			SetLevelSprite (worldIndex);
		} 
    }

	public void ApplyWorldSprite()
	{
		int worldIndex = GameObject.FindGameObjectWithTag ("Saver").GetComponent<SaveLevelInformation> ().GetWorldNum ();
		SetLevelSprite (worldIndex);
	}
}
