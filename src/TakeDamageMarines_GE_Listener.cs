/*
 * Passes the damaged target and the damage iteration count from each TakeDamageMarines_GE raise to
 * takeDamageResponse unchanged; OnEnable registers and OnDisable unregisters, so only enabled
 * components receive raises.
 */
using UnityEngine;
using UnityEngine.Events;
using Pathfinding;

public class TakeDamageMarines_GE_Listener : MonoBehaviour
{
    public TakeDamageMarines_GE takeDamage;
    public UnityEvent<GameObject, int> takeDamageResponse;

    private void OnEnable()
    {
        takeDamage.RegisterListener(this);
    }

    private void OnDisable()
    {
        takeDamage.UnregisterListener(this);
    }

    public void OnEventRaised(GameObject damagedTarget, int damageIterations)
    {
        takeDamageResponse.Invoke(damagedTarget, damageIterations);
    }

}
