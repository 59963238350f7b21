/*
 * Connects an AttackNearest_GE asset to scene behaviour. While enabled, it stays registered, and
 * every raise passes the tyranid straight to attackNearestResponse.
 */
using UnityEngine;
using UnityEngine.Events;

public class AttackNearest_GE_Listener : MonoBehaviour
{
    public AttackNearest_GE attackNearest;
    public UnityEvent<GameObject> attackNearestResponse;

    private void OnEnable()
    {
        attackNearest.RegisterListener(this);
    }

    private void OnDisable()
    {
        attackNearest.UnregisterListener(this);
    }

    public void OnEventRaised(GameObject tyranid)
    {
        attackNearestResponse.Invoke(tyranid);
    }
}
