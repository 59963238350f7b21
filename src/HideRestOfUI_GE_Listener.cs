/*
 * Listens to the assigned HideRestOfUI_GE while enabled and fires the inspector-wired hideResponse
 * on each raise.
 */
using UnityEngine;
using UnityEngine.Events;

public class HideRestOfUI_GE_Listener : MonoBehaviour
{
    public HideRestOfUI_GE hide;
    public UnityEvent hideResponse;

    private void OnEnable()
    {
        hide.RegisterListener(this);
    }

    private void OnDisable()
    {
        hide.UnregisterListener(this);
    }

    public void OnEventRaised()
    {
        hideResponse.Invoke();
    }
}
