using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GrenadeThrow : MonoBehaviour
{
    [SerializeField] private ListSO unitsSelected;
    [SerializeField] private WeaponRangeDictSO blastRadiusDict;
    public GrenadeDraw_GE grenadeDraw;

    //checks if selected unit has grenades
    public bool GrenadeCheck()
    {
        // Only the first selected unit is checked, so the list must hold at least one unit.
        GameObject marine = unitsSelected.gameObjectList[0];
        Loadout marineLoadout = marine.GetComponentInChildren<Loadout>();
        string weaponType = marineLoadout.weaponData.weaponType;
        // The match is exact and case-sensitive against the weapon type string.
        if(weaponType == "Grenade")
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    //Sets grenade Armed to True on the combat script, raises event to show grenade radius
    public void GrenadeThrowCycle(Vector2 ray)
    {
        GameObject marine = unitsSelected.gameObjectList[0];
        Combat_Marines marineCombat = marine.GetComponentInChildren<Combat_Marines>();
        // The target is stored before the grenade is armed, so the armed state never has a stale
        // location.
        marineCombat.SetGrenadeLoc(ray);
        marineCombat.SetGrenadeArmedTrue();
        grenadeDraw.Raise(ray);
    }

    //coroutine call, turns off Blast radius spawned
    public void TurnOffRadius()
    {
        StartCoroutine(RadiusOff());
    }

    //Coroutine to let script finish math check before Blast radius is turned off
    private IEnumerator RadiusOff()
    {
        // Waiting one frame lets the rest of this frame's checks still see the blast radius before
        // it is hidden.
        yield return null;
        foreach(var radius in blastRadiusDict.GetDictionary())
        {
            GameObject blastRadius = radius.Value;
            // Each radius is only hidden, not destroyed, so it can be shown again later.
            blastRadius.GetComponent<SpriteRenderer>().enabled = false;
        }
    }
}
