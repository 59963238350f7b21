/*
 * Computes and displays a marine's current armor, lowered when several tyranids crowd it.
 * ArmorInitialization starts a coroutine that waits 0.1 s, then finds the profile's armor text and
 * shows the base value; UpdateArmorValue writes to that same text, so it must not run before the
 * coroutine has set it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class Armor_Marines : MonoBehaviour
{
    [SerializeField] private GameObject profileObj;
    [SerializeField] private ListSO tyranidList;
    [SerializeField] private UtilitiesSO utils;
    private int currentArmor;
    [SerializeField] private GameObject marine;
    private TextMeshProUGUI textMesh;
    [SerializeField] private MarineSO marineSO;

    public void ArmorInitialization()
    {
        StartCoroutine(StartingArmor());
    }

    public void UpdateArmorValue()
    {
        int numberOfModels = 0;
        // Counts every tyranid within 2 units of the marine.
        foreach (GameObject tyranid in tyranidList.gameObjectList)
        {
            {
                Vector2 marinePos = (Vector2)marine.transform.position;
                Vector2 tyranidPos = (Vector2)tyranid.transform.position;

                float distanceBetweenTargets = utils.DistanceToTarget(marinePos, tyranidPos);
                if (distanceBetweenTargets <= 2)
                {
                    numberOfModels++;
                }
            }
        }
        int baseArmor = marineSO.armor;
        // The first nearby tyranid costs nothing and each extra one costs 1. Base 4 with three
        // nearby gives 4 - 2 = 2; with none nearby, 4 + 1 = 5 is clamped back to 4; the result
        // never goes below 0.
        currentArmor = Mathf.Clamp(baseArmor - (numberOfModels - 1), 0, baseArmor);
        textMesh.text = currentArmor.ToString();
    }
    public int GetArmor()
    {
        return currentArmor;
    }

    private IEnumerator StartingArmor()
    {
        // The profile is fetched only after this wait.
        yield return new WaitForSeconds(0.1f);
        GameObject profile = profileObj.GetComponent<SpawnProfiles>().GetProfile();
        // The armor text lives under the profile's sixth child (index 5).
        textMesh = profile.transform.GetChild(5).GetComponentInChildren<TextMeshProUGUI>();
        textMesh.text = marineSO.armor.ToString();
    }
}
