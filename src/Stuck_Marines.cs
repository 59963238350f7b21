/*
 * Records the marine's position on each unpaused frame in which it is moving without attacking or
 * dying. Whenever about 0.1 seconds of such frames add up, it hands the whole position history to
 * UtilitiesSO.CheckPosition.
 */
using System.Collections.Generic;
using UnityEngine;

public class Stuck_Marines : MonoBehaviour {
    [SerializeField] WhoAmI whoAmI;
    GameObject marine;
    List<Vector2> stuckList = new List<Vector2>();
    Vector2 myPos;
    int count;
    float delay = .1f;
    float timer = 0;
    bool moving;
    bool attacking;
    bool dying;
    bool start;
    MarineStates marineStates;
    [SerializeField] UtilitiesSO utils;
    [SerializeField] ListSO unitsSelected;
    [SerializeField] GameStatesSO gameStates;

    //called by GameMgrInitHandler()
    public void StuckMarinesInitialize() {
        marine = whoAmI.GetMe();
        marineStates = marine.GetComponent<MarineStates>();
        start = true;
    }

    void Update() {
        // Nothing runs until StuckMarinesInitialize has cached the marine and its states.
        if (start) {
            moving = marineStates.GetStateMoving();
            attacking = marineStates.GetStateAttacking();
            dying = marineStates.GetStateDying();
            if (!gameStates.GetPause() && moving && !attacking && !dying) {
                myPos = marine.transform.position;
                stuckList.Add(myPos);
                count = stuckList.Count - 1;

                timer += Time.deltaTime;

                // count is the last index, so a check needs at least three recorded positions. The
                // timer only advances in frames that qualify.
                if (timer >= delay && count > 1) {
                    utils.CheckPosition(marine, count, stuckList);
                    timer = 0;
                }
            }
        }
    }
}
