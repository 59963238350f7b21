/*
 * Registers with the loading asset while enabled and unregisters when disabled, so loadingResponse
 * runs only while this component is active.
 */
using UnityEngine;
using UnityEngine.Events;

public class SceneLoad_GE_Listener : MonoBehaviour
{
    public SceneLoad_GE loading;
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
