using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;


[CreateAssetMenu(menuName = "Game Events/Geneseed/Geneseed_GE")]
public class Geneseed_GE : ScriptableObject
{
    public List<Geneseed_GE_Listener> listeners = new List<Geneseed_GE_Listener>();


    /// <summary>
    /// Passes the body to each listener, newest registration first. A listener may unregister
    /// itself mid-loop without causing another to be skipped.
    /// </summary>
    public void Raise(GameObject body)
    {
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(body);
        }
    }

    /// <summary>
    /// Prevents double registration, so no listener receives a raise twice.
    /// </summary>
    public void RegisterListener(Geneseed_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    /// <summary>
    /// Ignored for listeners that are not registered.
    /// </summary>
    public void UnregisterListener(Geneseed_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
