/*
 * Blinks a TextMesh by toggling its colour alpha on and off.
 */
using UnityEngine;

public class TextBlinker : MonoBehaviour {
	
	public Color fontColor = Color.black;
	private bool trigger = false;
	private float timer = 0f;
	
	// Update is called once per frame
	void Update () 
	{
		timer+=Time.deltaTime;
		// Toggles once the timer passes 0.5 s, since RoundToInt rounds 0.5 down to even 0.
		if(Mathf.RoundToInt(timer)==1)
		{
			timer=0f;
			trigger = !trigger;
		}
		
		fontColor.a = trigger?0:255;
		gameObject.GetComponent<TextMesh>().color = fontColor;
	}
}
