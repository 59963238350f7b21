/*
 * Registers with the loading asset while enabled and unregisters when disabled, so loadingResponse
 * runs only for active components.
 */
using UnityEngine;
using UnityEngine.Events;

public class TurnOnLevelRender_GE_Listener : MonoBehaviour
{
    public TurnOnLevelRender_GE loading;
    public UnityEvent loadingResponse;

    private void OnEnable()
    {
        loading.RegisterListener(this);
    }

    private void OnDisable()
    {
        loading.UnregisterListener(this);
    }

    public void OnEventRaised()
    {
        loadingResponse.Invoke();
    }
}
