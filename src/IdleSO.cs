/*
 * Returns a marine to its idle clip, facing the direction last stored in stopMoving, when a
 * movement event reaches it.
 */
using System.Collections.Generic;
using UnityEngine;


[CreateAssetMenu(menuName = "Scriptable Objects/Animations/Idle SO")]
public class IdleSO : ScriptableObject
{
    Animator anim;
    Dictionary<int, string> idle = new Dictionary<int, string>();
    public AnimationSO animSO;
    public UtilitiesSO utilities;
    public StopMovingSO stopMoving;

    void OnEnable()
    {
        idle = animSO.idleAnims;
    }

    public void IdleCycle(MovementEventData moveData)
    {
        GameObject mover = moveData.mover;
        GameObject listener = moveData.listener;
        // The event reaches every listener, and only the unit that is both mover and listener
        // reacts.
        if(mover == listener)
        {
            MarineStates state = mover.GetComponent<MarineStates>();
            bool deadBool = state.GetStateDying();
            bool atkBool = state.GetStateAttacking();
            // A dying or attacking unit keeps its current clip, so idle never cuts those short;
            // otherwise pathfinding and physics are stopped before the clip plays.
            if(!deadBool && !atkBool)
            {
                AIPathOff(mover);
                Rigidbody2dOff(mover);
                anim = mover.GetComponentInChildren<Animator>();
                string marineName = mover.name;
                float angle = stopMoving.GetAngle(marineName);
                int X = utilities.AngleNormalizer(angle);
                anim.Play(idle[X] + marineName);
            }
        }
    }

    private void AIPathOff(GameObject marine)
    {
        marine.GetComponent<Pathfinding.AIPath>().enabled = false;
    }
    private void Rigidbody2dOff(GameObject marine)
    {
        marine.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
    }
}
