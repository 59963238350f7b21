/*
 * Checks that after eight seconds the five marines in unitList are active and fully faded in. Each
 * must own a profile named after it whose Profile points back to it.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LevelStartTests
{
    [Fact]
    public void FiveMarinesSpawnFadeInAndGetPortraits()
    {
        Session session = new Session(TextWriter.Null);
        session.Wait(8);

        var marines = Kit.Asset<ListSO>("unitList").gameObjectList;
        Assert.Equal(new[] { "Adalon", "Anarg", "Cernd", "Gesen", "Tazok" }, marines.Select(m => m.name).OrderBy(n => n));
        foreach (GameObject marine in marines)
        {
            Assert.True(marine.activeInHierarchy);
            // The body sprite, child 0, must have reached full alpha by the end of the fade-in.
            Assert.Equal(1f, marine.transform.GetChild(0).GetComponent<SpriteRenderer>().color.a);
            GameObject profile = marine.GetComponent<SpawnProfiles>().GetProfile();
            Assert.Equal(marine.name + " Profile", profile.name);
            Assert.Same(marine, profile.GetComponent<Profile>().GetOwner());
        }
    }
}
