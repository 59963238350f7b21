/*
 * Registers with healingCernd in OnEnable, unregisters in OnDisable, and forwards each raised
 * marine to healingCerndResponse.
 */
using UnityEngine;
using UnityEngine.Events;

public class HealingCernd_GE_Listener : MonoBehaviour
{
    public HealingCernd_GE healingCernd;
    public UnityEvent<GameObject> healingCerndResponse;


    /// <summary>
    /// Uses the asset held at enable time; swapping healingCernd while enabled leaves this listed
    /// on the old asset.
    /// </summary>
    private void OnEnable()
    {
        healingCernd.RegisterListener(this);
    }

    private void OnDisable()
    {
        healingCernd.UnregisterListener(this);
    }

    public void OnEventRaised(GameObject marine)
    {
        healingCerndResponse.Invoke(marine);
    }
}
