/*
 * Registers with sheet while enabled, unregisters when disabled, and invokes the parameterless
 * sheetResponse each time OnEventRaised is called.
 */
using UnityEngine;
using UnityEngine.Events;

public class CharSheet_GE_Listener : MonoBehaviour
{
    public CharSheet_GE sheet;
    public UnityEvent sheetResponse;


    private void OnEnable()
    {
        sheet.RegisterListener(this);
    }

    private void OnDisable()
    {
        sheet.UnregisterListener(this);
    }

    public void OnEventRaised()
    {
        sheetResponse.Invoke();
    }
}
