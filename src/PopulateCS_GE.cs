/*
 * Hands a marine GameObject to each registered PopulateCS_GE_Listener. The listeners list is the
 * only state, edited by RegisterListener and UnregisterListener.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;

[CreateAssetMenu(menuName = "Game Events/UI/PopulateCS_GE")]
public class PopulateCS_GE : ScriptableObject
{
    public List<PopulateCS_GE_Listener> listeners = new List<PopulateCS_GE_Listener>();


    public void Raise(GameObject marine)
    {
        // Calls the newest listener first; an empty list makes Raise a no-op.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(marine);
        }
    }

    public void RegisterListener(PopulateCS_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    public void UnregisterListener(PopulateCS_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
