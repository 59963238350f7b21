/*
 * Passes the iteration cost integer from each IterationDebuff_GE raise to debuffResponse
 * unchanged; OnEnable registers and OnDisable unregisters this component.
 */
using UnityEngine;
using UnityEngine.Events;

public class IterationDebuff_GE_Listener : MonoBehaviour
{
    public IterationDebuff_GE debuff;
    public UnityEvent<int> debuffResponse;

    private void OnEnable()
    {
        debuff.RegisterListener(this);
    }

    private void OnDisable()
    {
        debuff.UnregisterListener(this);
    }

    public void OnEventRaised(int iterationCost)
    {
        debuffResponse.Invoke(iterationCost);
    }
}
