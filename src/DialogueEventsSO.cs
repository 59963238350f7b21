/*
 * Dispatches a dialogue event to the handler asset for its area; only "Cargo Bay" is routed, and
 * other areas are ignored.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "Scriptable Objects/Dialogue/DialogueEventsSO")]
public class DialogueEventsSO : ScriptableObject
{
    [SerializeField] private CargoBayDialogueEventsSO cargoBayEvents;

    public void EventSort(string area, string name)
    {
        if (area == "Cargo Bay")
        {
            cargoBayEvents.EventSort(name); 
        }
    }
}
