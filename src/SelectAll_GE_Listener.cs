/*
 * Registers with the selectAll asset while enabled and unregisters when disabled, so
 * selectAllResponse runs only for active components.
 */
using UnityEngine;
using UnityEngine.Events;

public class SelectAll_GE_Listener : MonoBehaviour
{
    public SelectAll_GE selectAll;
    public UnityEvent selectAllResponse;

    private void OnEnable()
    {
        selectAll.RegisterListener(this);
    }

    private void OnDisable()
    {
        selectAll.UnregisterListener(this);
    }

    public void OnEventRaised()
    {
        selectAllResponse.Invoke();
    }
}
