/*
 * Passes a Vector3 mouse location to every GrenadeDraw_GE_Listener currently in its list, newest
 * registration first.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;

[CreateAssetMenu(menuName = "Game Events/Combat/GrenadeDraw_GE")]
public class GrenadeDraw_GE : ScriptableObject
{
    public List<GrenadeDraw_GE_Listener> listeners = new List<GrenadeDraw_GE_Listener>();


    public void Raise(Vector3 mouseLoc)
    {
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(mouseLoc);
        }
    }

    /// <summary>
    /// The Contains guard makes repeated registration harmless; a listener that is enabled,
    /// disabled and re-enabled ends up listed once.
    /// </summary>
    public void RegisterListener(GrenadeDraw_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    public void UnregisterListener(GrenadeDraw_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
