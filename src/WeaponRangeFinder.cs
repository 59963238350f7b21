/*
 * Creates a hidden range disk for each unit in the list and records it in a shared unit-to-disk
 * dictionary. During combat, the disks are shown only for selected units and only while the game
 * is paused. WeaponRangeCycle starts a coroutine that waits a frame and hides every disk. When
 * paused, it then sizes each selected marine's disk to twice its loaded weapon range and moves it
 * onto the marine; when not paused, it only hides them. TurnOffDisks hides all disks during a
 * paused combat.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class WeaponRangeFinder : MonoBehaviour
{
    [SerializeField] private GameObject rangeDisk;
    [SerializeField] private GameStatesSO gameStates;
    [SerializeField] private ListSO unitList;
    [SerializeField] private ListSO unitsSelected;
    [SerializeField] private WeaponRangeDictSO rangeDiskDict;

    public void SpawnWeaponRangeDisks()
    {
        foreach (GameObject unit in unitList.gameObjectList)
        {
            GameObject rD = Instantiate(rangeDisk, unit.transform.position, Quaternion.identity);
            rD.name = unit.name + " Range Disk";
            rangeDiskDict.AddToDict(unit, rD);
            rD.GetComponent<SpriteRenderer>().enabled = false;
        }
    }

    public void WeaponRangeCycle()
    {
        if(gameStates.GetCombat())
        {
            StartCoroutine(DrawWeaponRange());
        }
    }

    IEnumerator DrawWeaponRange()
    {
        // Waits one frame before reading any state, so changes made later in the same frame, such
        // as a new selection or pause, are seen.
        yield return null;
        var dict = rangeDiskDict.GetDictionary();

        if (gameStates.GetPause())
        {
            foreach (KeyValuePair<GameObject, GameObject> rD in dict)
            {
                rD.Value.GetComponent<SpriteRenderer>().enabled = false;
            }
            foreach (GameObject marine in unitsSelected.gameObjectList)
            {
                // Selected marines with no disk entry are skipped.
                if (dict.TryGetValue(marine, out GameObject rD))
                {
                    float range = marine.GetComponentInChildren<Loadout>().weaponData.range;
                    // Range is treated as a radius, so the disk is scaled to the diameter. For
                    // example, a range of 4 gives a scale of 8 by 8.
                    rD.transform.localScale = new Vector3(range * 2, range * 2, 1f);
                    rD.transform.position = marine.transform.position; // Follow marine
                    rD.GetComponent<SpriteRenderer>().enabled = true;
                }
            }
        }
        else
        {
            foreach (KeyValuePair<GameObject, GameObject> rD in dict)
            {
                rD.Value.GetComponent<SpriteRenderer>().enabled = false;
            }
        }
    }

    public void TurnOffDisks()
    {
        if (gameStates.GetCombat() && gameStates.GetPause())
        {
            var dict = rangeDiskDict.GetDictionary();
            foreach (KeyValuePair<GameObject, GameObject> rD in dict)
            {
                rD.Value.GetComponent<SpriteRenderer>().enabled = false;
            }
        }
    }

    public void RemoveFromDict(GameObject marine)
    {
        rangeDiskDict.RemoveFromDict(marine);
    }
}
