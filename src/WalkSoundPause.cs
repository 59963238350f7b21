/*
 * Plays and stops one marine's walk sound, and holds the sound back while the game is paused until
 * the local pause flag is cleared.
 */
using System.Collections;
using UnityEngine;

public class WalkSoundPause : MonoBehaviour
{
    [SerializeField] AudioManagerRandSO audioSO;
    [SerializeField] GameStatesSO gameStates;
    [SerializeField] MarineSO marineSO;
    [SerializeField] WhoAmI whoAmI;
    GameObject marine;
    bool pause;
    string walk;

    public void Initialize() {
        walk = marineSO.WalkSound();
        pause = false;
        marine = whoAmI.GetMe();
    }

    /// <summary>
    /// The pause flag is copied from the game state here. If the game is paused, the sound waits in
    /// a coroutine.
    /// </summary>
    public void WalkAfterPause(MovementEventData moveData) {
        if (moveData.mover == marine) {
            pause = gameStates.GetPause();
            if (pause) {
                StartCoroutine(PlayWalkAfterPause());
            }
            else {
                audioSO.PlayMiscsounds(walk);
            }
        }
    }

    /// <summary>
    /// Toggles the local flag. A waiting coroutine resumes only once this or a later WalkAfterPause
    /// sets it false.
    /// </summary>
    public void SetPause() {
        if (pause) {
            pause = false;
        }
        else {
            pause = true;
        }
    }
    public void WalkSoundOff(MovementEventData moveData) {
        if (moveData.mover == marine) {
            audioSO.StopMiscSounds(walk);
        }
    }

    IEnumerator PlayWalkAfterPause() {
        yield return new WaitUntil(() => pause == false);
        audioSO.PlayMiscsounds(walk);
    }
}
