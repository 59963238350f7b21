/*
 * Subscribed to its CenterOnMarine_GE only while enabled; each raised position goes straight to
 * centerResponse.
 */
using UnityEngine;
using UnityEngine.Events;

public class CenterOnMarine_GE_Listener : MonoBehaviour
{
    public CenterOnMarine_GE center;
    public UnityEvent<Vector3> centerResponse;

    private void OnEnable()
    {
        center.RegisterListener(this);
    }

    private void OnDisable()
    {
        center.UnregisterListener(this);
    }

    public void OnEventRaised(Vector3 marinePos)
    {
        centerResponse.Invoke(marinePos);
    }
}
