/*
 * Subscribes to an AttackAnim_GE only while enabled. On each raise it writes its serialized
 * listener GameObject into the attack data, then invokes attackResponse with that data.
 */
using UnityEngine;
using UnityEngine.Events;

public class AttackAnim_GE_Listener : MonoBehaviour
{
    public AttackAnim_GE attackEvent;
    public UnityEvent<AttackEventData> attackResponse;

    [SerializeField]
    private GameObject listener;

    private void OnEnable()
    {
        attackEvent.RegisterListener(this);
    }

    private void OnDisable()
    {
        attackEvent.UnregisterListener(this);
    }

    public void OnEventRaised(AttackEventData attackData)
    {
        attackData.listener = listener;
        attackResponse.Invoke(attackData);
    }
}
