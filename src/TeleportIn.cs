/*
 * Runs a marine's drop-in sequence. It hides the marine's sprites and pathfinding, raises its idle
 * pose, and after 1.5 seconds plays the teleport animation on this object. StartMarineFadeIn then
 * fades the marine's first child in and this object's sprite out over transitionDuration. It
 * re-enables the marine's main sprite and deactivates this object. TeleportPhase1 and
 * TeleportPhase2 play the two teleport sounds.
 */
using System.Collections;
using UnityEngine;
using Pathfinding;

public class TeleportIn : MonoBehaviour {
    [SerializeField] GameObject marine;
    [SerializeField] float transitionDuration = 3;
    [SerializeField] AudioManagerRandSO audioManager;
    [SerializeField] StopMovingSO stopMoving;
    [SerializeField] IdleAnim_GE idleAnim;
    MovementEventData moveData;
    Animator anim;


    public void StartTeleportSequence(GameObject teleporter) {
        // Only the copy whose marine matches the teleporter acts.
        if (marine == teleporter) {
            moveData = new MovementEventData();

            marine.GetComponent<SpriteRenderer>().enabled = false;                          //marine
            marine.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = false;     //RangedLevel
            marine.GetComponent<AIPath>().enabled = false;

            // Invoke finds the method by its name string, so renaming TeleportMarines would stop
            // the animation from playing.
            Invoke("TeleportMarines", 1.5f);

            moveData.mover = marine;
            moveData.angle = stopMoving.GetAngle(marine.name);      //preset marine angles - SubOrbital landing
            idleAnim.Raise(moveData);

        }

    }
    void TeleportMarines() {
        anim = gameObject.GetComponent<Animator>();
        anim.Play("Teleport_Tears_Lv1");

        //Animation event in teleport anim : [Marine]FadeIn() - executes fade in
    }

    //Fade In after teleport anim completes - plus fade out of teleport graphic
    IEnumerator FadeInCoroutine() {
        SpriteRenderer childRenderer = marine.transform.GetChild(0).GetComponent<SpriteRenderer>();
        childRenderer.enabled = true;
        childRenderer.color = new Color(childRenderer.color.r, childRenderer.color.g, childRenderer.color.b, 0);

        float elapsedTime = 0;

        while (elapsedTime < transitionDuration) {
            elapsedTime += Time.deltaTime;
            // Lerp clamps elapsed over duration to at most 1. With the default 3 seconds, 1.5
            // seconds in gives alpha 0.5.
            float t = Mathf.Lerp(0, 1, elapsedTime / transitionDuration);
            childRenderer.color = new Color(childRenderer.color.r, childRenderer.color.g, childRenderer.color.b, t);
            yield return null; // Wait for the next frame
        }

        // Ensure final color is set after the transition
        childRenderer.color = new Color(childRenderer.color.r, childRenderer.color.g, childRenderer.color.b, 1);
        // The marine's main sprite stays hidden until its child has fully faded in.
        marine.GetComponent<SpriteRenderer>().enabled = true;
    }

    public void StartMarineFadeIn() {
        StartCoroutine(FadeInCoroutine());
        // Both coroutines run side by side over the same duration, so the marine appears as the
        // teleport graphic vanishes.
        StartCoroutine(FadeOutCoroutine());
    }

    IEnumerator FadeOutCoroutine() {
        SpriteRenderer rend = gameObject.GetComponent<SpriteRenderer>();
        rend.color = new Color(rend.color.r, rend.color.g, rend.color.b, 1);

        float elapsedTime = 0;

        while (elapsedTime < transitionDuration) {
            elapsedTime += Time.deltaTime;
            float t = Mathf.Lerp(1, 0, elapsedTime / transitionDuration);
            rend.color = new Color(rend.color.r, rend.color.g, rend.color.b, t);
            yield return null; // Wait for the next frame
        }

        rend.color = new Color(rend.color.r, rend.color.g, rend.color.b, 0);
        // The teleport graphic is switched off once it is fully transparent.
        gameObject.SetActive(false);
    }

    public void TeleportPhase1() {
        audioManager.PlayMiscsounds("Teleport_Phase1");
    }

    public void TeleportPhase2() {
        audioManager.PlayMiscsounds("Teleport_Phase2");
    }

}
