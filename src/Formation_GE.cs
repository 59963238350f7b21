/*
 * Sends a formation string from a shared asset to every registered Formation_GE_Listener. A
 * listener is added only once, on enable, and removed on disable.
 */
using UnityEngine;
using System.Collections.Generic;

[CreateAssetMenu(menuName = "Game Events/UI/Formation_GE")]
public class Formation_GE : ScriptableObject
{
    public List<Formation_GE_Listener> listeners = new List<Formation_GE_Listener>();

    public void Raise(string form)
    {
        // Iterate backward to handle removal during iteration
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            // The listener added last is called first.
            listeners[i].OnEventRaised(form);

        }
    }

    public void RegisterListener(Formation_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    public void UnregisterListener(Formation_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
