/*
 * Ties a component's enabled state to membership in deathMarine's list, and relays the marine to
 * deathMarineResponse on each raise.
 */
using UnityEngine;
using UnityEngine.Events;

public class DeathMarine_GE_Listener : MonoBehaviour
{
    public DeathMarine_GE deathMarine;
    public UnityEvent<GameObject> deathMarineResponse;


    private void OnEnable()
    {
        deathMarine.RegisterListener(this);
    }

    private void OnDisable()
    {
        deathMarine.UnregisterListener(this);
    }

    public void OnEventRaised(GameObject marine)
    {
        deathMarineResponse.Invoke(marine);
    }
}
