/*
 * Keeps a list of InitMarines_GE_Listener components and calls each one's OnEventRaised when Raise
 * is called, starting with the last one registered. Listeners manage their own membership through
 * OnEnable and OnDisable.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

[CreateAssetMenuAttribute(menuName = "Game Events/Scene Loading/First Level/InitializeMarines_GE")]
public class InitMarines_GE : ScriptableObject
{

    public void Raise()
    {
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised();
        }
    }
    public void RegisterListener(InitMarines_GE_Listener listener)
    {
        // Skipping listeners already present means a repeated enable leaves exactly one entry for
        // that component.
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }
    public void UnregisterListener(InitMarines_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
    public List<InitMarines_GE_Listener> listeners = new List<InitMarines_GE_Listener>();
}
