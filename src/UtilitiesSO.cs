/*
 * Geometry helpers for movement and attack positioning, plus a stuck check. The check either stops
 * a marine and resets its movement states, or retries intermediate movement. moveData is created
 * once in OnEnable and reused for every stop event.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(menuName = "Scriptable Objects/Utilities/Utilities SO")]
public class UtilitiesSO : ScriptableObject
{
    [SerializeField] private AnimationSO animations;
    [SerializeField] private ReticleSingleMarineSO reticle;
    [SerializeField] private StopMovingSO stopMoving;
    public StopMoving_GE stopMovingGE;
    public IdleAnim_GE idleAnim;
    private MovementEventData moveData;

    private void OnEnable()
    {
        moveData = new MovementEventData();
    }

    /// <summary>
    /// Returns the heading from start to arrival in degrees, shifted into the range 0 up to 360.
    /// Atan2 gives -180 to 180, so a straight-down move at -90 becomes 270.
    /// </summary>
    public float moveDir(Vector2 start, Vector2 arrival)
    {
        return (Mathf.Atan2(arrival.y - start.y, arrival.x - start.x) * Mathf.Rad2Deg + 360f) % 360f;
    }

    public float DistanceToTarget(Vector2 attackerPos, Vector2 targetPos)
    {
        return Vector2.Distance(attackerPos, targetPos);
    }

    /// <summary>
    /// Returns the point on the line toward the target where the target is attackRange minus 0.5
    /// away. Start (0,0), target (10,0) and range 3 give travel 7.5 and point (7.5,0). If the
    /// attacker is already closer than that, travel is negative and the point lies behind the
    /// start.
    /// </summary>
    public Vector2 AttackMoveCalc(Vector2 startPos, Vector2 targetPos, float attackRange)
    {
        Vector2 direction = (startPos - targetPos).normalized;
        float travelDistance = DistanceToTarget(startPos, targetPos) - attackRange + 0.5f;
        Ray2D ray = new Ray2D(startPos, -direction);
        return ray.GetPoint(travelDistance);
    }

    /// <summary>
    /// Treats the marine as stuck when the entry at index count equals the first entry, so count
    /// must be a valid index. The list is cleared in both branches so sampling starts over.
    /// </summary>
    public void CheckPosition(GameObject marine, int count, List<Vector2> stuckList)
    {
        Vector2 firstPosition = stuckList[0];
        Vector2 lastPosition = stuckList[count];

        if (firstPosition == lastPosition)
        {
            stuckList.Clear();
            moveData.mover = marine;
            moveData.angle = stopMoving.GetAngle(marine.name);
            stopMovingGE.Raise(moveData);
            idleAnim.Raise(moveData);

            MarineStates states = marine.GetComponent<MarineStates>();
            states.SetSpecMoveFalse();
            if (states.GetDelayAIMoving())
            {
                states.SetDelayAIFalse();
            }
        }
        else
        {
            stuckList.Clear();
            marine.GetComponentInChildren<IntermediateMoveAnims>().IntermediateMovement(marine);
        }
    }

    public int AngleNormalizer(float angle)
    {
        // Maps an angle to a step from 0 to 8 by dividing |angle - 360| by 45, rounding and
        // clamping. For example, 90 gives 270/45 = 6, 0 gives 8 and 360 gives 0.
        return Mathf.Clamp(Mathf.RoundToInt(Mathf.Abs((angle - 360f) / 45f)), 0, 8);
    }

    /// <summary>
    /// Spreads numAttackers slots evenly on a circle of radius 1.9 around the center, in the XY
    /// plane. With 4 attackers, position 1 sits at 90 degrees, directly above the center.
    /// </summary>
    public Vector3 LocationsAroundACircle(Vector3 centerPoint, int position, int numAttackers)
    {
        float angle = 360f / numAttackers * position;
        Vector3 offset = Quaternion.Euler(0f, 0f, angle) * Vector3.right * 1.9f;
        return centerPoint + offset;
    }
}
