/*
 * Component that is subscribed to its AIToggle_GE only while enabled, and forwards each raised
 * bool to the toggleResponse UnityEvent.
 */
using UnityEngine;
using UnityEngine.Events;

public class AIToggle_GE_Listener : MonoBehaviour
{
    public AIToggle_GE toggle;
    public UnityEvent<bool> toggleResponse;

    private void OnEnable()
    {
        toggle.RegisterListener(this);
    }

    private void OnDisable()
    {
        toggle.UnregisterListener(this);
    }

    public void OnEventRaised(bool isAI)
    {
        toggleResponse.Invoke(isAI);
    }
}
