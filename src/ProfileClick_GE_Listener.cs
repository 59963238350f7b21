/*
 * Passes the profile object from each ProfileClick_GE raise to profileClickResponse; the
 * profieClick asset gains this component in OnEnable and loses it in OnDisable.
 */
using UnityEngine;
using UnityEngine.Events;

public class ProfileClick_GE_Listener : MonoBehaviour
{
    public ProfileClick_GE profieClick;
    public UnityEvent<GameObject> profileClickResponse;

    private void OnEnable()
    {
        profieClick.RegisterListener(this);
    }

    private void OnDisable()
    {
        profieClick.UnregisterListener(this);
    }

    public void OnEventRaised(GameObject profile)
    {
        profileClickResponse.Invoke(profile);
    }
}
