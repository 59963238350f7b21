/*
 * Plays the first level's door encounters from start to finish. The squad is selected, the ER and
 * WS doors are right-clicked, responses are chosen, and the marines' own AI fights until the next
 * dialogue appears. LevelOneManager on the Encounter Manager object records which doors were
 * clicked or opened and which fights are complete. The tests read those flags alongside the scene
 * objects that blowing a door removes. Start must run before any clicks so every marine has AI on;
 * FightToDialogue then only advances time.
 */
using System.IO;
using TMPro;
using UnityEngine;
using Xunit;

public class DoorsTests
{
    private static string Shown()
    {
        return GameObject.Find("Dialogue Text").GetComponent<TMP_Text>().text;
    }

    // The marines fight on their own (the HUD's Marine AI and each marine's toggle on); waits until a dialogue comes up.
    private static Session Start(TextWriter log = null)
    {
        // A null log falls back to TextWriter.Null, so callers that never inspect output can leave
        // it out.
        Session session = new Session(log ?? TextWriter.Null);
        session.Wait(3);
        Kit.Asset<GameStatesSO>().SetMarineAI();
        foreach (GameObject marine in Kit.Asset<ListSO>("unitList").gameObjectList)
        {
            marine.GetComponent<MarineStates>().SetMarineAITrue();
        }
        return session;
    }

    /// <summary>
    /// Advances one second at a time, at most 120 times, and stops as soon as the game is in
    /// dialogue. If no dialogue comes, it simply returns and the caller's check on the text fails.
    /// </summary>
    private static void FightToDialogue(Session session)
    {
        for (int i = 0; i < 120 && !Kit.Asset<GameStatesSO>().GetDialogue(); i++)
        {
            session.Wait(1);
        }
    }

    [Fact]
    public void DoorDialogueLeadsToTheFightThePostFightDialogueTheBlownDoorAndTheWayOutButNoWayThroughASealedDoor()
    {
        StringWriter log = new StringWriter();
        Session session = Start(log);
        GameStatesSO states = Kit.Asset<GameStatesSO>();
        LevelOneManager level = GameObject.Find("Encounter Manager").GetComponent<LevelOneManager>();

        // Without the key q group selection, the door click leaves the game in explore.
        session.Run("rclick 21 0");
        Assert.True(states.GetExplore());

        session.Run("key q");
        session.Run("rclick 21 0");
        Assert.Equal("The door marked ER. Its seal is scorched but holding.\n1. Cut through the seal.\n2. Leave it.", Shown());
        Assert.True(level.GetDoorClicked("CBtoER"));
        // Two choices of 1 start the fight: the cut, then the response that follows it.
        session.Run("key 1");
        session.Run("key 1");
        FightToDialogue(session);
        Assert.StartsWith("Cernd checks the squad's wounds.", Shown());
        Assert.True(level.GetFight1Complete());
        Assert.True(level.GetDoorOpen("CBtoER"));
        session.Run("key 1");

        // The post-fight response returns the game to explore, so the squad is selected again
        // before the next door.
        session.Run("key q");
        session.Run("rclick -21 0");
        Assert.Equal("The door marked WS. Its seal is scorched but holding.\n1. Open the door and hold it.\n2. Leave it.", Shown());
        // After leaving the WS door, clicking ER again shows its cut-seal text, because
        // GetDoorOpen("CBtoER") is now true.
        session.Run("key 2");
        session.Run("rclick 21 0");
        Assert.Equal("The door marked ER. Its seal is cut through.\n1. Blow the door open.\n2. Go through the door.\n3. Leave it.", Shown());
        // Blowing the door takes a few seconds. After the next response, the door and its sight
        // blocker are gone, and Cernd plays his fall animation at health 10.
        session.Run("key 1");
        session.Wait(6);
        GameObject cernd = GameObject.Find("Cernd");
        session.Run("key 1");
        Assert.Null(GameObject.Find("CBtoER"));
        Assert.Null(GameObject.Find("CBtoER Sight Blocker"));
        Assert.Equal("Fall_Cernd", cernd.GetComponentInChildren<Animator>().CurrentState);
        Assert.Equal(10, cernd.GetComponent<WhoAmI>().GetHealth());
        // Gesen steps into the switching doors trigger, still on from fight 1; the blown door is not blown again.
        session.Run("key 5");
        // Up to ten right-clicks toward -10,0, two seconds apart, until GameObject.Find no longer
        // finds the trigger, which happens once it is gone or inactive.
        for (int i = 0; i < 10 && GameObject.Find("Switching Doors Trigger") != null; i++)
        {
            session.Run("rclick -10 0");
            session.Wait(2);
        }
        FightToDialogue(session);
        Assert.Equal("The ER doorway is clear.\n1. Continue.\n2. Go through the doorway.", Shown());
        Assert.True(level.GetFight2Complete());
        // Choice 2 goes through the doorway. Its 1 reaches LevelOneManager, whose game-over line
        // is logged before the end text appears.
        session.Run("key 2");
        session.Run("key 1");
        session.Wait(1);
        Assert.Contains("log: Game is over", log.ToString());
        Assert.Equal("End of the demo.\n1. End.", Shown());
        // The whole session log is searched for the word Exception over the entire run.
        Assert.DoesNotContain("Exception", log.ToString());
    }

    [Fact]
    public void AfterTheWSDoorFightTheSwitchingDoorTriggerBlowsTheERDoor()
    {
        // The fight happens at the WS door first. The switching doors trigger then blows ER
        // instead: CBtoER is removed, CBtoWS stays, and a warrior joins tyranidList.
        Session session = Start();
        session.Run("key q");
        session.Run("rclick -21 0");
        session.Run("key 1");
        session.Run("key 1");
        FightToDialogue(session);
        Assert.StartsWith("Cernd checks the squad's wounds.", Shown());
        Assert.True(GameObject.Find("Encounter Manager").GetComponent<LevelOneManager>().GetDoorOpen("CBtoWS"));
        session.Run("key 1");

        session.Run("key q");
        session.Run("rclick -10 0");
        session.Wait(3);
        Assert.Null(GameObject.Find("CBtoER"));
        Assert.NotNull(GameObject.Find("CBtoWS"));
        Assert.Contains(Kit.Asset<ListSO>("tyranidList").gameObjectList, t => t.name.StartsWith("Warrior"));
    }

    [Fact]
    public void TheWSHoldoutLastsItsTimeThenEndsInItsDialogue()
    {
        Session session = Start();
        session.Run("key q");
        session.Run("rclick -21 0");
        // Choice 2 holds the WS door. After 50 seconds the holdout is still running, and
        // FightToDialogue then waits for its closing dialogue.
        session.Run("key 2");
        session.Run("key 1");
        session.Wait(50);
        Assert.False(Kit.Asset<GameStatesSO>().GetDialogue());
        FightToDialogue(session);
        Assert.Equal("The holdout is over. The WS door is clear.\n1. Continue.", Shown());
    }
}
