/*
 * Shows and hides a blast-radius disk sprite for each unit. SpawnWeaponBlastRadiusDisks creates
 * one hidden disk per unit and records it in a shared dictionary keyed by that unit, so it must
 * run before any draw or hide call can find a disk. For the first selected marine, the two draw
 * coroutines size that marine's disk from its weapon's blastRadius. The disk goes either at a
 * mouse position or onto a target that Update then tracks each frame. The off methods only disable
 * the sprite renderer, so the disk objects are reused.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GrenadeBlastRadius : MonoBehaviour
{
    [SerializeField]
    private GameObject blastDisk;
    [SerializeField]
    private GameStatesSO gameStates;
    [SerializeField]
    private ListSO unitList;
    [SerializeField]
    private ListSO unitsSelected;
    [SerializeField]
    private WeaponRangeDictSO blastRadiusDict;

    /// <summary>
    /// While true, Update moves hyperfragDisk onto targetTyranid every frame; HyperfragDraw sets
    /// it, and only HyperfragRadiusOff clears it.
    /// </summary>
    private bool hyperfragFollow = false;
    private GameObject hyperfragDisk;
    private GameObject targetTyranid;

    private void Update()
    {
        if (hyperfragFollow)
        {
            hyperfragDisk.transform.position = targetTyranid.transform.position;
        }
    }

    public void SpawnWeaponBlastRadiusDisks()
    {
        foreach (GameObject unit in unitList.gameObjectList)
        {
            GameObject disk = Instantiate(blastDisk, unit.transform.position, Quaternion.identity);
            disk.name = unit.name + " Blast Radius";
            blastRadiusDict.AddToDict(unit, disk);
            // Disks start hidden at the unit's position and are enabled only by a draw coroutine.
            disk.GetComponent<SpriteRenderer>().enabled = false;
        }
    }

    public void BlastRadiusCycle(Vector3 mouseLoc)
    {
        StartCoroutine(DrawBlastRadius(mouseLoc));
    }

    public void HyperfragBlastCycle(GameObject target)
    {
        StartCoroutine(HyperfragDraw(target));
    }

    IEnumerator DrawBlastRadius(Vector3 mouseLoc)
    {
        // Only the first entry of the selection is used, so the selection must hold at least one
        // unit.
        GameObject marine = unitsSelected.gameObjectList[0];
        Loadout loadout = marine.GetComponentInChildren<Loadout>();

        // Nothing is drawn when grenade ammo is below 1 or the equipped weapon type is not
        // "Grenade".
        if (loadout.GrenadeAmmo() < 1 || loadout.weaponData.weaponType != "Grenade")
        {
            yield break;
        }
        yield return null;

        if (blastRadiusDict.GetDictionary().TryGetValue(marine, out GameObject value))
        {
            float radius = loadout.weaponData.blastRadius;
            // The scale is the diameter, so a blastRadius of 3 sets x and y to 6, with z left at
            // 1.
            value.transform.localScale = new Vector3(radius * 2, radius * 2, 1);
            value.transform.position = mouseLoc;
            value.GetComponent<SpriteRenderer>().enabled = true;
        }
    }

    IEnumerator HyperfragDraw(GameObject target)
    {
        GameObject marine = unitsSelected.gameObjectList[0];
        Loadout loadout = marine.GetComponentInChildren<Loadout>();
        // The target is stored before the ammo and weapon checks, so it is updated even when no
        // disk is drawn.
        targetTyranid = target;
        
        if (loadout.WO2Ammo() < 1 || loadout.weaponData.weaponType != "WO2")
        {
            yield break;
        }
        yield return null;

        if (blastRadiusDict.GetDictionary().TryGetValue(marine, out GameObject disk))
        {
            hyperfragDisk = disk;
            float radius = loadout.weaponData.blastRadius;
            disk.transform.localScale = new Vector3(radius * 2, radius * 2, 1);
            disk.transform.position = target.transform.position;
            // The follow flag is set before the sprite is enabled, and from then on Update keeps
            // the disk on the target.
            hyperfragFollow = true;
            disk.GetComponent<SpriteRenderer>().enabled = true;
        }
    }

    public void BlastRadiusOff(GameObject marine)
    {
        if (blastRadiusDict.GetDictionary().TryGetValue(marine, out GameObject value))
        {
            value.GetComponent<SpriteRenderer>().enabled = false;
        }
    }

    public void WeaponSwitchRadiusOff()
    {
        Dictionary<GameObject, GameObject> dict = blastRadiusDict.GetDictionary();

        List<GameObject> units = unitsSelected.gameObjectList;
        // Only selected units' disks are hidden here; TurnOffAllBlastRadius walks the full unit
        // list instead.
        foreach (GameObject unit in units)
        {
            if (dict.TryGetValue(unit, out GameObject value))
            {
                value.GetComponent<SpriteRenderer>().enabled = false;
            }
        }
    }

    public void HyperfragRadiusOff(GameObject marine)
    {
        if (blastRadiusDict.GetDictionary().TryGetValue(marine, out GameObject value))
        {
            value.GetComponent<SpriteRenderer>().enabled = false;
        }

        // Following stops even when the marine has no disk in the dictionary.
        hyperfragFollow = false;
    }

    public void RemoveFromDict(GameObject marine)
    {
        blastRadiusDict.RemoveFromDict(marine);
    }

    public void TurnOffAllBlastRadius()
    {
        Dictionary<GameObject, GameObject> dict = blastRadiusDict.GetDictionary();

        List<GameObject> units = unitList.gameObjectList;
        foreach (GameObject unit in units)
        {
            if (dict.TryGetValue(unit, out GameObject value))
            {
                value.GetComponent<SpriteRenderer>().enabled = false;
            }
        }
    }
}
