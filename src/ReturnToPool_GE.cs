/*
 * Sends a GameObject and an int type value to each registered ReturnToPool_GE_Listener, newest
 * first.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;

[CreateAssetMenu(menuName = "Game Events/Tyranids/ReturnToPool_GE")]
public class ReturnToPool_GE : ScriptableObject
{
    public List<ReturnToPool_GE_Listener> listeners = new List<ReturnToPool_GE_Listener>();


    public void Raise(GameObject deadBug, int tyranidType)
    {
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            // Arguments are forwarded as given, with no check on the int's range or on the
            // GameObject being null.
            listeners[i].OnEventRaised(deadBug, tyranidType);
        }
    }

    /// <summary>
    /// Ignores duplicates.
    /// </summary>
    public void RegisterListener(ReturnToPool_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    public void UnregisterListener(ReturnToPool_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
