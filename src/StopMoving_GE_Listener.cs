/*
 * Relays StopMoving_GE raises to stopMovingResponse. Before each relay, it writes this component's
 * Inspector-assigned listener object onto the movement data.
 */
using UnityEngine;

public class StopMoving_GE_Listener : MonoBehaviour
{
    public StopMoving_GE stopMoving;
    public MovementEvent stopMovingResponse;
    [SerializeField]
    private GameObject listener;

    private void OnEnable()
    {
        stopMoving.RegisterListener(this);
    }

    private void OnDisable()
    {
        stopMoving.UnregisterListener(this);
    }

    public void OnEventRaised(MovementEventData moveData)
    {
        // The data object is shared across listeners, so this assignment overwrites the value the
        // previous listener wrote.
        moveData.listener = listener;
        stopMovingResponse.Invoke(moveData);
    }
}
