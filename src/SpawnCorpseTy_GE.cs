/*
 * Hands a dead GameObject to each registered SpawnCorpseTy_GE_Listener, iterating the list from
 * its last entry.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;

[CreateAssetMenu(menuName = "Game Events/Tyranids/SpawnCorpseTy_GE")]
public class SpawnCorpseTy_GE : ScriptableObject
{
    public List<SpawnCorpseTy_GE_Listener> listeners = new List<SpawnCorpseTy_GE_Listener>();


    public void Raise(GameObject deadBug)
    {
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(deadBug);
        }
    }

    /// <summary>
    /// The add is skipped when the listener is present, so no listener runs twice per Raise.
    /// </summary>
    public void RegisterListener(SpawnCorpseTy_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    /// <summary>
    /// The Contains guard makes removing an unlisted or already-removed listener a no-op.
    /// </summary>
    public void UnregisterListener(SpawnCorpseTy_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
