/*
 * Registers with the assigned HideDialogueBox_GE while enabled and fires the inspector-wired
 * hideResponse each time the signal is raised.
 */
using UnityEngine;
using UnityEngine.Events;

public class HideDialogueBox_GE_Listener : MonoBehaviour
{
    public HideDialogueBox_GE hide;
    public UnityEvent hideResponse;

    private void OnEnable()
    {
        hide.RegisterListener(this);
    }

    private void OnDisable()
    {
        hide.UnregisterListener(this);
    }

    public void OnEventRaised()
    {
        hideResponse.Invoke();
    }
}
