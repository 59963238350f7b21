using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Shared spawn event carrying the enemy object to every spawner listening.
/// </summary>
[CreateAssetMenu(menuName = "Game Events/Spawn Event/Spawn Tyranids_GE")]

public class SpawnTyranids_GE : ScriptableObject
{
    /// <summary>
    /// Signals to all object spawners that want to spawn a Tyranid that they can do so
    /// via this event call
    /// </summary>
    public void Raise(GameObject tyranid)
    {
        // Backwards, so a spawner disabling itself in response does not skip another.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(tyranid);
        }
    }
    public void RegisterListener(SpawnTyranids_GE_Listener listener)
    {
        // Prevents a spawner from running twice for one Raise.
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }
    public void UnregisterListener(SpawnTyranids_GE_Listener listener)
    {
        // Absent listeners are ignored.
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
    public void FakeMethod()
    {
    }
    /// <summary>
    /// Holds only enabled spawners.
    /// </summary>
    public List<SpawnTyranids_GE_Listener> listeners = new List<SpawnTyranids_GE_Listener>();
}
