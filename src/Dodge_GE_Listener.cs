/*
 * Listens to a Dodge_GE only while enabled and relays the target marine to dodgeResponse
 * unchanged.
 */
using UnityEngine;
using UnityEngine.Events;

public class Dodge_GE_Listener : MonoBehaviour
{
    public Dodge_GE dodge;
    public UnityEvent<GameObject> dodgeResponse;

    private void OnEnable()
    {
        dodge.RegisterListener(this);
    }

    private void OnDisable()
    {
        dodge.UnregisterListener(this);
    }

    public void OnEventRaised(GameObject targetMarine)
    {
        dodgeResponse.Invoke(targetMarine);
    }
}
