using UnityEngine;

public class MusicPlayerManager : MonoBehaviour {

    public AudioClip ambientSound;

	// Use this for initialization
	void Start () {
        this.GetComponent<AudioSource>().clip = ambientSound;
        this.GetComponent<AudioSource>().loop = true;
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
