/*
 * Mirrors its enabled state into draw's listener list and relays each mouse location to
 * drawResponse.
 */
using UnityEngine;
using UnityEngine.Events;

public class GrenadeDraw_GE_Listener : MonoBehaviour
{
    public GrenadeDraw_GE draw;
    public UnityEvent<Vector3> drawResponse;


    private void OnEnable()
    {
        draw.RegisterListener(this);
    }

    private void OnDisable()
    {
        draw.UnregisterListener(this);
    }

    public void OnEventRaised(Vector3 mouseLoc)
    {
        drawResponse.Invoke(mouseLoc);
    }
}
