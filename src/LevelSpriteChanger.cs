using UnityEngine;

public class LevelSpriteChanger : MonoBehaviour {

    public Sprite[] levels;
    public bool userDefinedStar;
    // Use this for initialization
    void Start () {
		Whoo ();
	}

    public void SetLevelSprite(int index)
    {
        this.gameObject.GetComponent<SpriteRenderer>().sprite = levels[index];
    }

    public void Whoo()
    {
		int worldBodyIndex = GameObject.FindGameObjectWithTag ("Saver").GetComponent<SaveLevelInformation> ().GetWorldNum ();

		if (userDefinedStar) {
			SetLevelSprite (worldBodyIndex);
		} 
    }

	public void Whoo2()
	{
		int worldBodyIndex = GameObject.FindGameObjectWithTag ("Saver").GetComponent<SaveLevelInformation> ().GetWorldNum ();
		SetLevelSprite (worldBodyIndex);
	}
}
