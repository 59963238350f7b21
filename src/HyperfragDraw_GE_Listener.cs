/*
 * Subscribes to draw while enabled and passes each raised tyranid to drawResponse.
 */
using UnityEngine;
using UnityEngine.Events;

public class HyperfragDraw_GE_Listener : MonoBehaviour
{
    public HyperfragDraw_GE draw;
    public UnityEvent<GameObject> drawResponse;


    private void OnEnable()
    {
        draw.RegisterListener(this);
    }

    /// <summary>
    /// Leaves the list on disable, so inactive components are not called.
    /// </summary>
    private void OnDisable()
    {
        draw.UnregisterListener(this);
    }

    public void OnEventRaised(GameObject tyranid)
    {
        drawResponse.Invoke(tyranid);
    }
}
