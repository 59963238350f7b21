/*
 * Subscribed to an IdleAnim_GE while enabled. On each raise it stamps its serialized listener
 * GameObject onto the movement data before invoking idleResponse.
 */
using UnityEngine;
using UnityEngine.Events;

public class IdleAnim_GE_Listener : MonoBehaviour
{
    public IdleAnim_GE idleEvent;
    public UnityEvent<MovementEventData> idleResponse;

    [SerializeField]
    private GameObject listener;

    private void OnEnable()
    {
        idleEvent.RegisterListener(this);
    }

    private void OnDisable()
    {
        idleEvent.UnregisterListener(this);
    }

    public void OnEventRaised(MovementEventData moveData)
    {
        moveData.listener = listener;
        idleResponse.Invoke(moveData);
    }
}
