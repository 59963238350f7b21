/*
 * Asset event that forwards MovementEventData to each registered MovingAnim_GE_Listener. Duplicate
 * registrations are refused, and removing a listener that is absent does nothing.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

//first part invoked from within System_Actions
[CreateAssetMenu(menuName = "Game Events/Animations/Moving_GE")]
public class MovingAnim_GE : ScriptableObject
{
    public List<MovingAnim_GE_Listener> listeners = new List<MovingAnim_GE_Listener>();

    public void Raise(MovementEventData moveData)
    {
        // The reverse order lets a listener unregister itself during its response without the next
        // listener being skipped.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(moveData);
        }
    }

    public void RegisterListener(MovingAnim_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    public void UnregisterListener(MovingAnim_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
