/*
 * Delivers a tyranid GameObject to each registered HyperfragDraw_GE_Listener when Raise is called.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;

[CreateAssetMenu(menuName = "Game Events/Combat/HyperfragDraw_GE")]
public class HyperfragDraw_GE : ScriptableObject
{
    public List<HyperfragDraw_GE_Listener> listeners = new List<HyperfragDraw_GE_Listener>();


    public void Raise(GameObject tyranid)
    {
        // Counting down means a listener registered during this call is appended beyond i and
        // waits for the next Raise. A listener that removes itself leaves the unvisited indices
        // intact.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].OnEventRaised(tyranid);
        }
    }

    public void RegisterListener(HyperfragDraw_GE_Listener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    public void UnregisterListener(HyperfragDraw_GE_Listener listener)
    {
        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }
}
