/*
 * While enabled, sits in attack's listener list and forwards targetLoc and blastRadius unchanged
 * to attackResponse.
 */
using UnityEngine;
using UnityEngine.Events;

public class GrenadeAttack_GE_Listener : MonoBehaviour
{
    public GrenadeAttack_GE attack;
    public UnityEvent<Vector2, int> attackResponse;


    private void OnEnable()
    {
        attack.RegisterListener(this);
    }

    /// <summary>
    /// Removing itself on disable stops a disabled component from still being called.
    /// </summary>
    private void OnDisable()
    {
        attack.UnregisterListener(this);
    }

    public void OnEventRaised(Vector2 targetLoc, int blastRadius)
    {
        attackResponse.Invoke(targetLoc, blastRadius);
    }
}
