/*
 * Drives the dialogue flow through a scripted session. It selects a marine with a number key,
 * right-clicks scenery or raises the dialogue events directly, then picks numbered responses and
 * reads the Dialogue Text label. GameStatesSO stays in dialogue mode until the last response
 * returns it to explore.
 */
using System.IO;
using CodeMonkey.MonoBehaviours;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DialogueTests
{
    /// <summary>
    /// The label is read after each command, so it always holds the text produced by the last
    /// response chosen.
    /// </summary>
    private static string Shown()
    {
        return GameObject.Find("Dialogue Text").GetComponent<TMP_Text>().text;
    }

    [Fact]
    public void ExaminingSceneryShowsItsDialogueAndTheResponsesLeadOnThenBackToExplore()
    {
        Session session = new Session(TextWriter.Null);
        session.Wait(3);
        GameStatesSO states = Kit.Asset<GameStatesSO>();

        session.Run("key 3");
        session.Run("rclick -5 6");
        session.Wait(6);
        Assert.True(states.GetDialogue());
        Assert.StartsWith("Gesen crouches", Shown());
        Assert.Contains("2. Move on.", Shown());

        // Key 3 matches no listed response, so the scenery text and the dialogue state stay as
        // they were.
        session.Run("key 3");
        Assert.True(states.GetDialogue());
        Assert.StartsWith("Gesen crouches", Shown());

        session.Run("key 1");
        Assert.True(states.GetDialogue());
        Assert.StartsWith("A carnifex lies dead", Shown());

        // The last response returns the game to explore: the box image is disabled and the
        // CameraFollow script is enabled again.
        session.Run("key 1");
        Assert.True(states.GetExplore());
        Assert.False(GameObject.Find("Dialogue Box").GetComponent<Image>().enabled);
        Assert.True(Camera.main.GetComponent<CameraFollow>().enabled);
    }

    [Fact]
    public void DoorExitResponseReachesLevelOneManagerWhichEndsTheDemo()
    {
        Session session = new Session(TextWriter.Null);
        session.Wait(3);
        GameStatesSO states = Kit.Asset<GameStatesSO>();

        // The start event and then the door's dialogue, keyed with Cernd as speaker, are raised
        // directly rather than reached by clicking the door.
        Kit.Asset<DialogueStart_GE>().Raise();
        Kit.Asset<Dialogue_GE>().Raise("CBtoERDoorOpen", GameObject.Find("Cernd"));
        // Selecting marine 5 with its number key while the dialogue is up leaves the door text in
        // place. Choice 2 then leads on.
        session.Run("key 5");
        Assert.StartsWith("The door marked ER.", Shown());
        session.Run("key 2");
        Assert.StartsWith("The squad leaves the cargo bay", Shown());

        // Choice 1 hands over to LevelOneManager, which shows the end-of-demo text. Its single
        // response returns the game to explore.
        session.Run("key 1");
        Assert.True(states.GetDialogue());
        Assert.Equal("End of the demo.\n1. End.", Shown());
        session.Run("key 1");
        Assert.True(states.GetExplore());
    }
}
