/*
 * Subscribes to next while enabled and invokes the parameterless nextesponse UnityEvent each time
 * the event is raised.
 */
using UnityEngine;
using UnityEngine.Events;


public class NextAttacker_GE_Listener : MonoBehaviour
{
    public NextAttacker_GE next;
    public UnityEvent nextesponse;


    private void OnEnable()
    {
        next.RegisterListener(this);
    }

    private void OnDisable()
    {
        next.UnregisterListener(this);
    }

    public void OnEventRaised()
    {
        nextesponse.Invoke();
    }
}
