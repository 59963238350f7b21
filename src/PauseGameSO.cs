/*
 * Toggles pause by flipping the shared pause flag, freezing or restoring time, and pausing or
 * resuming the miscellaneous sounds, all in one step.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "Scriptable Objects/States/Pause Game SO")]
public class PauseGameSO : ScriptableObject
{
    [SerializeField] private GameStatesSO gameState;
    [SerializeField] private AudioManagerRandSO audioSO;

    public Pause_GE pauseGE;

    public void OnPauseGame()
    {
        bool dialogue = gameState.GetDialogue();
        bool pause = gameState.GetPause();
        // Ignored while dialogue is active, so pause can neither start nor end during dialogue.
        if (!dialogue)
        {
            if (!pause)
            {
                gameState.SetPause();
                // A timeScale of 0 stops scaled time and physics steps, but Update still runs.
                Time.timeScale = 0f;
                audioSO.PauseMiscSounds();
            }
            else
            {
                gameState.SetPause();
                Time.timeScale = 1f;
                audioSO.ResumeMiscSounds();
            }
        }
    }

    public void PauseRaise()
    {
        pauseGE.Raise();
    }
}
