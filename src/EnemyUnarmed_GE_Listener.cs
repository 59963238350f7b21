/*
 * Passes the target from each EnemyUnarmed_GE raise to enemyUnarmedResponse unchanged; OnEnable
 * registers and OnDisable unregisters, so a disabled component misses raises.
 */
using UnityEngine;
using UnityEngine.Events;

public class EnemyUnarmed_GE_Listener : MonoBehaviour
{
    public EnemyUnarmed_GE enemyUnarmed;
    public UnityEvent<GameObject> enemyUnarmedResponse;

    private void OnEnable()
    {
        enemyUnarmed.RegisterListener(this);
    }
    private void OnDisable()
    {
        enemyUnarmed.UnregisterListener(this);
    }

    public void OnEventRaised(GameObject target)
    {
        enemyUnarmedResponse.Invoke(target);
    }
}
