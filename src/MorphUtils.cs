/*
 * Static coroutines that animate a transform's z rotation, sprite alpha and scale; callers must
 * run them through StartCoroutine. Each one measures progress as elapsed seconds times a speed, so
 * a phase lasts 1/speed seconds. It sets the value by interpolation once per frame and can destroy
 * the object at the end. The zoom and rebound coroutines first wait a given delay.
 */
using UnityEngine;
using System.Collections;

public class MorphUtils : MonoBehaviour
{
	//Rotations
	public static int ROTATE_CLOCKWISE = 0;
	public static int ROTATE_ANTI_CLOCKWISE = 1;

	//Rotation
	public static IEnumerator _rotate(Transform obj, int numOfRotation, int direction, float speed, bool destroyAfterRotation=false, bool disableInput = false)
	{
		float initialRotation = obj.eulerAngles.z;

		// Clockwise uses a negative sign because positive z angles turn anticlockwise in Unity's
		// 2D view; e.g. 0 degrees and 2 clockwise turns give a target of -720.
		float directionSign = direction==ROTATE_CLOCKWISE ? -1 : 1;

		float destinationRotation = initialRotation + (360*numOfRotation*directionSign);
		float zAngle=0f;

		float startTime = Time.time;
		float lerpFactor = 0;
		
		// Mathf.Lerp clamps its factor to 1, so the last frame lands exactly on the target; speed
		// must be above 0 or the factor stays 0 and the loop never ends.
		while(lerpFactor<1) 
		{
			lerpFactor = (Time.time - startTime)*speed;
			
			zAngle = Mathf.Lerp(initialRotation, destinationRotation, lerpFactor);
			obj.eulerAngles = new Vector3(0,0,zAngle);
			yield return new WaitForEndOfFrame();
		}

		if(destroyAfterRotation)
		{
			Destroy(obj.gameObject);
		}
	}

	//Fade In
	public static IEnumerator _fadeIn(Transform obj, float fadeSpeed, bool destroyAfterFade=false, bool disableInput = false)
	{
		// Objects without a SpriteRenderer end the coroutine at once, which also skips any
		// destroy.
		if(obj.GetComponent<SpriteRenderer>()==null)
		{
			yield break;
		}
		
		SpriteRenderer _spriteRenderer = obj.GetComponent<SpriteRenderer>();
		// Color is a struct, so alpha is changed on this copy and the whole value is written back
		// each frame.
		Color goColor = _spriteRenderer.color;
		
		float startTime = Time.time;
		float lerpFactor = 0;
		
		while(lerpFactor<1) 
		{
			lerpFactor = (Time.time - startTime)*fadeSpeed;
			
			// Alpha starts from 0, not from the sprite's current alpha.
			goColor.a = Mathf.Lerp(0, 1, lerpFactor);
			_spriteRenderer.color = goColor;
			
			yield return new WaitForEndOfFrame();
		}

		if(destroyAfterFade)
		{
			Destroy(obj.gameObject);
		}
	}
	
	//Fade Out
	public static IEnumerator _fadeOut(Transform obj, float fadeSpeed, bool destroyAfterFade=false, bool disableInput = false)
	{
		if(obj.GetComponent<SpriteRenderer>()==null)
		{
			yield break;
		}
		
		SpriteRenderer _spriteRenderer = obj.GetComponent<SpriteRenderer>();
		Color goColor = _spriteRenderer.color;
		
		float startTime = Time.time;
		float lerpFactor = 0;
		
		while(lerpFactor<1) 
		{
			lerpFactor = (Time.time - startTime)*fadeSpeed;
			
			goColor.a = Mathf.Lerp(1, 0, lerpFactor);
			_spriteRenderer.color = goColor;
			
			yield return new WaitForEndOfFrame();
		}

		if(destroyAfterFade)
		{
			Destroy(obj.gameObject);
		}
	}
	
	//Zoom
	public static IEnumerator _zoomIn(Transform obj, float targetScaleFactor, float speed, float initialDelay, bool destroyAfterZoom, bool disableInput)
	{
        yield return new WaitForSeconds(initialDelay);

		// Z scale is fixed at 1 whatever the factor.
		Vector3 targetScale = new Vector3(targetScaleFactor, targetScaleFactor, 1);
		Vector3 initialScale = obj.localScale;
				
		float startTime = Time.time;
		float lerpFactor = 0;

        // A speed of 0 or below skips the animation and jumps straight to the target scale.
        if (speed > 0)
        {			
            while(lerpFactor<1) 
            {
                lerpFactor = (Time.time - startTime)*speed;
    
                obj.localScale = Vector3.Lerp(initialScale, targetScale, lerpFactor);
                yield return new WaitForEndOfFrame();
            }
        }
        obj.localScale = targetScale;

		//Destroy this object after zoom operation
		if(destroyAfterZoom)
		{
			Destroy(obj.gameObject);
		}
	}

	//Expand & Bounce
	public static IEnumerator _reboundExpand(Transform obj, float reboundScale, float speed, float initialDelay, bool destroyAdfterRebound, bool disableInput)
	{
		yield return new WaitForSeconds(initialDelay);

		// A zero scale is replaced by one, otherwise the proportional overshoot would also be
		// zero.
		Vector3 baseScale = obj.localScale == Vector3.zero ? Vector3.one : obj.localScale;

		obj.localScale = baseScale;

		//zoom out
		Vector3 scaleForward = baseScale + (baseScale* reboundScale);
		Vector3 scaleBackward = baseScale;

		Vector3 initialScale = baseScale;
		float startTime = Time.time;

		float lerpFactor = 0;
		while(lerpFactor<1) 
		{
			lerpFactor = (Time.time - startTime)*speed;
			obj.localScale = Vector3.Lerp(initialScale, scaleForward, lerpFactor);
			
			yield return new WaitForEndOfFrame();
		}
		
		//zoom in
		obj.localScale = scaleForward;
		initialScale = obj.localScale;
		startTime = Time.time;
		lerpFactor = 0f;
		while(lerpFactor<1) 
		{
			lerpFactor = (Time.time - startTime)*speed;
			obj.localScale = Vector3.Lerp(initialScale, scaleBackward, lerpFactor);
			
			yield return new WaitForEndOfFrame();
		}

		obj.localScale = scaleBackward;

		//Destroy this object after rebound operation
		if(destroyAdfterRebound)
		{
			Destroy(obj.gameObject);
		}
	}
	
	//Shrink & Bounce
	public static IEnumerator _reboundShrink(Transform obj, float reboundScale, bool sizeZero, float speed, float initialDelay, bool destroyAfterRebound, bool disableInput)
	{
		yield return new WaitForSeconds(initialDelay);
		
		//zoom out
		Vector3 scaleForward = obj.localScale - (obj.localScale*reboundScale);
		Vector3 scaleBackward = obj.localScale;
		
		Vector3 initialScale = obj.localScale;
		float startTime = Time.time;
		
		float lerpFactor = 0;

		if(sizeZero)
			scaleBackward = Vector3.zero;

		while(lerpFactor<1) 
		{
			// The dip runs 1.5 times faster than the return, taking 2/(3*speed) seconds.
			lerpFactor = (Time.time - startTime) * speed * 1.5f;
			obj.localScale = Vector3.Lerp(initialScale, scaleForward, lerpFactor);
			
			yield return new WaitForEndOfFrame();
		}
		
		//zoom in
		obj.localScale = scaleForward;
		initialScale = obj.localScale;
		startTime = Time.time;
		lerpFactor = 0f;
		
		while(lerpFactor<1) 
		{
			lerpFactor = (Time.time - startTime) * speed;
			obj.localScale = Vector3.Lerp(initialScale, scaleBackward, lerpFactor);
			
			yield return new WaitForEndOfFrame();
		}
		
		obj.localScale = scaleBackward;

		//Destroy this object after rebound operation
		if(destroyAfterRebound)
		{
			Destroy(obj.gameObject);
		}
	}
}
