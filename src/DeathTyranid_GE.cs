/*
 * Sends a dead GameObject and an int type code to each registered DeathTyranid_GE_Listener,
 * walking the list from its end.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;

[CreateAssetMenu(menuName = "Game Events/Tyranids/DeathTyranid_GE")]
public class DeathTyranid_GE : ScriptableObject
{
    public List<DeathTyranid_GE_Listener> listeners = new List<DeathTyranid_GE_Listener>();


    public void Raise(GameObject deadBug, int tyranidType)
    {
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            // Both arguments pass through unchecked; any int, including a negative one, reaches
            // every listener.
            listeners[i].OnEventRaised(deadBug, tyranidType);
        }
    }

    public void RegisterListener(DeathTyranid_GE_Listener listener)
    {
        // Ignores a listener already present.
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    public void UnregisterListener(DeathTyranid_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
