/*
 * Tints the object's sprite with one color when Pref.isDonationGiven is true and with a grey
 * otherwise, dividing 0–255 channel values by 255 to get Unity's 0–1 range.
 */
using UnityEngine;

public class PremiumColorSetter : MonoBehaviour {

	// Use this for initialization
	void Start () {
        this.gameObject.GetComponent<SpriteRenderer>().color=Pref.isDonationGiven()? new Color(232f/255, 183f/255, 26f/255, 1): new Color(161f / 255, 160f / 255, 161f / 255, 1);
	}
}
