/*
 * Turns calls from a marine's animation clips into sound playback, state-flag changes on
 * MarineStates and raised game events. Initialize must run before any other handler, since it
 * caches the Combat_Marines, Attack and MarineStates components and the Combat_Manager singleton
 * that most handlers use. Weapon sound keys are built from the parent object's name plus a suffix
 * such as "_Rifle" or "_WO2". The grenade handlers read the result and dud flag that Attack
 * stored, empty the shared grenade target list, and raise a blast event with a centre and radius
 * so the list can be filled again for this throw. The death handlers set the dying flag, place a
 * corpse and deactivate the marine.
 */
using UnityEngine;
using static Initiative;
using Pathfinding;
using UnityEngine.UI;
using TMPro;

public class AnimEvents_Marines : MonoBehaviour
{
    [SerializeField] private GameObject marine;
    [SerializeField] private GameObject combatObj;
    [SerializeField] private AnimationSO animSO;
    [SerializeField] private GameObject corpsePrefab;
    [SerializeField] private AudioManagerRandSO audioSO;
    [SerializeField] private StopMovingSO stopMoving;
    [SerializeField] private ListSO grenadeTargetList;
    [SerializeField] private ListSO unitList;
    [SerializeField] private GameStatesSO gameStates;
    private Combat_Marines combatMarines;
    private Attack attack;
    /// <summary>
    /// Reused by IdleCall on every call; StopMoving builds its own local instance instead.
    /// </summary>
    private MovementEventData moveData;
    private MarineStates marineStates;
    private Combat_Manager combatManager;
    public IdleAnim_GE idleAnim;
    public GrenadeAttack_GE grenadeAttackGE;

    public StopMoving_GE stopMovingGE;

    public void Initialize()
    {
        combatMarines = combatObj.GetComponent<Combat_Marines>();
        attack = combatObj.GetComponentInChildren<Attack>();
        moveData = new MovementEventData();
        marineStates = marine.GetComponent<MarineStates>();
        combatManager = Combat_Manager.Instance;
    }

    public void MeleeSound()
    {
        // Keys the melee sound on marine.name, while the other weapon sounds key on this object's
        // parent name.
        audioSO.PlayTearsWeaponSounds(marine.name + "_Melee");
    }

    public void RifleSound()
    {
        // The parent name picks the sound family and the loadout's weaponType picks the variant:
        // parent "Gesen" with "WO3" plays "Gesen_WO3", while parent "Adalon" with "WO2" falls
        // through to "Adalon_Rifle".
        string marineBase = gameObject.transform.parent.name;
        string weaponType = marine.GetComponentInChildren<Loadout>().weaponData.weaponType;
        switch (marineBase)
        {
            case "Gesen":
                switch (weaponType)
                {
                    case "WO1":
                        WO1Sound();
                        return;
                    case "WO2":
                        WO2Sound();
                        return;
                    case "WO3":
                        WO3Sound();
                        return;
                    // A Gesen weapon type with no case of its own uses the WO1 sound.
                    default:
                        WO1Sound();
                        return;
                }
            case "Adalon":
                switch (weaponType)
                {
                    case "WO1":
                        WO1Sound();
                        return;
                    default:
                        audioSO.PlayTearsWeaponSounds(marineBase + "_Rifle");
                        return;
                }
            default:
                audioSO.PlayTearsWeaponSounds(marineBase + "_Rifle");
                return;
        }
    }

    public void PistolSound()
    {
        audioSO.PlayTearsWeaponSounds(gameObject.transform.parent.name + "_Pistol");
    }

    public void WO1Sound()
    {
        audioSO.PlayTearsWeaponSounds(gameObject.transform.parent.name + "_WO1");
    }

    public void WO2Sound()
    {
        audioSO.PlayTearsWeaponSounds(gameObject.transform.parent.name + "_WO2");
    }

    public void WO3Sound()
    {
        audioSO.PlayTearsWeaponSounds(gameObject.transform.parent.name + "_WO3");
    }

    public void GrenadeSound()
    {
        // dud is set only on Attack's crit-miss branch; while it is true, "Clank" plays whatever
        // the weapon is.
        if (!attack.GetDud())
        {
            Loadout loadout = marine.GetComponentInChildren<Loadout>();
            // Only these weapon names play an explosion; any other grenade name plays nothing.
            if (loadout.weaponData.weaponName == "Frag Grenade" || loadout.weaponData.weaponName == "Fragstorm Grenade Launcher")
            {
                audioSO.PlayTearsWeaponSounds("Frag_Grenade");
            }
            if (loadout.weaponData.weaponName == "Krak Grenade")
            {
                audioSO.PlayTearsWeaponSounds("Krak_Grenade");
            }
        }
        else
        {
            audioSO.PlayTearsWeaponSounds("Clank");
        }
    }

    public void Tazok40mm()
    {
        audioSO.PlayTearsWeaponSounds("Gesen_WO2");
    }

    public void AttackingFalse()
    {
        marineStates.SetAttackingFalse();
    }

    public void StopMoving() // Calling stop moving events as part of event
    {
        MovementEventData moveData = new MovementEventData();
        moveData.mover = marine;
        stopMovingGE.Raise(moveData);
    }

    public void DodgingTrue()
    {
        marineStates.SetDodgingTrue();
    }

    public void DodgingFalse()
    {
        marineStates.SetDodgingFalse();
    }

    public void AttackResultsCycle()
    {
        // Only a marine present in unitList resolves its attack here; for any other marine no
        // damage, cooldown or next-attacker event follows from this call.
        if (unitList.gameObjectList.Contains(marine))
        {
            attack.AttackResultCycle();
        }
    }

    public void WeaponEffect()
    {
       combatMarines.WeaponEffect();
    }
    public void GrenadeArmedFalse()
    {
        combatMarines.SetGrenadeArmedFalse();
    }

    public void BlastRadiusOff()
    {
        // Finds GrenadeBlastRadius among the Combat_Manager object's children on every call.
        combatManager.GetComponentInChildren<GrenadeBlastRadius>().BlastRadiusOff(marine);
    }

    public void HyperfragRadiusOff()
    {
        combatManager.GetComponentInChildren<GrenadeBlastRadius>().HyperfragRadiusOff(marine);
    }

    public void GrenadeHitcheck()
    {
         attack.GrenadeLocationModifier();
    }

    /// <summary>
    /// Emptied first so the list holds only units found for this throw. The centre is the stored
    /// grenade location, which GrenadeHitcheck may already have scattered on a miss or crit miss if
    /// the clip calls it earlier.
    /// </summary>
    public void GrenadeTargetListPop()
    {
        grenadeTargetList.gameObjectList.Clear();
        Vector2 grenadeLoc = combatMarines.GetGrenadeTargetLoc();
        int blastRadius = marine.GetComponentInChildren<Loadout>().weaponData.blastRadius;
        grenadeAttackGE.Raise(grenadeLoc, blastRadius);
    }
    public void HyperfragTargetListPop()
    {
        Loadout loadout = marine.GetComponentInChildren<Loadout>();
        // Only WO2 weapons take this path; any other weapon type makes this call do nothing.
        if (loadout.weaponData.weaponType == "WO2")
        {
            grenadeTargetList.gameObjectList.Clear();
            int result = attack.GetResult();
            // On a miss the list stays empty and no blast is raised.
            if (result == Combat_Manager.MISS) //Miss
            {
                return;
            }
            else if (result == Combat_Manager.CRIT_MISS) // CritMiss
            {
                // A crit miss centres the blast on the firing marine itself.
                Vector2 grenadeLoc = (Vector2)marine.transform.position;
                int blastRadius = loadout.weaponData.blastRadius;
                grenadeAttackGE.Raise(grenadeLoc, blastRadius);
            }
            else // all hits
            {
                // Every hit result centres the blast on the current target, so the target must
                // still exist.
                Vector2 grenadeLoc = (Vector2)combatMarines.GetTargetObj().transform.position;
                int blastRadius = loadout.weaponData.blastRadius;
                grenadeAttackGE.Raise(grenadeLoc, blastRadius);
            }
        }
    }

    #region NonCombat Events
    public void SetHealingFalse()
    {
        // Finds the object named "Cernd" on every call and clears its Narthecium flag; both this
        // and SetCollectingFalse also end the marine's special move.
        GameObject cernd = GameObject.Find("Cernd");
        cernd.GetComponent<Narthecium>().SetHealingFalse();
        marineStates.SetSpecMoveFalse();
    }

    public void SetCollectingFalse()
    {
        GameObject cernd = GameObject.Find("Cernd");
        cernd.GetComponent<Narthecium>().SetCollectingFalse();
        marineStates.SetSpecMoveFalse();
    }

    public void CollectGeneseedSound()
    {
        audioSO.PlayMiscsounds("Geneseed_Extraction");
    }

    public void DyingTrue()
    {
        marineStates.SetDyingTrue();
    }

    public void SpawnCorpse()
    {
        // The corpse is placed at this object's position with no rotation.
        Vector2 spawnPos = (Vector2)transform.position;
        Instantiate(corpsePrefab, spawnPos, Quaternion.identity);
    }

    public void DisableMarine()
    {
        marine.SetActive(false);
    }

    #endregion

    public void DodgeAttackAnimCall(GameObject targetMarine)
    {
        // Every marine's handler receives this call; only the named target reacts, and only when
        // it is not dying, attacking, moving or in a special move.
        if (targetMarine == marine)
            {
                bool stateAttacking = marineStates.GetStateAttacking();
                bool stateMoving = marineStates.GetStateMoving();
                bool stateSpecMove = marineStates.GetStateSpecMove();
                if (!marineStates.GetStateDying() && !stateAttacking && !stateMoving && !stateSpecMove) animSO.DodgeAttack(marine);
            }
    }

    public void IdleCall()
    {
        // The delayed-AI flag is cleared only while the game is in combat.
        if (gameStates.GetCombat() && marineStates.GetDelayAIMoving())
        {
            marineStates.SetDelayAIFalse();
        }
        moveData.mover = marine;
        // Uses the facing angle that StopMovingSO holds for this marine's name, such as the one
        // Attack.AttackMethod stores, so the idle pose keeps that direction.
        moveData.angle = stopMoving.GetAngle(marine.name);
        idleAnim.Raise(moveData);
    }

    public void GetUpCall()
    {
        animSO.GetUp(marine);
    }
}
