/*
 * Reveals buttonList one entry at a time. Start deactivates every button, then a coroutine
 * reactivates them in array order 0.1 s apart, so the fourth appears 0.3 s after the first.
 */
using UnityEngine;
using System.Collections;

public class ButtonAnimator : MonoBehaviour {
    public GameObject[] buttonList;

	// Use this for initialization
	void Start () {
        for (int i = 0; i < buttonList.Length; i++ )
        {
            buttonList[i].SetActive(false);
        }
        StartCoroutine(_animateBtn());
	}

    IEnumerator _animateBtn()
    {
        for (int i = 0; i < buttonList.Length; i++)
        {
            buttonList[i].SetActive(true);
            yield return new WaitForSeconds(0.1f);
        }
        yield return new WaitForSeconds(0f);
    }
}
