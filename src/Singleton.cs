using UnityEngine;

/// <summary>
/// One shared component of type T: Instance finds it in the scene, else makes a GameObject for it.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour {

	private static T instance;

	public static T Instance {
		get {
			if (instance == null) {
				instance = FindObjectOfType<T> ();
				if (instance == null) {
					instance = new GameObject (typeof(T).Name).AddComponent<T> ();
				}
			}
			return instance;
		}
	}
}
