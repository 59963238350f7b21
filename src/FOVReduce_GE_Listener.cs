/*
 * Passes the marine object from each FOVReduce_GE raise to reduceResponse, only while enabled,
 * since OnEnable registers this component and OnDisable unregisters it.
 */
using UnityEngine;
using UnityEngine.Events;

public class FOVReduce_GE_Listener : MonoBehaviour
{
    public FOVReduce_GE reduce;
    public UnityEvent<GameObject> reduceResponse;

    private void OnEnable()
    {
        reduce.RegisterListener(this);
    }

    private void OnDisable()
    {
        reduce.UnregisterListener(this);
    }

    public void OnEventRaised(GameObject marine)
    {
        reduceResponse.Invoke(marine);
    }
}
