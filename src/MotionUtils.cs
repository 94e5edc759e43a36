/*
 * Coroutine helpers that move a transform along an eased path, either a screen-size step in a
 * named direction or to a fixed point, optionally destroying it at the end. Each frame the elapsed
 * time times speed is fed through EasingProvider.get and into VectorLerp, and the object is
 * snapped to its destination when the loop ends. Callers must run these with StartCoroutine for
 * them to advance.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MotionUtils : MonoBehaviour
{
    /// <summary>
    /// Directions either step one screen size from the current position or move horizontally to a
    /// screen edge.
    /// </summary>
    public enum TranslateDirection
    {
        DO_NOT_TRANSLATE,
        LEFT_TO_RIGHT,
        RIGHT_TO_LEFT,
        TOP_TO_BOTTOM,
        BOTTOM_TO_TOP,
        TO_SCREEN_LEFT,
        TO_SCREEN_RIGHT
    }

    public static IEnumerator _translate(Transform obj, TranslateDirection direction, float speed,
        Ease ease = Ease.ELASTIC_IN_OUT, bool destroyAfterTranslate = false, bool disableInput = false)
    {
        var initialPosition = obj.position;
        // The destination is fixed at start, so later changes to the screen or object do not
        // redirect the move.
        var destination = calculateDestination(obj, direction);

        var startTime = Time.time;
        var lerpFactor = 0f;

        while (lerpFactor < 1f)
        {
            // Progress is elapsed time times speed, so the move takes 1 / speed seconds; speed 2
            // takes half a second.
            lerpFactor = (Time.time - startTime) * speed;
            obj.position = VectorLerp(initialPosition, destination, EasingProvider.get(ease, lerpFactor));
            // One step per frame; the last step may pass a factor above 1 to the easing before the
            // loop ends.
            yield return new WaitForEndOfFrame();
        }

        // The snap removes any overshoot or shortfall left by the final eased frame.
        obj.transform.position = destination;
        // Destroys the whole game object, not only the transform.
        if (destroyAfterTranslate) Destroy(obj.gameObject);
    }

    public static IEnumerator _translate(Transform obj, Vector3 destination, float speed, Ease ease = Ease.ELASTIC_IN_OUT,
        bool destroyAfterTranslate = false, bool disableInput = false)
    {
        var initialPosition = obj.position;

        var startTime = Time.time;
        var lerpFactor = 0f;

        while (lerpFactor < 1f)
        {
            lerpFactor = (Time.time - startTime) * speed;
            obj.position = VectorLerp(initialPosition, destination, EasingProvider.get(ease, lerpFactor));
            yield return new WaitForEndOfFrame();
        }

        obj.transform.position = destination;
        if (destroyAfterTranslate) Destroy(obj.gameObject);
    }

    /// <summary>
    /// Plays the easing backward: the factor runs from 1 down to 0, so the object starts where it
    /// is and ends at destination.
    /// </summary>
    public static IEnumerator _inverseTranslate(Transform obj, Vector3 destination, float speed,
        Ease ease = Ease.ELASTIC_IN_OUT, bool destroyAfterTranslate = false, bool disableInput = false)
    {
        var initialPosition = destination;
        var finalPosition = obj.position;

        var startTime = Time.time;
        var lerpFactor = 1f;

        while (lerpFactor > 0f)
        {
            // Factor reaches 0 after 1 / speed seconds and may go below 0 on the last frame.
            lerpFactor = 1f - (Time.time - startTime) * speed;
            obj.position = VectorLerp(initialPosition, finalPosition, EasingProvider.get(ease, lerpFactor));
            yield return new WaitForEndOfFrame();
        }

        obj.transform.position = destination;
        if (destroyAfterTranslate) Destroy(obj.gameObject);
    }

    /// <summary>
    /// Per axis this works out to start + (end - start) * factor, with no clamping, so factors
    /// outside 0..1 extrapolate past either end.
    /// </summary>
    public static Vector3 VectorLerp(Vector3 startVector, Vector3 endVector, float lerpFactor)
    {
        var magnitude_x = Mathf.Abs(endVector.x - startVector.x);
        var magnitude_y = Mathf.Abs(endVector.y - startVector.y);
        var magnitude_z = Mathf.Abs(endVector.z - startVector.z);

        var sign_x = Mathf.Sign(endVector.x - startVector.x);
        var sign_y = Mathf.Sign(endVector.y - startVector.y);
        var sign_z = Mathf.Sign(endVector.z - startVector.z);

        var translate_x = startVector.x + sign_x * magnitude_x * lerpFactor;
        var translate_y = startVector.y + sign_y * magnitude_y * lerpFactor;
        var translate_z = startVector.z + sign_z * magnitude_z * lerpFactor;

        return new Vector3(translate_x, translate_y, translate_z);
    }

    /// <summary>
    /// Directions not handled here, including DO_NOT_TRANSLATE, return the object's own position,
    /// so it stays where it is.
    /// </summary>
    static Vector3 calculateDestination(Transform obj, TranslateDirection direction)
    {
        var destinationVector = obj.position;
        switch (direction)
        {
            case TranslateDirection.RIGHT_TO_LEFT:
                // Steps one rounded screen width in world units, so the object leaves the screen
                // from wherever it starts.
                destinationVector = obj.position - new Vector3(ScreenUtils.getScreenSize().x, 0f, 0f);
                break;
            case TranslateDirection.LEFT_TO_RIGHT:
                destinationVector = obj.position + new Vector3(ScreenUtils.getScreenSize().x, 0f, 0f);
                break;
            case TranslateDirection.BOTTOM_TO_TOP:
                destinationVector = obj.position + new Vector3(0f, ScreenUtils.getScreenSize().y, 0f);
                break;
            case TranslateDirection.TOP_TO_BOTTOM:
                destinationVector = obj.position - new Vector3(0f, ScreenUtils.getScreenSize().y, 0f);
                break;
            case TranslateDirection.TO_SCREEN_LEFT:
                // Only x changes: it becomes the world x of the screen's left edge, keeping y and
                // z.
                destinationVector = new Vector3(ScreenUtils.getScreenExtremePoint(
                        ScreenUtils.ScreenLocation.BottomLeft).x,
                    obj.position.y, obj.position.z);
                break;
            case TranslateDirection.TO_SCREEN_RIGHT:
                destinationVector = new Vector3(ScreenUtils.getScreenExtremePoint(
                        ScreenUtils.ScreenLocation.BottomRight).x,
                    obj.position.y, obj.position.z);
                break;
            default:
                break;
        }

        return destinationVector;
    }
}
