/*
 * Passes the marine object from each Wound_GE raise to woundResponse, only while enabled, since
 * OnEnable registers this component and OnDisable unregisters it.
 */
using UnityEngine;
using UnityEngine.Events;

public class Wound_GE_Listener : MonoBehaviour
{
    public Wound_GE wound;
    public UnityEvent<GameObject> woundResponse;

    private void OnEnable()
    {
        wound.RegisterListener(this);
    }

    private void OnDisable()
    {
        wound.UnregisterListener(this);
    }

    public void OnEventRaised(GameObject marine)
    {
        woundResponse.Invoke(marine);
    }
}
