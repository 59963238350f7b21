/*
 * Listens to the assigned RevealUI_GE while enabled and fires the inspector-wired reavealResponse
 * each time the signal is raised.
 */
using UnityEngine;
using UnityEngine.Events;

public class RevealUI_GE_Listener : MonoBehaviour
{
    public RevealUI_GE reveal;
    public UnityEvent reavealResponse;

    private void OnEnable()
    {
        reveal.RegisterListener(this);
    }

    private void OnDisable()
    {
        reveal.UnregisterListener(this);
    }

    public void OnEventRaised()
    {
        reavealResponse.Invoke();
    }
}
