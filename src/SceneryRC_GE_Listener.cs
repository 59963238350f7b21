/*
 * Passes the scenery object from each SceneryRC_GE raise to sceneryResponse; registration follows
 * the enabled state through OnEnable and OnDisable.
 */
using UnityEngine;
using UnityEngine.Events;

public class SceneryRC_GE_Listener : MonoBehaviour
{
    public SceneryRC_GE scenery;
    public UnityEvent<GameObject> sceneryResponse;

    private void OnEnable()
    {
        scenery.RegisterListener(this);
    }

    private void OnDisable()
    {
        scenery.UnregisterListener(this);
    }

    public void OnEventRaised(GameObject scenery)
    {
        sceneryResponse.Invoke(scenery);
    }
}
