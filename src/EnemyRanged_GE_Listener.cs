/*
 * Passes the target from each EnemyRanged_GE raise to enemyRangedResponse; OnEnable registers and
 * OnDisable unregisters, so a disabled component misses raises.
 */
using UnityEngine;
using UnityEngine.Events;

public class EnemyRanged_GE_Listener : MonoBehaviour
{
    public EnemyRanged_GE enemyRanged;
    public UnityEvent<GameObject> enemyRangedResponse;

    private void OnEnable()
    {
        enemyRanged.RegisterListener(this);
    }

    private void OnDisable()
    {
        enemyRanged.UnregisterListener(this);
    }

    public void OnEventRaised(GameObject target)
    {
        enemyRangedResponse.Invoke(target);
    }
}
