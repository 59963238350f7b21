/*
 * Registers with the assigned DragStop_GE while enabled and passes each raised drag flag unchanged
 * to the inspector-wired dragResponse.
 */
using UnityEngine;
using UnityEngine.Events;

public class DragStop_GE_Listener : MonoBehaviour
{
    public DragStop_GE drag;
    public UnityEvent<bool> dragResponse;

    private void OnEnable()
    {
        drag.RegisterListener(this);
    }

    private void OnDisable()
    {
        drag.UnregisterListener(this);
    }

    public void OnEventRaised(bool drag)
    {
        dragResponse.Invoke(drag);
    }
}
