using UnityEngine;

/// <summary>
/// Places the panel index screen widths to the right of the origin, e.g. index 2 sits at x = 2 *
/// width.
/// </summary>
public class GetPosition : MonoBehaviour {

	//stores index of the current panel
	//a panel will have horizontal distance between the widh of the screen from the previous panel
	public int index;

	private float horizontalScreenSize;

	// Use this for initialization
	void Start () {
		Vector2 min = Camera.main.ScreenToWorldPoint (new Vector2 (0, 0));

		Vector2 max = Camera.main.ScreenToWorldPoint (new Vector2 (Screen.width, 0));

		horizontalScreenSize = max.x - min.x;

		transform.position = new Vector2 (index * horizontalScreenSize, 0);
	}
}
