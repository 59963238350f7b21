/*
 * Broadcasts a marine GameObject to each registered UpdateCharSheet_GE_Listener, last registered
 * first.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;

[CreateAssetMenu(menuName = "Game Events/UI/UpdateCharSheet_GE")]
public class UpdateCharSheet_GE : ScriptableObject
{
    public List<UpdateCharSheet_GE_Listener> listeners = new List<UpdateCharSheet_GE_Listener>();


    public void Raise(GameObject marine)
    {
        // A listener registered during this loop is appended past the current index and is not
        // called until the next Raise.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(marine);
        }
    }

    /// <summary>
    /// Skips a listener already present.
    /// </summary>
    public void RegisterListener(UpdateCharSheet_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    public void UnregisterListener(UpdateCharSheet_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
