/*
 * At Awake, sets this object's AudioSource volume to the stored VolumeStatus, or to 1 when nothing
 * is saved.
 */
using UnityEngine;

public class CheckAudioSetting : MonoBehaviour {

    void Awake()
    {
        gameObject.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("VolumeStatus", 1f);
    }
}
