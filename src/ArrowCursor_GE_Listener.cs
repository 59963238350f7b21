/*
 * Subscribes to the assigned ArrowCursor_GE only while enabled and passes each raised pair of
 * flags unchanged to the inspector-wired arrowResponse.
 */
using UnityEngine;
using UnityEngine.Events;

public class ArrowCursor_GE_Listener : MonoBehaviour
{
    public ArrowCursor_GE arrow;
    public UnityEvent<bool, bool> arrowResponse;

    private void OnEnable()
    {
        arrow.RegisterListener(this);
    }

    private void OnDisable()
    {
        arrow.UnregisterListener(this);
    }

    public void OnEventRaised(bool isDragging, bool up)
    {
        arrowResponse.Invoke(isDragging, up);
    }
}
