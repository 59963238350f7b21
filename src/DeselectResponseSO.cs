/*
 * Handles deselection for marine objects by removing them from the shared selected list and
 * returning their selection circle and profile portrait to a muted green tint. The public
 * responses take a marine and a listener and act only when both are the same object, so each
 * listener that hears a broadcast changes only itself. DeselectAll passes the marine as its own
 * listener so that those checks pass.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(menuName = "Scriptable Objects/Selection/Deselect SO")]

public class DeselectResponseSO : ScriptableObject
{
    [SerializeField] ListSO unitList;
    [SerializeField] ListSO unitsSelected;

    [SerializeField] DeselectMarine_GE deselect;

    public void RemoveFromUnitsSelected(GameObject marine, GameObject listener)
    {
        // Compares by object reference, unlike the name comparison used in SelectedResponseSO.
        if (marine == listener)
        {
            unitsSelected.gameObjectList.Remove(marine);
        }
    }

    public void CircleColorChange(GameObject marine, GameObject listener)
    {
        if (marine == listener && unitList.gameObjectList.Contains(marine))
        {
            marine.GetComponent<SpriteRenderer>().color = new Color(0.23f, 0.376f, 0.239f, 1);
        }
    }

    public void ProfileColorChange(GameObject marine, GameObject listener)
    {
        if (marine == listener && unitList.gameObjectList.Contains(marine))
        {
            // The Image recoloured is on the fourth child of the spawned profile, matching the
            // child SelectedResponseSO turns green.
            marine.GetComponentInChildren<SpawnProfiles>().GetProfile().transform.GetChild(3).gameObject.GetComponent<UnityEngine.UI.Image>().color = new Color(0.23f, 0.376f, 0.239f, 1);
        }
    }

    /// <summary>
    /// Has no listener or list check of its own; DeselectAll checks unitList before calling it.
    /// </summary>
    private void ProfileDeselectAll(GameObject marine)
    {
        marine.GetComponentInChildren<SpawnProfiles>().GetProfile().transform.GetChild(3).gameObject.GetComponent<UnityEngine.UI.Image>().color = new Color(0.23f, 0.376f, 0.239f, 1);
    }

    public void DeselectAll(GameObject marine)
    {
        // Marines not in unitList are left untouched.
        if (unitList.gameObjectList.Contains(marine))
        {
            RemoveFromUnitsSelected(marine, marine);
            CircleColorChange(marine, marine);
            ProfileDeselectAll(marine);
        }
    }
}
