using UnityEngine;

/// <summary>
/// Turns a moving marine's walk animation to its current heading along the path. UtilitiesSO
/// calls it every stuck check the marine passes.
/// </summary>
public class IntermediateMoveAnims : MonoBehaviour
{
    [SerializeField] private UtilitiesSO utils;
    public IntermediateMove_GE interMoveGE;
    private MovementEventData moveData = new MovementEventData();

    public void IntermediateMovement(GameObject marine)
    {
        Pathfinding.AIPath aiPath = marine.GetComponent<Pathfinding.AIPath>();
        // No heading without velocity; the facing is left as it is.
        if (aiPath.desiredVelocity == Vector3.zero)
        {
            return;
        }
        moveData.mover = marine;
        moveData.moverPos = marine.transform.position;
        // The destination is passed on unchanged, since MovingSO.MoveCycle sets it again.
        moveData.targetLoc = aiPath.destination;
        moveData.angle = utils.moveDir(Vector2.zero, aiPath.desiredVelocity);
        interMoveGE.Raise(moveData);
    }
}
