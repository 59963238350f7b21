/*
 * Joins the assigned Formation_GE while enabled and forwards each raised formation string
 * unchanged to formationResponse, which is set up in the inspector.
 */
using UnityEngine;
using UnityEngine.Events;

public class Formation_GE_Listener : MonoBehaviour
{
    public Formation_GE formation;
    public UnityEvent<string> formationResponse;

    private void OnEnable()
    {
        formation.RegisterListener(this);
    }

    private void OnDisable()
    {
        formation.UnregisterListener(this);
    }

    public void OnEventRaised(string form)
    {
        formationResponse.Invoke(form);
    }
}
