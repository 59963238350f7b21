/*
 * Sends an up flag and a slot number from a shared asset to each registered
 * ModifyPositions_GE_Listener. A listener is added once when enabled and removed when disabled.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(menuName = "Game Events/UI/ModifyPositions_GE")]
public class ModifyPositions_GE : ScriptableObject
{
    public List<ModifyPositions_GE_Listener> listeners = new List<ModifyPositions_GE_Listener>();

    public void Raise(bool up, int slotNum)
    {
        // Iterate backward to handle removal during iteration
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            // Both values go to each listener unchanged, newest registration first.
            listeners[i].OnEventRaised(up, slotNum);

        }
    }

    public void RegisterListener(ModifyPositions_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    public void UnregisterListener(ModifyPositions_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
