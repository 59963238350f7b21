/*
 * Builds the level's scenery objects inside the level render and the dialogue manager prefab. It
 * also fills the shared DialogueSO with one entry for each row of the dialogues table. Each
 * scenery object is a trigger box whose listener passes clicks to its SceneryTrigger. The dialogue
 * manager answers dialogue events with ShowDialogue and response-button events with Respond.
 * DialogueManagerPrefab looks up the "Dialogue Box" by name, so BuildHud must have built it first;
 * the same dialogue event also reaches the listeners the encounter manager adds.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>The scenery in the level render, and the Dialogue Manager with the dialogue entries.</summary>
public static partial class LevelOne
{
    /// <summary>Key, text, responses: one a line, ending in ">Key" where it leads to another entry; a line without one ends the dialogue.</summary>
    static readonly string[][] dialogues =
    {
        new[] { "Scenery_CarnifexCorpse", "A carnifex lies dead across the deck, its carapace split open by heavy fire.", "Move on." },
        new[] { "Scenery_CarnifexCorpseGesen", "Gesen crouches by the dead carnifex. \"Whoever brought this down knew where to aim.\"",
            "Look closer.>Scenery_CarnifexCorpse\nMove on." },
        new[] { "Scenery_LastStand", "Spent casings and a broken barricade. The crew held out here, for a while.", "Move on." },
        new[] { "Scenery_LastStandAnarg", "Anarg studies the barricade. \"They faced the doors. The swarm came from the vents.\"",
            "Look closer.>Scenery_LastStand\nMove on." },
        new[] { "Scenery_LastStandEast", "A second barricade, abandoned. Drag marks lead away into the dark.", "Move on." },
        new[] { "CargoBayPostFight1", "The last of the swarm falls. The cargo bay is quiet again.", "Regroup." },
        new[] { "CargoBayPostFight1Cernd", "Cernd checks the squad's wounds. \"Nothing that will slow us. Keep moving.\"", "Regroup." },
        new[] { "CBtoER", "The door marked ER. Its seal is scorched but holding.",
            "Cut through the seal.>CBtoER2\nLeave it." },
        new[] { "CBtoERFight1Complete", "The door marked ER. Its seal is scorched but holding.",
            "Blow the door open.>CBtoEROpen\nLeave it." },
        new[] { "CBtoERDoorOpen", "The door marked ER. Its seal is cut through.",
            "Blow the door open.>CBtoEROpen\nGo through the door.>CBtoERExit\nLeave it." },
        new[] { "CBtoER2", "The cutter bites into the seal. Something stirs behind the squad.", "Ready weapons." },
        new[] { "CBtoEROpen", "Charges set on the ER door. The squad takes cover.", "Detonate." },
        new[] { "CBtoERExit", "The squad leaves the cargo bay through the ER door.", "Go." },
        new[] { "CBtoEROpenOver", "The ER doorway is clear.", "Continue.\nGo through the doorway.>CBtoERExit" },
        new[] { "CBtoWS", "The door marked WS. Its seal is scorched but holding.",
            "Cut through the seal.>CBtoWS2\nOpen the door and hold it.>CBtoWSOpen\nLeave it." },
        new[] { "CBtoWSFight1Complete", "The door marked WS. Its seal is scorched but holding.",
            "Open the door and hold it.>CBtoWSOpen\nLeave it." },
        new[] { "CBtoWSDoorOpen", "The door marked WS. Its seal is cut through.",
            "Open the door and hold it.>CBtoWSOpen\nGo through the door.>CBtoWSExit\nLeave it." },
        new[] { "CBtoWS2", "The cutter bites into the seal. Claws scrape on the far side.", "Ready weapons." },
        new[] { "CBtoWSOpen", "The WS door grinds open. The squad braces to hold it.", "Hold." },
        new[] { "CBtoWSExit", "The squad leaves the cargo bay through the WS door.", "Go." },
        new[] { "CBtoWSHoldoutOver", "The holdout is over. The WS door is clear.", "Continue." },
        new[] { "EndOfDemo", "End of the demo.", "End." },
    };

    /// <summary>
    /// Three scenery pieces, each given at its world position; SceneryObject turns that into a
    /// position local to the render.
    /// </summary>
    static void Scenery(GameObject render)
    {
        // Each name here also names a dialogue entry and the sprite used below.
        SceneryObject(render, "Scenery_CarnifexCorpse", new Vector2(-5, 6));
        SceneryObject(render, "Scenery_LastStand", new Vector2(-16, 6));
        SceneryObject(render, "Scenery_LastStandEast", new Vector2(16, -6));
    }

    /// <summary>At a world position (LevelOne_SceneLoad puts the level render at (0.6, -1)); its trigger holds the five approach slots.</summary>
    static void SceneryObject(GameObject render, string name, Vector2 at)
    {
        // Subtracting (0.6, -1) cancels the render's offset. (-5, 6) becomes local (-5.6, 7), and
        // the render at (0.6, -1) puts it back at world (-5, 6). The 4 x 4 box is a trigger on the
        // Interactable layer.
        GameObject scenery = Box(render, name, "Interactable", at - new Vector2(0.6f, -1), new Vector2(4, 4), true).gameObject;
        scenery.tag = "Scenery";
        scenery.AddComponent<SpriteRenderer>().sprite = Sprite.Create(name);
        ApproachScenery approach = Add<ApproachScenery>(scenery);
        // Approach slots relative to the object's centre: one 1.5 units straight below, two below
        // to either side, and two level with it to either side.
        Vector2[] slots = { new Vector2(0, -1.5f), new Vector2(-1.5f, -1.5f), new Vector2(1.5f, -1.5f), new Vector2(-1.5f, 0), new Vector2(1.5f, 0) };
        for (int i = 0; i < slots.Length; i++)
        {
            // The fields are named slot1 to slot5, so the zero-based index is shifted by one.
            Kit.Set(approach, "slot" + (i + 1), slots[i]);
        }
        // The approach range is set as the int 2.
        Kit.Set(approach, "range", 2);
        SceneryTrigger trigger = Add<SceneryTrigger>(scenery);
        // The camera target is the unshifted world position, with z 0.
        Kit.Set(trigger, "cameraPosition", (Vector3)at);
        // A click raised through the listener's sceneryResponse reaches trigger.Clicked.
        Add<SceneryRC_GE_Listener>(scenery).sceneryResponse.AddListener(trigger.Clicked);
        Add<HighlightObjects>(scenery);
    }

    static GameObject DialogueManagerPrefab()
    {
        GameObject dm = GameObject.CreatePrefab("Dialogue Manager");
        DialogueManager manager = Add<DialogueManager>(dm);
        // Found by name, so BuildHud must already have built the box.
        GameObject box = GameObject.Find("Dialogue Box");
        // The picture sits at x -3.4 in the 8-wide box, just inside its left edge (half-width 4),
        // and starts hidden.
        Image picture = HudImage(HudNode("Dialogue Picture", box, -3.4f, 0, 1.2f, 1.2f), null);
        picture.enabled = false;
        Kit.Set(manager, "picture", picture);
        // Dialogue Text is the box's only TMP text at this point, so it is the one found.
        Kit.Set(manager, "dialogueText", box.GetComponentInChildren<TMP_Text>());
        // Each row becomes one DialogueSOData. Because the key doubles as the sprite name, every
        // entry gets a picture named after its key.
        Kit.Asset<DialogueSO>().dialogueSOArray = dialogues
            .Select(d => new DialogueSOData { Key = d[0], Text = d[1], Responses = d[2], sprite = Sprite.Create(d[0]) }).ToArray();
        // Dialogue events carry the data ShowDialogue shows; response-button events go to Respond.
        Add<Dialogue_GE_Listener>(dm).dialogueData.AddListener(manager.ShowDialogue);
        Add<ResponseBtn_GE_Listener>(dm).dialogueResponse.AddListener(manager.Respond);
        return dm;
    }
}
