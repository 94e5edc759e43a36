/*
 * Static helpers for laying out a grid of discs and for coroutine animations. A size factor chosen
 * by row count scales disc size and gap, and GetTopLeftPosition uses them to place the first cell
 * so the grid is centred on the origin. The coroutines must be run with StartCoroutine. Most
 * advance a factor of elapsed seconds times speed, so they take about 1/speed seconds, and most
 * stop once the GameObject is destroyed.
 */
using UnityEngine;
using System.Collections;
using System;
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class UtilityClass : MonoBehaviour {

	/// <summary>
	/// Only rowCount picks the factor; columnCount is ignored, and 12 rows or any unlisted count
	/// fall to 0.8. With 6 rows the factor is 0.6, so getDiscSize gives 1.28 × 0.6 = 0.768 and
	/// getGapBetweenDisc gives 0.09.
	/// </summary>
	public static float getSizeFactor(int rowCount, int columnCount) {

		if (rowCount == 3) {
			return 0.8f;
		}
		else if (rowCount == 4) {
			return 0.8f;
		}
		else if (rowCount == 5) {
			return 0.7f;
		}
		else if (rowCount == 6) {
			return 0.6f;
		}
		else if (rowCount == 7) {
			return 0.53f;
		}
		else if (rowCount == 8) {
			return 0.53f;
		}
		else if (rowCount == 9) {
			return 0.50f;
		}
		else if (rowCount == 10) {
			return 0.45f;
		}
		else if (rowCount == 11) {
			return 0.40f;
		}
		else if (rowCount == 13) {
			return 0.37f;
		} else {
			return 0.8f;
		}
	}

	public static float getDiscSize(int rowCount, int columnCount) {
		return 1.28f*getSizeFactor (rowCount, columnCount);
	}

	public static float getGapBetweenDisc(int rowCount, int columnCount) {
		return getSizeFactor (rowCount, columnCount) * (0.15f);
	}

	public static void writeToFile(string data) {
		// Appends data plus a newline to a fixed absolute path on the local disk, creating the
		// file if it is absent.
		System.IO.File.AppendAllText(@"C:\Users\Fenravel\SelectedLevelData.txt", data + System.Environment.NewLine);
	}

	public static Vector2 GetTopLeftPosition(int rowCount, int columnCount, float size, float gap,float zPosition = 0) {
		// Assigning to a Vector2 drops z, so zPosition has no effect on the result.
		Vector2 topLeftPosition = new Vector3(0,0,zPosition);
		// columnCount/2 is integer division. With size 1 and gap 0.1, 4 columns give x = -1.1 -
		// 0.55 = -1.65, the leftmost column's centre, and 3 columns give x = 0 - 1.1 = -1.1. y
		// mirrors this upward for rows.
		topLeftPosition.x -= ((columnCount/2 - 1) * (size + gap));
		topLeftPosition.y += ((rowCount/2 - 1) * (size + gap));

		topLeftPosition.x -= (columnCount % 2 == 0) ?  gap/2 + size/2 : (gap + size);
		topLeftPosition.y += (rowCount % 2 == 0) ? gap/2 + size/2 : (gap + size);
		
		return topLeftPosition;
	}

	/// <summary>
	/// A call with four arguments and a bool last binds to the overload below, because that one
	/// needs no default filled in. Lerping from the current position each frame covers a growing
	/// share of the remaining distance, so the move eases out.
	/// </summary>
	public static IEnumerator Translate(GameObject go,Vector3 destinatinPosition,float speed,bool animate=true,bool destroyAfterTranslate=false) {
		if (animate) {
			float lerpFactor = 0;
			float startTime = Time.time;
			while (lerpFactor <= 1 && go != null) {
				lerpFactor = ((Time.time - startTime) * speed);
				go.transform.position = Vector3.Lerp (go.transform.position, destinatinPosition, lerpFactor);
				yield return new WaitForEndOfFrame ();
			}
		} else {
			go.transform.position = destinatinPosition;
		}
		if(destroyAfterTranslate)
			Destroy (go);
	}

	public static IEnumerator Translate(GameObject go,Vector3 destinatinPosition,float speed,bool destroyAfterTranslate) {
		float lerpFactor = 0;
		float startTime = Time.time;
		// Lerps from the captured start, so the path is linear and reaches the target once the
		// factor passes 1 and Lerp clamps it.
		Vector3 initialPosition = go.transform.position;
		while (lerpFactor <= 1) {
			lerpFactor = ((Time.time - startTime) * speed);
			go.transform.position = Vector3.Lerp (initialPosition, destinatinPosition, lerpFactor);
			yield return new WaitForEndOfFrame ();
		}
		if(destroyAfterTranslate)
			Destroy (go);
	}

	public static IEnumerator Translate(GameObject go,bool leftToRight,float speed){
		// This is the screen width in world units, taken as the difference between the world
		// points of the two screen corners; the object moves by exactly that amount in x.
		Vector2 screenSize = Camera.main.ScreenToWorldPoint(new Vector2(Screen.width,Screen.height)) - Camera.main.ScreenToWorldPoint(new Vector2(0,0));
		Vector3 destinatinPosition = Vector3.zero;
		if(leftToRight){
			destinatinPosition = go.transform.position + new Vector3(screenSize.x,0,0);
		}else{
			destinatinPosition = go.transform.position - new Vector3(screenSize.x,0,0);
		}
		float lerpFactor = 0;
		float startTime = Time.time;
		while (lerpFactor <= 1 && go != null) {
			lerpFactor = ((Time.time - startTime) * speed);
			go.transform.position = Vector3.Lerp (go.transform.position, destinatinPosition, lerpFactor);
			yield return new WaitForEndOfFrame ();
		}
	}

	/// <summary>
	/// leftToRight true first moves size/2 toward negative x and false moves toward positive x; the
	/// second loop returns to the starting position.
	/// </summary>
	public static IEnumerator TranslatePingPong(GameObject go,float size,bool leftToRight, float speed) {
		Vector3 destinationForward;
		Vector3 destinationBackward;
		if(leftToRight){
			destinationForward = go.transform.position - new Vector3(size/2,0,0);
			destinationBackward = go.transform.position;
		}else{
			destinationForward = go.transform.position + new Vector3(size/2,0,0);
			destinationBackward = go.transform.position;
		}
		float lerpFactor = 0;
		float startTime = Time.time;
		while (lerpFactor <= 1 && go != null) {
			lerpFactor = ((Time.time - startTime) * speed);
			go.transform.position = Vector3.Lerp (go.transform.position, destinationForward, lerpFactor);
			yield return new WaitForEndOfFrame ();
		}
		lerpFactor = 0;
		startTime = Time.time;
		while (lerpFactor <= 1 && go != null) {
			lerpFactor = ((Time.time - startTime) * speed);
			go.transform.position = Vector3.Lerp (go.transform.position, destinationBackward, lerpFactor);
			yield return new WaitForEndOfFrame ();
		}
	}

	public static IEnumerator ZoomInOut(GameObject go,float destinationScale,float speed,float startingDelay = 0,float scalePercent = 0.25f) {
		yield return new WaitForSeconds (startingDelay);
		float intialScale = go.transform.localScale.x;
		// With destinationScale 1 and the default scalePercent 0.25, the object grows to 1.25 and
		// then settles back to 1, with the second leg at double speed.
		float targetForwardScale = destinationScale + destinationScale * scalePercent;
		float targetBackwardScale = destinationScale;
		float lerpFactor = 0;
		float startTime = Time.time;
		while (lerpFactor <= 1 && go != null) {
			lerpFactor = ((Time.time - startTime) * speed);
			float scale = Mathf.Lerp (intialScale, targetForwardScale, lerpFactor);
			go.transform.localScale = new Vector3 (scale, scale, 1);
			yield return new WaitForEndOfFrame ();
		}
		if (go == null) yield break;
		intialScale = go.transform.localScale.x;
		lerpFactor = 0;
		startTime = Time.time;
		while (lerpFactor <= 1 && go != null) {
			lerpFactor = ((Time.time - startTime) * (speed * 2));
			float scale = Mathf.Lerp (intialScale, targetBackwardScale, lerpFactor);
			go.transform.localScale = new Vector3 (scale, scale, 1);
			yield return new WaitForEndOfFrame ();
		}
	}

	public static IEnumerator Zoom(GameObject go,float speed,float targetScale) {
		float intialScale = go.transform.localScale.x;
		float lerpFactor = 0;
		float startTime = Time.time;
		while (lerpFactor <= 1 && go != null) {
			lerpFactor = ((Time.time - startTime) * speed);
			float scale = Mathf.Lerp (intialScale, targetScale, lerpFactor);
			go.transform.localScale = new Vector3 (scale, scale, 1);
			yield return new WaitForEndOfFrame ();
		}
	}

	/// <summary>
	/// Each pass turns z by 90 degrees from its current angle, and writing eulerAngles as
	/// (0,0,angle) clears any x or y rotation.
	/// </summary>
	public static IEnumerator Rotate(GameObject go,int numOfRotation,float speed) {
		while (numOfRotation-- > 0 && go != null) {
			float initalRotation = go.transform.eulerAngles.z;
			float destinationRotation = go.transform.eulerAngles.z + 90f;
			float lerpFactor = 0;
			float startTime = Time.time;
			while (lerpFactor <= 1 && go != null) {
				lerpFactor = ((Time.time - startTime) * speed);
				go.transform.eulerAngles = new Vector3 (0, 0, 1) * Mathf.LerpAngle (initalRotation, destinationRotation, lerpFactor);
				yield return new WaitForEndOfFrame ();
			}
		}
	}

	/// <summary>
	/// This one runs for a set duration rather than a speed. The elapsed fraction goes through
	/// EasingProvider.get with the Ease, and Mathf.Lerp takes 350 to 10 the long way through 180.
	/// </summary>
	public static IEnumerator _Rotate(Transform transform,float startRotation,float endRotation,float rotationDuration,Ease ease) {
		float startTime = Time.time;
		float lerpFactor = 0;
		while (lerpFactor <= 1) {
			lerpFactor = (Time.time - startTime)/ rotationDuration;
			float zAngle = Mathf.Lerp(startRotation, endRotation, EasingProvider.get(ease, lerpFactor));
			transform.eulerAngles = new Vector3 (0,0,zAngle);
			yield return new WaitForEndOfFrame();
		}
	}

	/// <summary>
	/// Sign times absolute difference equals the plain difference, so this is start + (end - start)
	/// × lerpFactor without clamping. For 0 to 10, a factor of 0.3 gives 3 and 1.5 gives 15.
	/// </summary>
	public static Vector3 VectorLerp(Vector3 startVector, Vector3 endVector, float lerpFactor){
		float diffX = Mathf.Abs(endVector.x - startVector.x);
		float diffY = Mathf.Abs(endVector.y - startVector.y);
		float diffZ = Mathf.Abs(endVector.z - startVector.z);
		
		float signX = Mathf.Sign(endVector.x - startVector.x);
		float signY = Mathf.Sign(endVector.y - startVector.y);
		float signZ = Mathf.Sign(endVector.z - startVector.z);
		
		float x = startVector.x + (signX * diffX * lerpFactor);
		float y = startVector.y + (signY * diffY * lerpFactor);
		float z = startVector.z + (signZ * diffZ * lerpFactor);
		
		return new Vector3(x,y,z);
	}

	public static string AddZeroAtBeg(int counter){
		// Pads values below 10 to two digits: 7 gives "07" and 12 gives "12". Negatives also get
		// the prefix, so -3 gives "0-3".
		return (counter < 10) ? "0"+counter :  counter.ToString ();
	}

	/// <summary>
	/// Rises by waveHeight and falls back at a fixed speed of 5, so each leg takes about 0.2
	/// seconds.
	/// </summary>
	public static IEnumerator singleWaveAnimation(GameObject go,float waveHeight){
		Vector3 waveLow = go.transform.position;
		Vector3 waveHigh = waveLow + (Vector3.up * waveHeight);
		float lerpFactor = 0;
		float startTime = Time.time;
		while (lerpFactor <= 1 && go != null) {
			lerpFactor = ((Time.time - startTime) * 5f);
			go.transform.position = Vector3.Lerp (waveLow, waveHigh, lerpFactor);
			yield return new WaitForEndOfFrame ();
		}
		lerpFactor = 0;
		startTime = Time.time;
		while (lerpFactor <= 1 && go != null) {
			lerpFactor = ((Time.time - startTime) * 5f);
			go.transform.position = Vector3.Lerp (waveHigh, waveLow, lerpFactor);
			yield return new WaitForEndOfFrame ();
		}
	}
}
