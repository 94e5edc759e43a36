/*
 * Shares this component's colors through instance, which is assigned when Start runs.
 */
using UnityEngine;

public class DotStudioColor : MonoBehaviour {
    public Color[] dotStudioColor;
    public static DotStudioColor instance;
 
	// Use this for initialization
	void Start () {
        instance = this;
	}
	
	
}
