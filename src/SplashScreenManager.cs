/*
 * Plays the splash animation and then loads the next scene through Scene.loadSceneAfterSplash.
 * Start counts the session in PlayerPrefs, normalizes the quad colors and either skips straight on
 * or starts SplashScreenAnim. That coroutine spawns five colored quads that grow and spread
 * horizontally into a container, shrinks and lifts the container, fades in the StudioName child,
 * waits, then loads. Movement, zoom and fade are separate coroutines that ease toward their
 * targets each frame and snap when close.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// CreateQuad plays its sound through this AudioSource.
/// </summary>
[RequireComponent(typeof(AudioSource))]

public class SplashScreenManager : MonoBehaviour
{
    public AudioClip quadGenerateAudio;
    public Sprite quadGFX;
    /// <summary>
    /// When set, the animation is skipped and the next scene loads at once.
    /// </summary>
    public bool quickLoad;

    public int versionNumber = 1;

    /// <summary>
    /// Speeds scale Time.deltaTime as the fraction of the remaining distance closed each frame.
    /// </summary>
    const float quadMoveSpeed = 20f;
    const float translateSpeed = 8.5f;
    const float fadeInSpeed = 2f;
    const float bgZoomSpeed = 5f;
    const float delayBetweenQuadGeneration = 0.15f;

    bool isHorizontal;
    /// <summary>
    /// Holds the count from before this launch; the stored value is one higher.
    /// </summary>
    public static int sessionCount;
    /// <summary>
    /// Written in 0 to 255 and divided by 255 in Start; CreateQuad indexes these by quad index, so
    /// there must be one per quad.
    /// </summary>
    Color[] quadColor = new Color[]
    {
        new Color(254f, 76f, 101f),
        new Color(1f, 201f, 248f),
        new Color(101f, 239f, 51f),
        new Color(253f, 225f, 30f),
        new Color(253f, 126f, 0f)
    };

    // Use this for initialization
    void Start()
    {
        sessionCount = PlayerPrefs.GetInt("session_count", 0);
        PlayerPrefs.SetInt("session_count", sessionCount + 1);

        // Orientation picks larger quads and wider spacing in landscape.
        isHorizontal = Screen.width > Screen.height;

        for (int i = 0; i < quadColor.Length; i++)
        {
            quadColor[i] = NormalizeColor(quadColor[i]);
        }

        if (quickLoad)
            Scene.loadSceneAfterSplash();
        else
            StartCoroutine(SplashScreenAnim());
    }

    IEnumerator SplashScreenAnim()
    {
        var container = new GameObject("Container");

        yield return new WaitForSeconds(0.25f);

        // Sprite width in world units, the unit for quad spacing.
        var quadSize = quadGFX.bounds.size.x;
        var sign = 1f;
        var quadSizeFactor = isHorizontal ? 2f : 1f;
        var distanceBetweenQuads = isHorizontal ? 1f : 0.5f;


        int index = 0;
        CreateQuad(index++, 0, quadSizeFactor).transform.SetParent(container.transform);
        // Gives four more quads at offsets of +1, -1, +2, -2 times quadSize times spacing, since i
        // / 2 is 1, 1, 2, 2 and the sign flips; the wait before each even i makes each pair appear
        // together.
        for (int i = 2; i <= 5; i++)
        {
            if (i % 2 == 0)
                yield return new WaitForSeconds(delayBetweenQuadGeneration);
            CreateQuad(index++, quadSize * distanceBetweenQuads * (i / 2) * sign, quadSizeFactor).transform
                .SetParent(container.transform);
            sign *= -1;
        }

        yield return new WaitForSeconds(0.25f);

        // The zoom runs alongside the awaited upward move, so both finish together or the move
        // waits for nothing else.
        StartCoroutine(ZoomInOut(container, translateSpeed, container.transform.localScale,
            container.transform.localScale * 0.75f));
        if (isHorizontal)
        {
            yield return StartCoroutine(Translate(container, translateSpeed,
                container.transform.position + new Vector3(0f, 1.5f)));
        }
        else
        {
            yield return StartCoroutine(Translate(container, translateSpeed,
                container.transform.position + new Vector3(0f, 1f)));
        }

        // Needs a StudioName child under this object; reparenting after positioning keeps its
        // world placement.
        var studioName = transform.Find("StudioName").gameObject;
        studioName.SetActive(true);
        studioName.transform.localScale =
            isHorizontal ? new Vector3(1.3f, 1.3f, 1f) : Vector3.one * 0.8f;
        studioName.transform.position =
            isHorizontal ? new Vector3(1.1f, -.5f, 0f) : new Vector3(1f, -.5f, 0f);
        studioName.transform.SetParent(container.transform);

        // The fade is not awaited; the 2 second wait below covers it.
        StartCoroutine(FadeInOut(studioName, fadeInSpeed, 0.0f, 1f));
        yield return new WaitForSeconds(2f);

        Scene.loadSceneAfterSplash();
    }

    GameObject CreateQuad(int index, float targetHorizontal, float quadSizeFactor)
    {
        var quad = new GameObject("Quad " + index, typeof(SpriteRenderer));
        // Z equals the index, so each new quad sits farther back than the one before.
        quad.transform.position = new Vector3(0, 0, index);
        quad.GetComponent<SpriteRenderer>().sprite = quadGFX;
        quad.GetComponent<SpriteRenderer>().color = quadColor[index];

        StartCoroutine(ZoomInOut(quad, bgZoomSpeed, Vector3.zero, Vector3.one * quadSizeFactor));
        StartCoroutine(Translate(quad, quadMoveSpeed,
            new Vector3(targetHorizontal, quad.transform.position.y, quad.transform.position.z)));

        // Sound plays on quads 0, 2 and 4, once per pair.
        if (index % 2 == 0) GetComponent<AudioSource>().PlayOneShot(quadGenerateAudio);

        return quad;
    }

    /// <summary>
    /// Each frame closes a fixed fraction of the remaining distance; speed 20 at 60 frames per
    /// second closes a third per frame.
    /// </summary>
    static IEnumerator Translate(GameObject go, float speed, Vector3 targetPosition)
    {
        // Stops once the squared distance is under 0.0005, about 0.022 units, then snaps.
        while ((go.transform.position - targetPosition).sqrMagnitude >= 0.0005f)
        {
            go.transform.position =
                Vector3.Lerp(go.transform.position, targetPosition, Time.deltaTime * speed);
            yield return new WaitForEndOfFrame();
        }

        go.transform.position = targetPosition;
    }

    static IEnumerator ZoomInOut(GameObject go, float speed, Vector3 initalScale, Vector3 targetScale)
    {
        // Sets the start scale first, so quads begin invisible at zero scale.
        go.transform.localScale = initalScale;
        while ((go.transform.localScale - targetScale).sqrMagnitude >= 0.0005f)
        {
            go.transform.localScale =
                Vector3.Lerp(go.transform.localScale, targetScale, Time.deltaTime * speed);
            yield return new WaitForEndOfFrame();
        }

        go.transform.localScale = targetScale;
    }

    static IEnumerator FadeInOut(GameObject go, float speed, float initialAlpha, float targetAlpha)
    {
        // Needs Text0 and Text1 children with TextMesh, and both are kept the same color.
        var textMesh0 = go.transform.Find("Text0").GetComponent<TextMesh>();
        var textMesh1 = go.transform.Find("Text1").GetComponent<TextMesh>();
        // The FluxState preference selects white or black text before the alpha is applied.
        if (PlayerPrefs.GetInt("FluxState", 0) == 1)
        {
            textMesh0.color = Color.white;
            textMesh1.color = Color.white;
        }
        else
        {
            textMesh0.color = Color.black;
            textMesh1.color = Color.black;
        }


        var goColor = textMesh0.color;
        var tempAlpha = initialAlpha;
        // The condition only allows rising alpha; when the start is at or above the target, it
        // snaps at once.
        while (targetAlpha - tempAlpha >= 0.0005f)
        {
            tempAlpha = Mathf.Lerp(tempAlpha, targetAlpha, Time.deltaTime * speed);
            goColor.a = tempAlpha;
            textMesh0.color = goColor;
            textMesh1.color = goColor;
            yield return new WaitForEndOfFrame();
        }

        goColor.a = targetAlpha;
        textMesh0.color = goColor;
        textMesh1.color = goColor;
    }

    Color NormalizeColor(Color colorToNormalize)
    {
        // Divides by 255 and leaves alpha at its default of 1.
        return new Color(colorToNormalize.r / 255f, colorToNormalize.g / 255f, colorToNormalize.b / 255f);
    }
}
