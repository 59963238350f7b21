/*
 * Registers with initEvent while enabled, unregisters on disable, and forwards each
 * CombatActionData to initResponse.
 */
using UnityEngine;
using UnityEngine.Events;

public class Initiative_GE_Listener : MonoBehaviour
{
    public Initiative_GE initEvent;
    public UnityEvent<CombatActionData> initResponse;


    /// <summary>
    /// Binds to the asset in initEvent at this moment.
    /// </summary>
    private void OnEnable()
    {
        initEvent.RegisterListener(this);
    }

    private void OnDisable()
    {
        initEvent.UnregisterListener(this);
    }

    public void OnEventRaised(CombatActionData combatActionData)
    {
        initResponse.Invoke(combatActionData);
    }
}
