/*
 * Subscribes to the assigned LoadoutHighlight_GE only while enabled and passes both raised
 * strings, in the same order, to the inspector-wired loadoutResponse.
 */
using UnityEngine;
using UnityEngine.Events;

public class LoadoutHighlight_GE_Listener : MonoBehaviour
{
    public LoadoutHighlight_GE loadout;
    public UnityEvent<string, string> loadoutResponse; // Marine name and weapon type

    private void OnEnable()
    {
        loadout.RegisterListener(this);
    }

    private void OnDisable()
    {
        loadout.UnregisterListener(this);
    }

    public void OnEventRaised(string marineName, string weaponType)
    {
        loadoutResponse.Invoke(marineName, weaponType);
    }
}
