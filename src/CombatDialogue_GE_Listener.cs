/*
 * Passes the text from each CombatDialogue_GE raise unchanged to combatDialogueResponse; the
 * component hears raises only between OnEnable registering it and OnDisable unregistering it.
 */
using UnityEngine;
using UnityEngine.Events;

public class CombatDialogue_GE_Listener : MonoBehaviour
{
    public CombatDialogue_GE combatDialogue;
    public UnityEvent<string> combatDialogueResponse;

    private void OnEnable()
    {
        combatDialogue.RegisterListener(this);
    }

    private void OnDisable()
    {
        combatDialogue.UnregisterListener(this);
    }

    public void OnEventRaised(string text)
    {
        combatDialogueResponse.Invoke(text);
    }
}
