/*
 * Registers with the deselected asset while enabled and unregisters when disabled, so each raise
 * runs deselectedResponse on active components only.
 */
using UnityEngine;
using UnityEngine.Events;

public class DeselectAll_GE_Listener : MonoBehaviour
{
    public DeselectAll_GE deselected;
    public UnityEvent deselectedResponse;

    private void OnEnable()
    {
        deselected.RegisterListener(this);
    }

    private void OnDisable()
    {
        deselected.UnregisterListener(this);
    }

    public void OnEventRaised()
    {
        deselectedResponse.Invoke();
    }
}
