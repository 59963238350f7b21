/*
 * Chooses a dialogue key for a scenery object from its name and starts dialogue. Some scenery uses
 * a marine-specific key when that marine is in the unit list; otherwise the object's own name is
 * the key. Each send raises the dialogue-start event first, then the dialogue event carrying the
 * key and the object.
 */
using UnityEngine;

[CreateAssetMenuAttribute(menuName = "Scriptable Objects/Dialogue/ScenerySO")]
public class ScenerySO : ScriptableObject
{
    [SerializeField] private ListSO unitList;
    [SerializeField] private DialogueSO dialogueSO;

    public DialogueStart_GE dialogueStartGE;
    public Dialogue_GE dialogueGE;

    public void ScenerySort(GameObject scenery)
    {
        string sceneryName = scenery.name;
        // Names not listed here start no dialogue.
        switch(sceneryName)
        {
            case "Scenery_CarnifexCorpse":
                CarnifexCorpse(scenery);
                break;

            case "Scenery_LastStand":
                LastStand(scenery);
                break;

            case "Scenery_LastStandEast":
                LastStandEast(scenery);
                break;
        }
    }

    private void CarnifexCorpse(GameObject scenery)
    {
        // Find returns null when no active object is named Gesen, and the default key is then used
        // unless the list holds a null entry.
        GameObject Gesen = GameObject.Find("Gesen");
        if (unitList.gameObjectList.Contains(Gesen))
        {
            string key = "Scenery_CarnifexCorpseGesen";
            SendDialogue(key, scenery);
        }
        else
        {
            SendDialogue(scenery.name, scenery);
        }
    }

    private void LastStand(GameObject scenery)
    {
        GameObject Anarg = GameObject.Find("Anarg");
        // Same choice as for the corpse: Anarg in the list picks the Anarg-specific key.
        if (unitList.gameObjectList.Contains(Anarg))
        {
            string key = "Scenery_LastStandAnarg";
            SendDialogue(key, scenery);
        }
        else
        {
            SendDialogue(scenery.name, scenery);
        }
    }

    private void LastStandEast(GameObject scenery)
    {
        // No marine-specific key exists for this one, so the object's name is always the key.
        SendDialogue(scenery.name, scenery);
    }

    private void SendDialogue(string key, GameObject scenery)
    {
            // The start event is raised before the keyed dialogue event.
            dialogueStartGE.Raise();
            dialogueGE.Raise(key, scenery);
    }
}
