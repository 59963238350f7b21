/*
 * Lookup table of dialogue entries keyed by string.
 */
using UnityEngine;
using System.Linq;

[CreateAssetMenu(menuName = "Scriptable Objects/Dialogue/DialogueSO")]
public class DialogueSO : ScriptableObject
{
    public DialogueSOData[] dialogueSOArray;

    public DialogueSOData Get(string key)
    {
        // Linear search that returns the first entry with an exactly equal key, or null when none
        // matches; entries with a repeated key after the first are never returned.
        return dialogueSOArray.FirstOrDefault(t => t.Key == key);
    }
}

[System.Serializable]
public class DialogueSOData
{
    public string Key;
    public string Text;
    public string Responses;
    public Sprite sprite;
}
