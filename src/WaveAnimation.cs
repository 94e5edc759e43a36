using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays a repeating wave across transformChildren, one item every 0.1 s, pausing 5 s after the
/// last item.
/// </summary>
public class WaveAnimation : MonoBehaviour
{
    public Transform[] transformChildren;

    public float initialDelay = 2.0f;
    public float waveHeight = 1.0f;

    private int currentWaveIndex = -1;

    // Use this for initialization
    void Start()
    {
        StartCoroutine(animateWave());
    }

    IEnumerator animateWave()
    {
        yield return new WaitForSeconds(initialDelay);

        while (true)
        {
            // Starts at -1 so the first pass uses index 0; an empty array makes the modulo divide
            // by zero.
            currentWaveIndex = (++currentWaveIndex) % transformChildren.Length; // Constrol the index between array size

            // Z-Jump animation for loop items
            StartCoroutine(UtilityClass.singleWaveAnimation(
                transformChildren[currentWaveIndex].gameObject,
                waveHeight));

            yield return new WaitForSeconds(0.1f);

            // Wait for five seconds when the wave is completed
            if (currentWaveIndex == transformChildren.Length - 1)
                yield return new WaitForSeconds(5f);
        }
    }
}
