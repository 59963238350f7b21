/*
 * Checks that a Teleport_GE raise reaches a Teleport_GE_Listener's response only while the
 * listener's GameObject is active.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class GameEventTests
{
    [Fact]
    public void RaiseReachesEnabledListenersOnly()
    {
        Engine.Reset();
        Teleport_GE teleport = ScriptableObject.CreateInstance<Teleport_GE>();
        GameObject holder = new GameObject("Holder");
        // The holder starts inactive, so the listener is added without being enabled. Of the three
        // raises, only the middle one, made while active, is heard, so heard holds exactly one
        // marine.
        holder.SetActive(false);
        Teleport_GE_Listener listener = holder.AddComponent<Teleport_GE_Listener>();
        listener.teleport = teleport;
        List<GameObject> heard = new List<GameObject>();
        listener.teleportResponse.AddListener(heard.Add);
        GameObject marine = new GameObject("Anarg");

        teleport.Raise(marine);
        holder.SetActive(true);
        teleport.Raise(marine);
        holder.SetActive(false);
        teleport.Raise(marine);

        Assert.Equal(new[] { marine }, heard);
    }
}
