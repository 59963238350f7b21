/*
 * Passes a deceased GameObject to each registered RemoveFromInit_GE_Listener.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;

[CreateAssetMenu(menuName = "Game Events/Combat/RemoveFromInit_GE")]
public class RemoveFromInit_GE : ScriptableObject
{
    public List<RemoveFromInit_GE_Listener> listeners = new List<RemoveFromInit_GE_Listener>();


    public void Raise(GameObject deceased)
    {
        // Walking backwards lets a listener unregister itself during its call; a forward loop
        // would then skip the entry that slid into its index.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(deceased);
        }
    }

    public void RegisterListener(RemoveFromInit_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    public void UnregisterListener(RemoveFromInit_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
