/*
 * Registers with the initialize asset while enabled and unregisters when disabled, so
 * initializeResponse runs only for active components.
 */
using UnityEngine;
using UnityEngine.Events;

public class InitMarines_GE_Listener : MonoBehaviour
{
    public InitMarines_GE initialize;
    public UnityEvent initializeResponse;

    private void OnEnable()
    {
        initialize.RegisterListener(this);
    }

    private void OnDisable()
    {
        initialize.UnregisterListener(this);
    }

    public void OnEventRaised()
    {
        initializeResponse.Invoke();
    }
}
