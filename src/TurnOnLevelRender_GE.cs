/*
 * Keeps a list of TurnOnLevelRender_GE_Listener components and calls each one's OnEventRaised when
 * Raise is called, last registered first. Components add and remove themselves as they are enabled
 * and disabled.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

[CreateAssetMenu(menuName = "Game Events/Scene Loading/TurnOnLevelRender_GE")]

public class TurnOnLevelRender_GE : ScriptableObject
{
    public void Raise()
    {
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised();
        }
    }

    public void RegisterListener(TurnOnLevelRender_GE_Listener listener)
    {
        // The Contains check means a component enabled twice still receives only one call per
        // Raise.
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    public void UnregisterListener(TurnOnLevelRender_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }

    public List<TurnOnLevelRender_GE_Listener> listeners = new List<TurnOnLevelRender_GE_Listener>();
}
