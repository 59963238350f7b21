/*
 * Keeps a list of DialogueEnd_GE_Listener components and calls each one's OnEventRaised when Raise
 * is called, walking from the last registered to the first.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

[CreateAssetMenu(menuName = "Game Events/Game State Changes/DialogueEnd_GE")]

public class DialogueEnd_GE : ScriptableObject
{
    public void Raise()
    {
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised();
        }
    }
    public void RegisterListener(DialogueEnd_GE_Listener listener)
    {
        // The Contains check keeps each listener in the list at most once, so re-enabling a
        // component never makes it respond twice to one Raise.
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }
    public void UnregisterListener(DialogueEnd_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
    public List<DialogueEnd_GE_Listener> listeners = new List<DialogueEnd_GE_Listener>();
}
