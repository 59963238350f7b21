/*
 * Runtime map from each marine to its range disk object.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenuAttribute(menuName = "Scriptable Objects/Lists/<GameObject, GameObject> Dictionary SO")]
public class WeaponRangeDictSO : ScriptableObject
{
    /// <summary>
    /// Unity does not serialize Dictionary fields, so this starts empty each session and holds only
    /// objects added at runtime.
    /// </summary>
    public Dictionary<GameObject, GameObject> dictionary = new Dictionary<GameObject, GameObject>();

    public void AddToDict(GameObject marine, GameObject rangeDisk)
    {
        // A marine already present keeps its first disk, and the new one is ignored.
        if (!dictionary.ContainsKey(marine))
        {
            dictionary.Add(marine, rangeDisk);
        }
    }


    public void RemoveFromDict(GameObject marine)
    {
        dictionary.Remove(marine);
    }

    /// <summary>
    /// Returns the live dictionary, so changes a caller makes affect this asset directly.
    /// </summary>
    public Dictionary<GameObject, GameObject> GetDictionary()
    {
        return dictionary;
    }
}
