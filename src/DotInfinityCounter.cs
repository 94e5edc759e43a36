/*
 * Numbers each instance as it starts. The static counter is shared by all instances and never
 * reset here, and it is shown padded to three digits: 7 shows "007", 42 shows "042" and 123 shows
 * "123".
 */
using UnityEngine;

public class DotInfinityCounter : MonoBehaviour
{
    public static int counter = 0;
    // Use this for initialization
    void Start ()
    {
        counter++;
        if (counter < 10)
            gameObject.GetComponent<TextMesh>().text = "00"+counter.ToString();
        else if(counter < 100)
            gameObject.GetComponent<TextMesh>().text = "0" + counter.ToString();
        else
            gameObject.GetComponent<TextMesh>().text = counter.ToString();

	}
	
	
}
