/*
 * Runs the cargo bay's scripted tyranid fights. DialogueListener picks out four dialogue keys, and
 * EncounterStart waits for the dialogue to close before starting the matching encounter coroutine.
 * Each encounter spawns waves through the pool and polls tyranidList until its loop ends, then
 * waits for the explore state, raises fightOver with a fight number and switches the swarm and
 * door triggers. The holdout instead runs until holdoutOngoing is cleared through HoldoutStopped,
 * and StartSwarm launches the final swarm.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CargoBayFights : MonoBehaviour
{
    [SerializeField]
    private GameObject parentObj;

    //spawn points
    [SerializeField]
    private GameObject sp1SW, sp2NW, sp3Center, sp4NE, sp5SE, spHallway;

    [SerializeField]
    private CargoBayPool pool;

    [SerializeField]
    private AudioManagerRandSO audioSO;

    [SerializeField]
    private GameStatesSO gameStates;

    [SerializeField]
    private ListSO tyranidList, unitList, warriorList;

    [SerializeField]
    private GameObject swarmTrigger, switchDoorsTrigger;

    /// <summary>
    /// Wave counter shared by CBtoER2, CBtoWS2 and CBtoEROpen; each resets it to 0 before its loop.
    /// </summary>
    private int counter;
    /// <summary>
    /// Starts true and is only cleared by HoldoutStopped; while it is true, the CBtoWSOpen spawn
    /// loop keeps going.
    /// </summary>
    private bool holdoutOngoing = true;
    /// <summary>
    /// How long the CBtoWSOpen holdout lasts from its first wave before it reports fight 4.
    /// </summary>
    [SerializeField]
    private float holdoutTime = 60f;

    //custom listener events
    public FightOver_GE fightOver;
    public ExplosionEffect_GE explodeGE;

    /// <summary>
    /// Deactivates both the swarm trigger object and the switching-doors trigger object; StartSwarm
    /// calls this once the swarm begins.
    /// </summary>
    public void TurnOffTriggers()
    {
        swarmTrigger.SetActive(false);
        switchDoorsTrigger.SetActive(false);
    }

    private void TurnOnSwarmTrigger()
    {
        swarmTrigger.SetActive(true);
    }

    private void TurnOnSwitchDoorTrigger()
    {
        switchDoorsTrigger.SetActive(true);
    }

    private void TurnOffSwitchingDoorsTrigger()
    {
        switchDoorsTrigger.SetActive(false);
    }

    //handling dialogue event
    public void DialogueListener(string key, GameObject interlocutor)
    {
        // Only these four keys start a fight; any other dialogue key is ignored.
        if (key == "CBtoER2" || key == "CBtoWS2" || key == "CBtoEROpen" || key == "CBtoWSOpen")
        {
            StartCoroutine(EncounterStart(key, interlocutor));
        }
    }

    private IEnumerator EncounterStart(string key, GameObject interlocutor)
    {
        //wait out dialogue if it's still open
        yield return new WaitWhile(() => gameStates.GetDialogue());

        // The other three keys start their coroutine directly with the dialogue's interlocutor.
        switch (key)
        {
            case "CBtoER2":
                StartCoroutine(CBtoER2(interlocutor));
                break;

            case "CBtoWS2":
                StartCoroutine(CBtoWS2(interlocutor));
                break;

            case "CBtoEROpen":
                CBtoEROpenStarter(interlocutor);
                break;

            case "CBtoWSOpen":
                StartCoroutine(CBtoWSOpen(interlocutor));
                break;
        }
    }

    //encounters
    private IEnumerator CBtoER2(GameObject interlocutor)
    {
        // The opening tyranid spawns at sp1SW, followed by a 5-second pause before reinforcements.
        pool.SpawnTyranid(1, sp1SW);
        yield return new WaitForSeconds(5);
        counter = 0;
        // The loop ends once every tyranid is gone or three reinforcements have spawned. With
        // fewer than 15 alive it adds one at child 0, 1 or 2 (the upper bound of Random.Range for
        // ints is exclusive) and pauses 3 s; otherwise it waits a frame. Example: one opener plus
        // at most three more gives four tyranids in total.
        while (tyranidList.gameObjectList.Count > 0 && counter < 3)
        {
            if (tyranidList.gameObjectList.Count < 15)
            {
                var randInt = Random.Range(0, 3);
                var spawnPoint = transform.GetChild(randInt).gameObject;
                pool.SpawnTyranid(1, spawnPoint);
                counter++;
                yield return new WaitForSeconds(3);
            }
            yield return null;
        }
        // The fight counts as over only once the game state reports exploring, plus half a second.
        // Fight 1 then goes to fightOver and the switching-doors trigger is armed.
        yield return new WaitUntil(() => gameStates.GetExplore());
        yield return new WaitForSeconds(0.5f);
        fightOver.Raise(interlocutor, 1);
        TurnOnSwitchDoorTrigger();
    }

    private IEnumerator CBtoWS2(GameObject interlocutor)
    {
        // Same flow as CBtoER2, but the opener spawns at sp5SE and reinforcements appear only at
        // child 3 or 4.
        pool.SpawnTyranid(1, sp5SE);
        yield return new WaitForSeconds(5);
        counter = 0;
        while (tyranidList.gameObjectList.Count > 0 && counter < 3)
        {
            if (tyranidList.gameObjectList.Count < 15)
            {
                var randInt = Random.Range(3, 5);
                var spawnPoint = transform.GetChild(randInt).gameObject;
                pool.SpawnTyranid(1, spawnPoint);
                counter++;
                yield return new WaitForSeconds(3);
            }
            yield return null;
        }
        yield return new WaitUntil(() => gameStates.GetExplore());
        yield return new WaitForSeconds(0.5f);
        fightOver.Raise(interlocutor, 1);
        TurnOnSwitchDoorTrigger();
    }

    /// <summary>
    /// Ignores its argument and always blows the CBtoER door, whichever door's fight came first.
    /// The door opens once: Find skips it once it is blown, so a later start does nothing.
    /// </summary>
    public void CBtoEROpenStarter(GameObject interlocutor)
    {
        var door = GameObject.Find("CBtoER");
        if (door != null)
        {
            StartCoroutine(CBtoEROpen(door));
        }
    }

    private IEnumerator CBtoEROpen(GameObject interlocutor)
    {
        // Raises the explosion on the door, then hides both the door and the sight blocker taken
        // from its Doors component.
        explodeGE.Raise(interlocutor);
        var sightBlocker = interlocutor.GetComponent<Doors>().GetSightBlocker();
        interlocutor.SetActive(false);
        sightBlocker.SetActive(false);
        // Opening burst: 1 + 1 + 2 tyranids at once, then 3 from the hallway a second later, 7 in
        // total.
        pool.SpawnTyranid(1, sp3Center);
        pool.SpawnTyranid(1, sp2NW);
        pool.SpawnTyranid(2, sp1SW);
        yield return new WaitForSeconds(1f);
        pool.SpawnTyranid(3, spHallway);
        counter = 0;
        // Allows up to five further waves while any tyranids remain and fewer than 10 are alive.
        // Each wave is 1 or 2 tyranids (Range(1, 3)) at child 0 to 2, with waves 2 s apart, so at
        // most 10 more spawn.
        while (tyranidList.gameObjectList.Count > 0 && counter < 5)
        {
            if (tyranidList.gameObjectList.Count < 10)
            {
                var randInt = Random.Range(0, 3);
                var spawnPoint = transform.GetChild(randInt).gameObject;
                var randNum = Random.Range(1, 3);
                pool.SpawnTyranid(randNum, spawnPoint);
                counter++;
                yield return new WaitForSeconds(2f);
            }
            yield return null;
        }
        yield return new WaitUntil(() => gameStates.GetExplore());
        yield return new WaitForSeconds(0.5f);
        // Fight 2 turns off the door-switch trigger and arms the swarm trigger instead.
        fightOver.Raise(interlocutor, 2);
        TurnOffSwitchingDoorsTrigger();
        TurnOnSwarmTrigger();
    }

    private IEnumerator CBtoWSOpen(GameObject interlocutor)
    {
        //dialogue wait
        yield return new WaitWhile(() => gameStates.GetDialogue());
        // After the dialogue closes, 3 s pass before the first burst of 1 + 1 + 2 + 3 = 7 tyranids
        // at sp4NE and sp5SE.
        yield return new WaitForSeconds(3f);
        pool.SpawnTyranid(1, sp4NE);
        pool.SpawnTyranid(1, sp5SE);
        pool.SpawnTyranid(2, sp4NE);
        pool.SpawnTyranid(3, sp5SE);
        // The timer runs alongside the loop below and counts from after the opening burst, not
        // from when the encounter was triggered.
        StartCoroutine(HoldoutTimer(interlocutor));
        // Unlike the other fights, this loop ignores whether tyranids remain. While fewer than 10
        // are alive it tops up 1 or 2 at child 3 or 4 every 3 s, until holdoutOngoing turns false.
        while (holdoutOngoing)
        {
            if (tyranidList.gameObjectList.Count < 10)
            {
                var randInt = Random.Range(3, 5);
                var spawnPoint = transform.GetChild(randInt).gameObject;
                var randNum = Random.Range(1, 3);
                pool.SpawnTyranid(randNum, spawnPoint);
                yield return new WaitForSeconds(3f);
            }
            yield return null;
        }
        yield return new WaitUntil(() => gameStates.GetExplore());
        yield return new WaitForSeconds(0.5f);
        // Fight 3 is raised only after the holdout has ended and the explore state has returned.
        fightOver.Raise(interlocutor, 3);
        TurnOnSwarmTrigger();
        TurnOffSwitchingDoorsTrigger();
    }

    private IEnumerator HoldoutTimer(GameObject interlocutor)
    {
        // Counts from the moment CBtoWSOpen starts it; fight number 4 is the one HoldoutStopped
        // reacts to.
        yield return new WaitForSeconds(holdoutTime);
        fightOver.Raise(interlocutor, 4);
    }

    public void HoldoutStopped(GameObject obj, int fightNum)
    {
        // Any other fight number leaves the holdout running.
        if (fightNum == 4)
        {
            holdoutOngoing = false;
        }
    }

    //swarm triggers
    public void StartSwarm()
    {
        // The swarm coroutine runs on this component, so deactivating the trigger objects right
        // afterwards does not stop it. Deactivating them also keeps either trigger from firing
        // again.
        StartCoroutine(SwarmMarines());
        TurnOffTriggers();
    }

    private IEnumerator SwarmMarines()
    {
        // Staggered opening: seven spawns 2 s apart, 1+1+2+1+1+2+3 = 11 tyranids over 12 s.
        pool.SpawnTyranid(1, sp4NE);
        yield return new WaitForSeconds(2f);
        pool.SpawnTyranid(1, sp5SE);
        yield return new WaitForSeconds(2f);
        pool.SpawnTyranid(2, sp4NE);
        yield return new WaitForSeconds(2f);
        pool.SpawnTyranid(1, sp2NW);
        yield return new WaitForSeconds(2f);
        pool.SpawnTyranid(1, sp1SW);
        yield return new WaitForSeconds(2f);
        pool.SpawnTyranid(2, sp2NW);
        yield return new WaitForSeconds(2f);
        pool.SpawnTyranid(3, sp1SW);
        var count = 0;
        // Runs until either side is wiped out, meaning tyranidList or unitList is empty.
        while(tyranidList.gameObjectList.Count > 0 && unitList.gameObjectList.Count > 0)
        {
            // At most five random reinforcement waves of 1 or 2 tyranids at any of children 0 to
            // 4, only while fewer than 15 are alive.
            if (tyranidList.gameObjectList.Count < 15 && count < 5)
            {
                var randInt = Random.Range(0, 5);
                var spawnPoint = transform.GetChild(randInt).gameObject;
                var randNum = Random.Range(1, 3);
                pool.SpawnTyranid(randNum, spawnPoint);
                count++;
                yield return new WaitForSeconds(2f);
            }
            // This is checked on every pass, so whenever warriorList is empty, three more tyranids
            // spawn at sp2NW.
            if (warriorList.gameObjectList.Count == 0)
            {
                pool.SpawnTyranid(3, sp2NW);
            }
            yield return null;
        }
    }
}
