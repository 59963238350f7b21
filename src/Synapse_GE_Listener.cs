/*
 * Registers with the synapse asset while enabled and unregisters when disabled, so synapseResponse
 * runs only while this component is active.
 */
using UnityEngine;
using UnityEngine.Events;

public class Synapse_GE_Listener : MonoBehaviour
{
    public Synapse_GE synapse;
    public UnityEvent synapseResponse;

    private void OnEnable()
    {
        synapse.RegisterListener(this);
    }

    private void OnDisable()
    {
        synapse.UnregisterListener(this);
    }

    public void OnEventRaised()
    {
        synapseResponse.Invoke();
    }
}
