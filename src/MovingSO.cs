/*
 * Drives marine movement from movement events. RightClickMoveCycle resets combat state and plays
 * acknowledgement audio for a selected unit. MoveCycle turns physics and pathfinding back on,
 * plays the walk clip and sets the destination. Move records the facing angle in stopMoving, which
 * IdleSO and AnimationSO later read by name to face the unit the same way. SurroundTarget spreads
 * units evenly around a tyranid.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


[CreateAssetMenu(menuName = "Scriptable Objects/Animations/Moving SO")]
public class MovingSO : ScriptableObject
{
    Animator anim;

    Dictionary<int, string> move = new Dictionary<int, string>();
    public AnimationSO animSO;
    public UtilitiesSO utilities;
    public StopMovingSO stopMoving;
    public GameStatesSO gameStates;
    public NextAttacker_GE nextAttacker;

    [SerializeField]
    private ListSO unitsSelected;
    [SerializeField]
    private ListSO unitList;
    [SerializeField]
    private AudioManagerRandSO audioSO;

    Pathfinding.AIPath aiPath;

    void OnEnable()
    {
        move = animSO.walkAnims;
    }

    public void RightClickMoveCycle(MovementEventData moveData)
    {
        GameObject mover = moveData.mover;
        GameObject listener = moveData.listener;
        // Acts only for a selected unit that is also the listener; every other listener ignores
        // the event.
        if (unitsSelected.gameObjectList.Contains(mover) && mover == listener)
        {
            if (gameStates.GetCombat())
            {
                mover.GetComponentInChildren<Combat_Marines>().NullTargetOnMove();
                MarineStates moveState = mover.GetComponent<MarineStates>();
                moveState.SetSpecMoveFalse();
                moveState.SetDodgingFalse();
                // An attacking unit is taken out of the attack and nextAttacker is raised; a unit
                // that was not attacking raises nothing.
                if (moveState.GetStateAttacking())
                {
                    moveState.SetAttackingFalse();
                    nextAttacker.Raise();
                }
                if (!moveState.GetDelayAIMoving())
                {
                    moveState.SetDelayAITrue();
                }
            }
            //Doing this because Cernd has shifts and attack anims that can play back to back after moving and causes issues
            if(unitsSelected.gameObjectList.Count == 1 && mover.name == "Cernd")
            {
                Narthecium medic = mover.GetComponent<Narthecium>();
                bool healing = medic.GetHealing();
                bool collecting = medic.GetCollecting();
                // While Cernd alone is selected and is healing or collecting, the select
                // acknowledgement is cut but no move acknowledgement plays.
                if(healing || collecting)
                {
                    audioSO.StopSelectAck(mover.name);
                }
                else
                {
                    audioSO.StopSelectAck(mover.name);
                    audioSO.AckMove(mover);
                }
            }
            else
            {
                audioSO.StopSelectAck(mover.name);
                audioSO.AckMove(mover);
            }
        }
    }

    public void MoveCycle(MovementEventData moveData)
    {
        GameObject marine = moveData.mover;
        GameObject listener = moveData.listener;
        if (marine == listener)
        {
            Vector2 targetLoc = moveData.targetLoc;
            aiPath = marine.GetComponent<Pathfinding.AIPath>();
            // The body becomes Dynamic and AIPath is enabled before the destination is assigned,
            // undoing the kinematic, pathing-off state that idle, attack and other clips leave
            // behind.
            Rigidbody2dOn(marine);
            AIPathOn(marine);
            Move(moveData);
            marine.GetComponent<MarineStates>().SetMovingTrue();
            aiPath.destination = targetLoc;
            // The same target also goes to stopMoving, so the arrival point is held outside
            // AIPath.
            stopMoving.SetDestination(marine, targetLoc);
        }
    }
    private void AIPathOn(GameObject mover)
    {
       mover.GetComponent<Pathfinding.AIPath>().enabled = true;
    }
    private void Rigidbody2dOn(GameObject mover)
    {
        mover.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Dynamic;
    }

    private void Move(MovementEventData moveData)
    {
        GameObject mover = moveData.mover;
        float angle = moveData.angle;
        anim = mover.GetComponentInChildren<Animator>();
        string marineName = mover.name;
        int X = utilities.AngleNormalizer(angle);
        anim.Play(move[X] + marineName);
        // Stores the raw angle, not the index, so later lookups normalise it again.
        stopMoving.SetAngle(mover, angle);
    }

    public Vector3 SurroundTarget (GameObject marine, GameObject tyranid)
    {
        int totalUnits = unitList.gameObjectList.Count;
        // Spacing follows the unit's position in unitList, not in the selection; for example,
        // index 2 of 4 gives 180 degrees and an offset of (-1.9, 0), west of the tyranid.
        int index = unitList.gameObjectList.IndexOf(marine);
        // Float division, so with 7 units the step is 360 / 7 = 51.4 degrees.
        float angle = 360f / totalUnits * index;
        Vector3 offset = Vector2.right * 1.9f;
        offset = Quaternion.Euler(0, 0, angle) * offset;
        Vector3 destination = tyranid.transform.position + offset;
        // Marks the unit as on a special move as a side effect of computing the point;
        // RightClickMoveCycle clears the flag again in combat.
        marine.GetComponent<MarineStates>().SetSpecMoveTrue();
        return destination;
    }
}
