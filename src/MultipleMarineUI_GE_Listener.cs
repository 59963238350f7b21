/*
 * Registers with the assigned MultipleMarineUI_GE while enabled and fires the inspector-wired
 * iconResponse on each raise.
 */
using UnityEngine;
using UnityEngine.Events;

public class MultipleMarineUI_GE_Listener : MonoBehaviour
{
    public MultipleMarineUI_GE icons;
    public UnityEvent iconResponse;

    private void OnEnable()
    {
        icons.RegisterListener(this);
    }

    private void OnDisable()
    {
        icons.UnregisterListener(this);
    }

    public void OnEventRaised()
    {
        iconResponse.Invoke();
    }
}
