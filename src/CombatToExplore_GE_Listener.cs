/*
 * Registers with the cToE asset while enabled and unregisters when disabled, so only active
 * components run cToEResponse when that asset is raised.
 */
using UnityEngine;
using UnityEngine.Events;

public class CombatToExplore_GE_Listener : MonoBehaviour
{
    public CombatToExplore_GE cToE;
    public UnityEvent cToEResponse;

    private void OnEnable()
    {
        cToE.RegisterListener(this);
    }

    private void OnDisable()
    {
        cToE.UnregisterListener(this);
    }

    public void OnEventRaised()
    {
        cToEResponse.Invoke();
    }
}
