using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ScriptableObject event channel: raisers and listeners share this asset and never reference each
/// other directly.
/// </summary>
[CreateAssetMenu(menuName = "Game Events/Tyranids/AI/Surround_GE")]
public class Surround_GE : ScriptableObject
{
    public List<Surround_GE_Listener> listeners = new List<Surround_GE_Listener>();

    /// <summary>
    /// Calls listeners last-registered first, so a listener that unregisters itself while being
    /// called does not shift the entries still to be visited.
    /// </summary>
    public void Raise(SurroundEventData surroundEventData)
    {
        // Iterate backward to handle removal during iteration
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(surroundEventData);

        }
    }

    public void RegisterListener(Surround_GE_Listener listener)
    {
        // The Contains check keeps a listener from being added twice, which would call it twice
        // per raise.
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    public void UnregisterListener(Surround_GE_Listener listener)
    {
        // Removing an absent listener does nothing, so an OnDisable without a matching register is
        // harmless.
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }

}
