/*
 * Key-indexed table of lore entries, each holding a name, a description and a sprite.
 */
using UnityEngine;
using System.Linq;

[CreateAssetMenu(menuName = "Scriptable Objects/Lore/Lore Object")]
public class LoreManagerSO : ScriptableObject
{
    public LoreData[] loreData;

    public LoreData Get(string key)
    {
        // First exact key match, or null when no entry has that key.
        return loreData.FirstOrDefault(t => t.Key == key);
    }
}

[System.Serializable]
public class LoreData
{
    public string Key;
    public string Name;
    public string Description;
    public Sprite sprite;
}
