/*
 * Registers with the eToC asset while enabled and unregisters when disabled, so eToCResponse runs
 * only for active components.
 */
using UnityEngine;
using UnityEngine.Events;

public class ExploreToCombat_GE_Listener : MonoBehaviour
{
    public ExploreToCombat_GE eToC;
    public UnityEvent eToCResponse;

    private void OnEnable()
    {
        eToC.RegisterListener(this);
    }

    private void OnDisable()
    {
        eToC.UnregisterListener(this);
    }

    public void OnEventRaised()
    {
        eToCResponse.Invoke();
    }
}
