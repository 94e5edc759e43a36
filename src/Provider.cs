/*
 * Loads prefabs and sprites from Resources by name and caches them in static dictionaries, so each
 * name is loaded at most once per run. A name that fails to load throws MissingReferenceException
 * and is not cached, so a later call tries to load it again.
 */
using UnityEngine;
using System.Collections.Generic;

public class Provider: MonoBehaviour
{
    /// <summary>
    /// Static, so cached entries outlive scene loads and are shared by every caller.
    /// </summary>
    private static Dictionary<string, GameObject> prefabPool = new Dictionary<string, GameObject>();
    private static Dictionary<string, Sprite> spritePool = new Dictionary<string, Sprite>();

    public static GameObject getPrefab(string prefabName)
    {
        GameObject temp;
        if (!prefabPool.ContainsKey(prefabName))
        {
            temp = Resources.Load<GameObject>(prefabName);
            if (temp != null)
                prefabPool.Add(prefabName, temp);
            else
                throw new MissingReferenceException("Prefab: " + prefabName + " not found");
        }
        // After the check above the key is always present, so TryGetValue fills temp with the
        // cached asset.
        prefabPool.TryGetValue(prefabName, out temp);
        return temp;
    }

    public static Sprite getSprite(string spriteName)
    {
        Sprite temp;
        if (!spritePool.ContainsKey(spriteName))
        {
            temp = Resources.Load<Sprite>(spriteName);
			if (temp != null)
                spritePool.Add(spriteName, temp);
            else
				throw new MissingReferenceException("Sprite: " + spriteName + " not found");
        }
        spritePool.TryGetValue(spriteName, out temp);
        return temp;
    }
}
