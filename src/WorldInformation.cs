using UnityEngine;

/// <summary>
/// Holds a world number set in the inspector and returns it through a getter.
/// </summary>
public class WorldInformation : MonoBehaviour
{
    public int worldNum;

    public int GetWorldNum()
    {
        return worldNum;
    }
}
