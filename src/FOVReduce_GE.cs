/*
 * Holds FOVReduce_GE_Listener components and passes the marine object from Raise to each one; the
 * Contains checks keep any listener on the list at most once.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenuAttribute(menuName = "Game Events/Combat/FOVReduce_GE")]
public class FOVReduce_GE : ScriptableObject
{
    public List<FOVReduce_GE_Listener> listeners = new List<FOVReduce_GE_Listener>();

    public void Raise(GameObject marine)
    {
        // Iterating backwards means a listener that unregisters itself during its response does
        // not cause the loop to skip the listeners still waiting to be called.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(marine);
        }
    }

    public void RegisterListener(FOVReduce_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    public void UnregisterListener(FOVReduce_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
