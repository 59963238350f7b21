/*
 * Subscribes to the assigned AmmoDepletion_GE while enabled and relays each raised attacker to the
 * Inspector-configured ammoDepResponse.
 */
using UnityEngine;
using UnityEngine.Events;

public class AmmoDepletion_GE_Listener : MonoBehaviour
{
    public AmmoDepletion_GE ammoDep;
    public UnityEvent<GameObject> ammoDepResponse;


    /// <summary>
    /// Registers with whatever asset ammoDep holds at enable time, so changing ammoDep while
    /// enabled leaves this component listed on the old asset.
    /// </summary>
    private void OnEnable()
    {
        ammoDep.RegisterListener(this);
    }

    private void OnDisable()
    {
        ammoDep.UnregisterListener(this);
    }

    public void OnEventRaised(GameObject attacker)
    {
        ammoDepResponse.Invoke(attacker);
    }
}
