/*
 * Registers with populate while enabled and fires the parameterless populateResponse each time the
 * event is raised.
 */
using UnityEngine;
using UnityEngine.Events;

public class PopulateCombatants_GE_Listener : MonoBehaviour
{
    public PopulateCombatants_GE populate;
    public UnityEvent populateResponse;


    private void OnEnable()
    {
        populate.RegisterListener(this);
    }

    private void OnDisable()
    {
        populate.UnregisterListener(this);
    }

    public void OnEventRaised()
    {
        populateResponse.Invoke();
    }
}
