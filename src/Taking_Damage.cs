using UnityEngine;

/// <summary>
/// Applies hits to one soldier's health and handles death when health drops below 1.
/// </summary>
public class Taking_Damage : MonoBehaviour
{
    // Persistent data objects with SOs
    [SerializeField]
    private TakingDamageSO takingDamage;
    [SerializeField]
    private MarineSO marineSO;

    // References
    [SerializeField]
    private GameObject marine;
    [SerializeField]
    private AudioManagerRandSO audioSO;
    [SerializeField]
    private GameObject profileObj;
    private SpawnProfiles spawnPr;
    [SerializeField]
    private ListSO unitList;
    [SerializeField]
    private ListSO withSanguinius;
    [SerializeField]
    private WoundSO woundSO;

    // GEs
    public DeathMarine_GE deathMarine;
    public NextAttacker_GE nextAttacker;

    private GameObject marineProfile;
    // If taken damage, substract the value from their health and update the occurred information SO
    private void Awake()
    {
        // Health and wounds are reset in Awake so they are ready before any hit arrives.
        marineSO.ResetHealthAtStart();
        marineSO.ResetWoundsAtStart();
    }
    // Loop this iteration based on the weapon data
    public void TakeDamage(GameObject damagedTarget, int damageIterations)
    {
        // Only a marine still in the unit list: a hit on one already dead (a critical hit raises
        // twice) would kill him again and toggle the game-over pause off.
        if (marine == damagedTarget && unitList.gameObjectList.Contains(marine))
        {
            // A chest wound at level 3 adds one extra health loss to each hit.
            if(marineSO.chestWound == 3)
            {
                DamageLoop(damageIterations + 1);
            }
            else
            {
                DamageLoop(damageIterations);
            }

            
        }
    }

    private void DamageLoop(int damageIterations)
    {
        spawnPr = profileObj.GetComponent<SpawnProfiles>();
        marineProfile = spawnPr.GetProfile();

        for (int i = 0; i < damageIterations; i++)
        {
            marineSO.LoseHealth();
            int health = marineSO.GetHealth();

            // On death the soldier moves from the unit list to withSanguinius, the profile gets
            // health 0, and further iterations are skipped.
            if (health < 1)
            {
                
                unitList.RemoveFromList(marine);
                withSanguinius.AddToList(marine);
                takingDamage.TakeDamageMarines(marine, marineProfile, 0);
                deathMarine.Raise(marine);
                break;
            }
            else
            {
                marineProfile = spawnPr.GetProfile();
                takingDamage.TakeDamageMarines(marine, marineProfile, health);
            }
        }

        // The hit sound and next-attacker event fire once after the loop, even on death.
        audioSO.AckGetHit(marine);
        nextAttacker.Raise();
    }

    public int GetHealth() { return marineSO.GetHealth(); }

    public void Wounded(GameObject wounded)
    {
        if (marine == wounded)
        {
            woundSO.ReceiveWoundCheck(marine);
        }
    }
}
