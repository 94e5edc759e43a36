/*
 * Asset holding a debug flag, creatable from the editor's asset menu.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "UtilityConfiguration", menuName = "Utility Configuration/Create New")]
public class UtilityConfiguration : ScriptableObject
{
    public bool isDebug;
}
