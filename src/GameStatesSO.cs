/*
 * Holds the game's mode flags in one shared asset. Explore, combat and dialogue are set as a
 * group, so exactly one of the three is true after any of their setters. Marine AI and pause are
 * toggles, and synapse is recomputed from two unit lists. LevelLoad sets explore to true and every
 * other flag to false.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "Scriptable Objects/States/Game States SO")]
public class GameStatesSO : ScriptableObject
{
    /// <summary>
    /// Serialized, so the current values show in the Inspector while the game runs.
    /// </summary>
    [SerializeField] private bool explore;
    [SerializeField] private bool combat;
    [SerializeField] private bool dialogue;
    [SerializeField] private bool synapse;
    [SerializeField] private bool marineAI;
    [SerializeField] private bool pause;
    /// <summary>
    /// Read only by SetSynapse.
    /// </summary>
    [SerializeField] private ListSO warriorList;
    [SerializeField] private ListSO neurothropeList;

    public void LevelLoad()
    {
        explore = true;
        combat = false;
        dialogue = false;
        synapse = false;
        marineAI = false;
        pause = false;
    }

    /// <summary>
    /// Leaves synapse, marineAI and pause unchanged, as the other two group setters also do.
    /// </summary>
    public void SetExploreTrue()
    {
        explore = true;
        combat = false;
        dialogue = false;
    }

    public bool GetExplore()
    {
        return explore;
    }

    public void SetCombatTrue()
    {
        explore = false;
        combat = true;
        dialogue = false;
    }

    public bool GetCombat()
    {
        return combat;
    }

    public void SetDialogueTrue()
    {
        explore=false;
        combat = false;
        dialogue = true;
    }

    public bool GetDialogue()
    {
        return dialogue;
    }

    /// <summary>
    /// Flips the flag; two calls bring it back to where it started.
    /// </summary>
    public void SetMarineAI()
    {
        if (marineAI)
        {
            marineAI = false;
        }
        else
        {
            marineAI = true;
        }
    }

    public bool GetMarineAI()
    {
        return marineAI;
    }

    /// <summary>
    /// Synapse is true when either list has at least one unit, and a null list counts as empty; for
    /// example 0 warriors and 1 neurothrope gives true.
    /// </summary>
    public void SetSynapse()
    {
        if ((warriorList.gameObjectList == null || warriorList.gameObjectList.Count == 0) &&
            (neurothropeList.gameObjectList == null || neurothropeList.gameObjectList.Count == 0))
        {
            synapse = false;
        }
        else
        {
            synapse = true;
        }
    }

    public bool GetSynapse()
    {
        return synapse;
    }

    /// <summary>
    /// Toggle only; PauseGameSO sets the matching time scale and sound state.
    /// </summary>
    public void SetPause()
    {
        if (pause)
        {
            pause = false;
        }
        else 
        {
            pause = true;
        }
    }

    public bool GetPause()
    {
        return pause;
    }
}
