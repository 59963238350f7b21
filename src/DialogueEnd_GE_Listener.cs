/*
 * Registers with the dialogue asset while enabled and unregisters when disabled, so
 * dialogueResponse runs only while this component is active.
 */
using UnityEngine;
using UnityEngine.Events;

public class DialogueEnd_GE_Listener : MonoBehaviour
{
    public DialogueEnd_GE dialogue;
    public UnityEvent dialogueResponse;

    private void OnEnable()
    {
        dialogue.RegisterListener(this);
    }

    private void OnDisable()
    {
        dialogue.UnregisterListener(this);
    }

    public void OnEventRaised()
    {
        dialogueResponse.Invoke();
    }
}
