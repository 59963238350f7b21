/*
 * Connects an Assassinate_GE asset to scene behaviour. While enabled, this component sits in the
 * asset's listener list, and each raise hands the marine to assassinateResponse.
 */
using UnityEngine;
using UnityEngine.Events;

public class Assassinate_GE_Listener : MonoBehaviour
{
    public Assassinate_GE assassinate;
    public UnityEvent<GameObject> assassinateResponse;

    /// <summary>
    /// The assassinate field must be assigned in the Inspector before this runs, or registration
    /// throws.
    /// </summary>
    private void OnEnable()
    {
        assassinate.RegisterListener(this);
    }

    private void OnDisable()
    {
        assassinate.UnregisterListener(this);
    }

    public void OnEventRaised(GameObject marine)
    {
        assassinateResponse.Invoke(marine);
    }
}
