/*
 * Maps slot numbers to marine profile objects at runtime.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenuAttribute(menuName = "Scriptable Objects/Lists/<Int, GameObject> Dictionary SO")]
public class ProfileDictSO : ScriptableObject
{
    /// <summary>
    /// Unity does not serialize Dictionary fields, so this map is never saved with the asset and
    /// starts empty in each session.
    /// </summary>
    public Dictionary<int, GameObject> dictionary = new Dictionary<int, GameObject>();

    public void AddToDict(int slotNum, GameObject marineProfileItem)
    {
        // The first entry wins: adding to a slot that is already taken is ignored instead of
        // replacing it.
        if (!dictionary.ContainsKey(slotNum))
        {
            dictionary.Add(slotNum, marineProfileItem);
        }
    }

    public void RemoveFromDict(int slotNum)
    {
        dictionary.Remove(slotNum);
    }
}
