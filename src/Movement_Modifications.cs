using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Pathfinding;

/// <summary>
/// Watches a moving tyranid, detects when it stops moving and updates its move facing every 0.1
/// seconds.
/// </summary>
public class Movement_Modifications : MonoBehaviour
{
    [SerializeField] Tyranid_States tyStates;         // reference to tyStates
    [SerializeField] Animation_Methods_Ty animTy;     // reference to the animation methods called by tyranids
    public UtilitiesSO utils;                         // reference to utilities class
    public BioformsSO bioform;                        // reference to bioform
    List<Vector2> stuckList = new();                  // list to temporarily hold reading of pos
    Vector2 myPos;                                    // Vector2 variable for calling tyranid's position
    Vector2 dest;                                     // Vector2 variable for calling tyranid's destination
    Vector2 targetMarineStartPos;                     // Vector2 variable for target marine's position
    int count;                                        // int variable to count stuckList and pos check
    int type;                                         // tyranid type
    bool moving;                                      // bool for saving calling tyranid's state
    bool attacking;                                   // also bool for saving tyranid state
    bool dying;                                       // ditto
    GameObject tyranid;                               // tyranid gameObject
    GameObject targetMarine;                          // targetMarine gameObject (if needed)
    AIPath aiPath;                                    // gameObject's aiPath

    void Start()                                      // initialize variables
    {
        type = bioform.type;
        aiPath = GetComponent<AIPath>();
    }

    /// <summary>
    /// The loop condition uses cached flags, so GetStateBools must be called before starting, or
    /// the coroutine exits at once.
    /// </summary>
    public IEnumerator MovementMods()                // coroutine to check pathing data
    {
        while (moving && !attacking && !dying)       // while moving, not attacking, and not dying
        {
            myPos = transform.position;              // set vector2 for tyranid position
            stuckList.Add(myPos);                    // add position to stuck list
            // count is the index of the newest sample; the check first runs once three samples
            // exist.
            count = stuckList.Count - 1;             // count of stuckList
            if (count > 1)
            {
                // The list is cleared after every check, so the comparison covers a window of
                // about three samples (0.2 seconds).
                CheckPosition(count, stuckList);     // begin checking stuck list
            }

            yield return new WaitForSeconds(0.1f);   // update every .1 sec

            myPos = transform.position;              // set vector2 for tyranid position again
            dest = aiPath.destination;               // set vector2 for tyranid destination

            // Facing is only updated when more than 2 units from dest.
            if (utils.DistanceToTarget(myPos, dest) > 2)  // if this gameObject is more than 2 away from dest
            {
                Vector2 forward = aiPath.desiredVelocity.normalized;
                // Converts the heading to degrees in 0 to 360; for example, a heading of (0, -1)
                // gives -90 + 360 = 270.
                float angle = (Mathf.Atan2(forward.y, forward.x) * Mathf.Rad2Deg + 360f) % 360f;
                animTy.MoveTyranids(angle, type);
            }
        }
    }

    /// <summary>
    /// A position that matches exactly after the window counts as stuck; setting moving false and
    /// refreshing the flags ends the coroutine loop.
    /// </summary>
    void CheckPosition(int count, List<Vector2> stuckList)   // if the tyranid isn't moving set as if attacked
    {                                                        // forcing it back into combat
        Vector2 prevPos = stuckList[0];                      // earliest recorded position
        Vector2 currentPos = stuckList[count];               // current position

        if (prevPos == currentPos)                           // if the positions are the same clear the list
        {                                                    // and initiate moving false to cause movement
            stuckList.Clear();                               // reset process
            tyStates.SetMovingFalse();                       // set state to not moving
            GetStateBools();                                 // gets the state bools
        }
        else
        {
            stuckList.Clear();                               // reset process
        }
    }

    public void GetStateBools()                             // method to get state bools
    {
        moving = tyStates.GetStateMoving();
        attacking = tyStates.GetStateAttacking();
        dying = tyStates.GetStateDying();
    }
}
