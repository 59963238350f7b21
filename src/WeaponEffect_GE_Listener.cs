/*
 * Passes the marine and tyranid objects from each WeaponEffect_GE raise to effectResponse in the
 * same order; OnEnable registers this component and OnDisable unregisters it.
 */
using UnityEngine;
using UnityEngine.Events;

public class WeaponEffect_GE_Listener : MonoBehaviour
{
    public WeaponEffect_GE effect;
    public UnityEvent<GameObject, GameObject> effectResponse;

    private void OnEnable()
    {
        effect.RegisterListener(this);
    }

    private void OnDisable()
    {
        effect.UnregisterListener(this);
    }

    public void OnEventRaised(GameObject marine, GameObject tyranid)
    {
        effectResponse.Invoke(marine, tyranid);
    }
}
