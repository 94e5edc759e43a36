/*
 * Keeps one looping ambient music player alive across scene loads; a copy that finds another
 * player on Start destroys itself, and playMusic and stopMusic act only when the AudioSource's
 * playing state differs.
 */
using UnityEngine;

public class MusicPlayerManager : MonoBehaviour {

    public AudioClip ambientSound;

	// Use this for initialization
	void Start () {
        // Splash loaded again brings a second copy, which removes itself.
        if (FindObjectsOfType<MusicPlayerManager>().Length > 1)
        {
            Destroy(this.gameObject);
            return;
        }
        this.GetComponent<AudioSource>().clip = ambientSound;
        this.GetComponent<AudioSource>().loop = true;
        // DontDestroyOnLoad keeps the surviving player when scenes change, which is why a later
        // copy must remove itself.
        DontDestroyOnLoad(this.gameObject);
    }

    public void playMusic()
    {
        if(!this.GetComponent<AudioSource>().isPlaying)
            this.GetComponent<AudioSource>().Play();
    }

    public void stopMusic()
    {
        if (this.GetComponent<AudioSource>().isPlaying)
            this.GetComponent<AudioSource>().Stop();
    }
}
