/*
 * Checks pausing. Space sets Time.timeScale to 0, shows the Pause Canvas and freezes a walking
 * marine. The Pause Button resumes everything, including a heal acknowledgement queued during the
 * pause. The second test cycles key h through hiding the HUD and shows how pausing and a dead
 * marine's portrait fit into that cycle.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PauseTests
{
    [Fact]
    public void SpacePausesAWalkingMarineAndResumesHoverChangesCursor()
    {
        Session session = new Session(TextWriter.Null);
        session.Wait(3);
        session.Run("key 3");
        session.Run("rclick 5 5");
        // Cernd is caught mid-walk 0.3 seconds after the order, so a resumed walk shows as x
        // growing past the paused spot.
        session.Wait(0.3f);
        session.Run("key space");
        GameObject cernd = GameObject.Find("Cernd");
        Vector3 paused = cernd.transform.position;
        session.Wait(1);

        Assert.Equal(0f, Time.timeScale);
        Assert.True(GameObject.Find("Pause Canvas").GetComponent<SpriteRenderer>().enabled);
        Assert.Equal(paused, cernd.transform.position);
        // Cernd's answer to a heal ordered in the pause waits for the resume, then plays.
        Kit.Asset<TakeDamageMarines_GE>().Raise(GameObject.Find("Adalon"), 6);
        session.Run("button Weapon Option 1 Button");
        session.Run("rclick 3 0");
        // The last sound in history is matched to its MiscSounds entry to reach its AudioSource.
        // It is recorded but not playing while paused.
        MiscSounds ack = Kit.Asset<AudioManagerRandSO>().miscSounds.Single(m => m.name == AudioSource.history.Last());
        Assert.StartsWith("HealAck_", ack.name);
        Assert.False(ack.source.isPlaying);

        session.Run("button Pause Button");
        session.Wait(0.3f);
        Assert.True(ack.source.isPlaying);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(GameObject.Find("Pause Canvas").GetComponent<SpriteRenderer>().enabled);
        Assert.True(cernd.transform.position.x > paused.x);

        // Hovering Adalon with the narthecium armed shows its cursor, and leaving him brings back
        // the powerFist cursor.
        session.Run("hover Adalon");
        Assert.Equal("narthecium", Cursor.current);
        session.Run("unhover");
        Assert.Equal("powerFist", Cursor.current);
    }

    [Fact]
    public void HCyclesHidingPauseRevealsAndADeadMarinesProfileHidesToo()
    {
        StringWriter log = new StringWriter();
        Session session = new Session(log);
        session.Wait(3);
        GameObject tazok = GameObject.Find("Tazok");
        GameObject profile = tazok.GetComponent<SpawnProfiles>().GetProfile();
        Image portrait = profile.transform.GetChild(4).GetComponent<Image>();
        Image rifle = GameObject.Find("Rifle Button").GetComponent<Image>();
        // Tazok dies first, so his portrait is part of the hiding that follows.
        Kit.Asset<TakeDamageMarines_GE>().Raise(tazok, 12);
        session.Wait(2);

        // The first h leaves the rifle button shown, and the second hides it along with the
        // portrait. Space shows it, a second space hides it again, and a third h shows both.
        session.Run("key h");
        Assert.True(rifle.enabled);
        session.Run("key h");
        Assert.False(rifle.enabled);
        Assert.False(portrait.enabled);
        session.Run("key space");
        Assert.True(rifle.enabled);
        session.Run("key space");
        Assert.False(rifle.enabled);
        session.Run("key h");
        Assert.True(rifle.enabled);
        Assert.True(portrait.enabled);
        Assert.DoesNotContain("Exception", log.ToString());
    }
}
