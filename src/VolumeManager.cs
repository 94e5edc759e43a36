using UnityEngine;

public class VolumeManager : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // Any stored volume below 1, including 0, shows the off sprite; the default of 1 shows the
        // on sprite.
        this.gameObject.GetComponent<SpriteRenderer>().sprite = PlayerPrefs.GetFloat ("VolumeStatus", 1) < 1 ? Resources.Load<Sprite> ("VolumeOff") : Resources.Load<Sprite> ("VolumeOn");
    }

    // Update is called once per frame
    void Update()
    {
    }
}
