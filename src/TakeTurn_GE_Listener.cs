/*
 * Registers with takeTurn while enabled and relays each attacker to takeTurnresponse unchanged.
 */
using UnityEngine;
using UnityEngine.Events;

public class TakeTurn_GE_Listener : MonoBehaviour
{
    public TakeTurn_GE takeTurn;
    public UnityEvent<GameObject> takeTurnresponse;


    private void OnEnable()
    {
        takeTurn.RegisterListener(this);
    }

    /// <summary>
    /// Unregistering on disable keeps disabled components out of Raise.
    /// </summary>
    private void OnDisable()
    {
        takeTurn.UnregisterListener(this);
    }

    public void OnEventRaised(GameObject attacker)
    {
        takeTurnresponse.Invoke(attacker);
    }
}
