using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HideUIElements : MonoBehaviour
{
    [SerializeField] private GameStatesSO gameState;
    public HideDialogueBox_GE hideDB;
    public HideRestOfUI_GE hideRest;
    public RevealUI_GE reveal;
    /// <summary>
    /// Count cycles 0 → 1 (dialogue box hidden) → 2 (rest hidden) → 0 (all revealed).
    /// </summary>
    private int count;

    //counts how many times the hide button is pressed, event raised based off the count
    public void HideUI()
    {
        count++;
        if(count == 1)
        {
            hideDB.Raise();
        }
        if(count == 2)
        {
            hideRest.Raise();
        }
        // A third press, or any out-of-range value, reveals everything and resets the cycle.
        if(count > 2 || count < 0)
        {
            reveal.Raise();
            count = 0;
        }

    }

    //starts coroutine if pauseGame raises a event
    public void OnPause()
    {
        StartCoroutine(UIRevealHideOnPause());
    }

    //hides the UI again when the game is unpause, keeps UI the same state when the game is paused
    private IEnumerator UIRevealHideOnPause()
    {
        // Waiting one frame lets the pause state change before it is read.
        yield return null;
        if(count == 2)
        {
            if(gameState.GetPause())
            {
                reveal.Raise();
            }
            else
            {
                // Count is lowered first so that replaying HideUI brings it back to the same hide
                // level.
                count = count - 2;
                HideUI();
                HideUI();
            }
        }
        // This runs after the block above, but count is 2 again there, so the two branches never
        // both act in one call.
        if (count == 1)
        {
            if (gameState.GetPause())
            {
                reveal.Raise();
            }
            else
            {
                count--;
                HideUI();
            }
        }
    }
}
