using UnityEngine;

public class DontDestroy : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // Keeps this object alive across scene loads. A copy placed in every scene would pile up
        // duplicates.
        DontDestroyOnLoad(gameObject);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
