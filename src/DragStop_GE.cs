/*
 * Sends one drag flag from a shared asset to each registered DragStop_GE_Listener. Register skips
 * duplicates, so a listener appears at most once. It joins while enabled and leaves when disabled.
 */
using UnityEngine;
using System.Collections.Generic;

[CreateAssetMenu(menuName = "Game Events/UI/DragStop_GE")]
public class DragStop_GE : ScriptableObject
{
    public List<DragStop_GE_Listener> listeners = new List<DragStop_GE_Listener>();

    public void Raise(bool drag)
    {
        // Iterate backward to handle removal during iteration
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            // Calls run in reverse order of registration.
            listeners[i].OnEventRaised(drag);

        }
    }

    public void RegisterListener(DragStop_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    public void UnregisterListener(DragStop_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }

}
