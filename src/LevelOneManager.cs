/*
 * Tracks level-one progress for the doors named "CBtoER" and "CBtoWS": whether each was clicked or
 * is open, and whether fights 1 and 2 are done. A door click picks a dialogue key from that state
 * and raises it through the dialogue events. Finishing fight 1 opens the door named by the object
 * passed in. Exit keys start coroutines that wait on gameStates before logging the game's end or
 * raising the end-of-demo dialogue.
 */
using System.Collections;
using UnityEngine;

public class LevelOneManager : MonoBehaviour
{
    [SerializeField] bool cbToERClicked;
    [SerializeField] bool cbToEROpen;
    [SerializeField] bool cbToWSClicked;
    [SerializeField] bool cbToWSOpen;
    [SerializeField] bool fight1Complete;
    [SerializeField] bool fight2Complete;

    [SerializeField] GameStatesSO gameStates;

    public DialogueStart_GE dialogueStart;
    public Dialogue_GE dialogue;

    /// <summary>
    /// Names other than the two doors return false, so any other door reads as unclicked.
    /// </summary>
    public bool GetDoorClicked(string name)
    {
        switch(name)
        {
            case "CBtoER":
                return cbToERClicked;
            case "CBtoWS":
                return cbToWSClicked;
            default:
                return false;
        }
    }

    public bool GetDoorOpen(string name)
    {
        switch (name)
        {
            case "CBtoER":
                return cbToEROpen;
            case "CBtoWS":
                return cbToWSOpen;
            default:
                return false;
        }
    }

    /// <summary>
    /// Other names are ignored; these flags are only ever set to true, never cleared.
    /// </summary>
    public void SetDoorClicked(string name)
    {
        switch (name)
        {
            case "CBtoER":
                cbToERClicked = true;
                break;
            case "CBtoWS":
                cbToWSClicked = true;
                break;
        }
    }

    //DoorRC_GE_Listener: the clicked door's dialogue goes by the door's name and state: one entry while
    //fight 1 is ahead, one once fight 1 is over and the door is still sealed, one once the door is open.
    public void DoorClicked(GameObject door)
    {
        SetDoorClicked(door.name);
        dialogueStart.Raise();
        // Open is tested first, so an open door gets "DoorOpen" even after fight 1; a sealed
        // "CBtoWS" raises "CBtoWSFight1Complete" after fight 1 and plain "CBtoWS" before it.
        string state = GetDoorOpen(door.name) ? "DoorOpen" : GetFight1Complete() ? "Fight1Complete" : "";
        dialogue.Raise(door.name + state, door);
    }

    public void SetDoorOpen(string name)
    {
        switch (name)
        {
            case "CBtoER":
                cbToEROpen = true;
                break;
            case "CBtoWS":
                cbToWSOpen = true;
                break;
        }
    }

    public void SetFightComplete(GameObject obj, int fightNum)
    {
        // Fight 1 opens only a door whose name matches, while fight 2 sets its flag for any
        // object.
        if (fightNum == 1 && obj.name == "CBtoER")
        {
            fight1Complete = true;
            cbToEROpen = true;
        }
        if (fightNum == 1 && obj.name == "CBtoWS")
        {
            fight1Complete = true;
            cbToWSOpen = true;
        }
        if (fightNum == 2)
        {
            fight2Complete = true;
        }
    }

    public bool GetFight1Complete()
    {
        return fight1Complete;
    }

    public bool GetFight2Complete()
    {
        return fight2Complete;
    }

    public void ExitCargoBayArea(string key, GameObject obj)
    {
        // Each matching call starts its own coroutine; other keys do nothing.
        switch(key)
        {
            case "CBtoERExit":
            case "CBtoWSExit":
                StartCoroutine(ExitArea());
                break;
        }
    }

    IEnumerator ExitArea()
    {
        // The end is logged only after gameStates stops reporting dialogue.
        yield return new WaitWhile(() => gameStates.GetDialogue());
        Debug.Log("Game is over");
    }

    public void EndDemo(string key, GameObject obj)
    {
        switch (key)
        {
            case "CBtoERExit":
            case "CBtoWSExit":
                StartCoroutine(EndDemoDialogue());
                break;
        }
    }

    IEnumerator EndDemoDialogue()
    {
        // The dialogue waits until gameStates reports exploring, and this object is passed as its
        // source.
        yield return new WaitUntil(() => gameStates.GetExplore());
        dialogueStart.Raise();
        dialogue.Raise("EndOfDemo", gameObject);
    }
}
