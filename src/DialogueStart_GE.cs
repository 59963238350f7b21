/*
 * Keeps a list of DialogueStart_GE_Listener components and calls each one's OnEventRaised when
 * Raise is called, walking from the last registered to the first.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

[CreateAssetMenu(menuName = "Game Events/Game State Changes/DialogueStart_GE")]
public class DialogueStart_GE : ScriptableObject
{
    public void Raise()
    {
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised();
        }
    }
    public void RegisterListener(DialogueStart_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }
    public void UnregisterListener(DialogueStart_GE_Listener listener)
    {
        // Unregistering a listener that is not in the list does nothing, so an OnDisable without a
        // matching earlier registration is a no-op.
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
    public List<DialogueStart_GE_Listener> listeners = new List<DialogueStart_GE_Listener>();
}
