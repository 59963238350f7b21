/*
 * Forwards each raise of the assigned ArmorUpdate_GE asset to armorUpdateResponse, but only while
 * enabled, because OnEnable registers this component and OnDisable unregisters it.
 */
using UnityEngine;
using UnityEngine.Events;

public class ArmorUpdate_GE_Listener : MonoBehaviour
{
    public ArmorUpdate_GE armorUpdate;
    public UnityEvent armorUpdateResponse;

    private void OnEnable()
    {
        armorUpdate.RegisterListener(this);
    }

    private void OnDisable()
    {
        armorUpdate.UnregisterListener(this);
    }

    public void OnEventRaised()
    {
        armorUpdateResponse.Invoke();
    }
}
