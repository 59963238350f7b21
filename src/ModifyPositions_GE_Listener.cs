/*
 * Joins the assigned ModifyPositions_GE while enabled and forwards each raised flag and slot
 * number unchanged to the inspector-wired modifyResponse.
 */
using UnityEngine;
using UnityEngine.Events;

public class ModifyPositions_GE_Listener : MonoBehaviour
{
    public ModifyPositions_GE modify;
    public UnityEvent<bool, int> modifyResponse;

    private void OnEnable()
    {
        modify.RegisterListener(this);
    }

    private void OnDisable()
    {
        modify.UnregisterListener(this);
    }

    public void OnEventRaised(bool up, int slotNum)
    {
        modifyResponse.Invoke(up, slotNum);
    }
}
