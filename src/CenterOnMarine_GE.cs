/*
 * Asset event that passes a marine position to each registered CenterOnMarine_GE_Listener.
 * Duplicate registrations are ignored, and removing an unregistered listener does nothing.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

[CreateAssetMenu(menuName = "Game Events/Camera/CenterOnMarine_GE")]
public class CenterOnMarine_GE : ScriptableObject
{
    public List<CenterOnMarine_GE_Listener> listeners = new List<CenterOnMarine_GE_Listener>();

    public void Raise(Vector3 marinePos)
    {
        // Iterating from the end means a listener that unregisters while responding does not shift
        // the ones still to be called.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(marinePos);
        }
    }

    public void RegisterListener(CenterOnMarine_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    public void UnregisterListener(CenterOnMarine_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
