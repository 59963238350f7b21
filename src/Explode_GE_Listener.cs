/*
 * Passes the target from each Explode_GE raise to explodeResponse; registration follows the
 * enabled state through OnEnable and OnDisable.
 */
using UnityEngine;
using UnityEngine.Events;

public class Explode_GE_Listener : MonoBehaviour
{
    public Explode_GE explode;
    public UnityEvent<GameObject> explodeResponse;

    private void OnEnable()
    {
        explode.RegisterListener(this);
    }
    private void OnDisable()
    {
        explode.UnregisterListener(this);
    }

    public void OnEventRaised(GameObject target)
    {
        explodeResponse.Invoke(target);
    }
}
