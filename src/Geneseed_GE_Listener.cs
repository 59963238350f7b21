/*
 * Subscribes to the geneseed event asset on enable, unsubscribes on disable, and hands each raised
 * body to geneseedResponse.
 */
using UnityEngine;
using UnityEngine.Events;

public class Geneseed_GE_Listener : MonoBehaviour
{
    public Geneseed_GE geneseed;
    public UnityEvent<GameObject> geneseedResponse;


    /// <summary>
    /// Registers with the asset held in geneseed at enable time.
    /// </summary>
    private void OnEnable()
    {
        geneseed.RegisterListener(this);
    }

    private void OnDisable()
    {
        geneseed.UnregisterListener(this);
    }

    /// <summary>
    /// Forwards the body unchanged.
    /// </summary>
    public void OnEventRaised(GameObject body)
    {
        geneseedResponse.Invoke(body);
    }
}
