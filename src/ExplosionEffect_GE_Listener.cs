/*
 * Passes the object from each ExplosionEffect_GE raise to effectResponse; registration follows the
 * enabled state through OnEnable and OnDisable.
 */
using UnityEngine;
using UnityEngine.Events;

public class ExplosionEffect_GE_Listener : MonoBehaviour
{
    public ExplosionEffect_GE effect;
    public UnityEvent<GameObject> effectResponse;

    private void OnEnable()
    {
        effect.RegisterListener(this);
    }

    private void OnDisable()
    {
        effect.UnregisterListener(this);
    }

    public void OnEventRaised(GameObject obj)
    {
        effectResponse.Invoke(obj);
    }
}
