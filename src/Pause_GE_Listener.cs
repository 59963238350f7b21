/*
 * Registers with the pause asset while enabled and unregisters when disabled, so pauseResponse
 * runs only while active.
 */
using UnityEngine;
using UnityEngine.Events;

public class Pause_GE_Listener : MonoBehaviour
{
    public Pause_GE pause;
    public UnityEvent pauseResponse;

    private void OnEnable()
    {
        pause.RegisterListener(this);
    }

    private void OnDisable()
    {
        pause.UnregisterListener(this);
    }

    public void OnEventRaised()
    {
        pauseResponse.Invoke();
    }
}
