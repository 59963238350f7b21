/*
 * Heals this object's own marine in two ways, each run as a coroutine that waits one frame first.
 * An in-battle heal adds health in up to four steps, capped at 12, and is blocked when chestWound
 * is above 1. An after-battle heal raises health to the next multiple of 4 and is blocked by any
 * chest wound. Each heal updates the MarineSO, then pushes the new value to the marine profile
 * through HealingSO.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Healing : MonoBehaviour
{
    [SerializeField]
    private HealingSO healingSO;
    [SerializeField]
    private GameObject profileObj;
    [SerializeField]
    private WhoAmI whoAmI;
    [SerializeField]
    private MarineSO marineSO;
    [SerializeField]
    private AudioManagerRandSO audioSO;

    private SpawnProfiles spawnPr;
    private GameObject marineProfile;

    public CombatDialogue_GE combatDialogue;

    public void HealingMethod(GameObject needsHealing)
    {
        // Heal requests for other marines are ignored, so one broadcast reaches only the matching
        // object.
        if (needsHealing == whoAmI.GetMe())
        {
            StartCoroutine(Heal(needsHealing));
        }
    }

    IEnumerator Heal(GameObject needsHealing)
    {
        yield return null;

        if (marineSO.chestWound > 1)
        {
            yield break;
        }

        audioSO.PlayMiscsounds("Healing_Marine");

        spawnPr = profileObj.GetComponent<SpawnProfiles>();
        marineProfile = spawnPr.GetProfile();

        // heals up to 4 points, never above 12
        for (int i = 0; i < 4; i++)
        {
            // The cap is checked on each pass, so a marine at 10 gains only 2 steps.
            if (whoAmI.GetHealth() < 12)
            {
                marineSO.GainHealth();
                healingSO.HealMarines(marineProfile, marineSO.GetHealth());
            }
        }

        // The message is raised even if no health was gained.
        combatDialogue.Raise("<color=#ff4d4d>" + needsHealing.name + "</color=#ff4d4d> was healed. Pyrros' pants that's good!" + "\n");
    }

    public void HealAfterBattle()
    {
        StartCoroutine(GenewroughtMight());
    }

    IEnumerator GenewroughtMight()
    {
        yield return null;

        if (marineSO.chestWound > 0)
        {
            yield break;
        }

        spawnPr = profileObj.GetComponent<SpawnProfiles>();
        marineProfile = spawnPr.GetProfile();

        // need to have a value between wounds on the profile to adjust for the heal
        // distance between wounds is 4 pts
        int currentHealth = whoAmI.GetHealth();
        // Health values 0, 4 and 8 pass this check and play the sound, but they match no branch
        // below, so health stays unchanged.
        if (currentHealth == 12)
        {
            yield break;
        }

        audioSO.PlayMiscsounds("gwm_heal");

        if (currentHealth < 4 && currentHealth > 0)
        {
            healingSO.GenewroughtMight(marineProfile, 4);
            marineSO.SetHealth(4);
        }
        // For example, a current health of 6 falls here and is set to 8.
        if (currentHealth > 4 && currentHealth < 8)
        {
            healingSO.GenewroughtMight(marineProfile, 8);
            marineSO.SetHealth(8);
        }
        if (currentHealth > 8 && currentHealth < 12)
        {
            healingSO.GenewroughtMight(marineProfile, 12);
            marineSO.SetHealth(12);
        }
    }    
}
