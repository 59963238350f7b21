/*
 * Passes the target from each EnemyMelee_GE raise to enemyMeleeResponse; OnEnable registers and
 * OnDisable unregisters, so a disabled component misses raises.
 */
using UnityEngine;
using UnityEngine.Events;

public class EnemyMelee_GE_Listener : MonoBehaviour
{
    public EnemyMelee_GE enemyMelee;
    public UnityEvent<GameObject> enemyMeleeResponse;

    private void OnEnable()
    {
        enemyMelee.RegisterListener(this);
    }

    private void OnDisable()
    {
        enemyMelee.UnregisterListener(this);
    }

    public void OnEventRaised(GameObject target)
    {
        enemyMeleeResponse.Invoke(target);
    }
}
