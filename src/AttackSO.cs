/*
 * Plays a marine's attack clip facing its target, with the clip set chosen from a weapon type
 * string. It reuses the direction dictionaries of the linked AnimationSO and the angle helpers of
 * UtilitiesSO. Unlike idle and dodge, the facing is computed from the attacker's position toward
 * the target rather than read from a stored angle.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(menuName = "Scriptable Objects/Animations/AttackSO")]
public class AttackSO : ScriptableObject
{
    [SerializeField]
    private AnimationSO animSO;
    [SerializeField]
    private UtilitiesSO utils;
    [SerializeField]
    private StopMovingSO stopMoving;

    Animator anim;

    Dictionary<int, string> melee = new Dictionary<int, string>();
    Dictionary<int, string> rifle = new Dictionary<int, string>();
    Dictionary<int, string> pistol = new Dictionary<int, string>();
    Dictionary<int, string> grenade = new Dictionary<int, string>();

    void OnEnable()
    {

        // These are reference assignments, so the fields point at AnimationSO's own dictionaries
        // and the empty ones created by the initialisers are dropped.
        melee = animSO.meleeAnims;
        rifle = animSO.rifleAnims;
        pistol = animSO.pistolAnims;
        grenade = animSO.grenadeAnims;
    }

    public void AttackAnimCycle(GameObject attacker, Vector2 targetLoc, string weaponType)
    {
        anim = attacker.GetComponentInChildren<Animator>();
        attacker.GetComponent<Pathfinding.AIPath>().enabled = false;
        attacker.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
        float angle = utils.moveDir(attacker.transform.position, targetLoc);
        int X = utils.AngleNormalizer(angle);
        // Example: weaponType "Rifle" for Gesen with index 7 plays "RifleNE_Gesen". WO1 to WO3
        // reuse the rifle clips only for the names listed; any other name, or an unknown
        // weaponType, plays nothing after the unit has already been stopped.
        switch (weaponType)
        {
            case "Melee":
                anim.Play(melee[X] + attacker.name);
                break;
            case "Rifle":
                anim.Play(rifle[X] + attacker.name);
                break;
            case "Pistol":
                anim.Play(pistol[X] + attacker.name);
                break;
            case "WO1":
                switch (attacker.name)
                {
                    case "Adalon":
                        anim.Play(rifle[X] + attacker.name);
                        break;
                    case "Cernd":
                        anim.Play(rifle[X] + attacker.name);
                        break;
                    case "Gesen":
                        anim.Play(rifle[X] + attacker.name);
                        break;
                }
                break;
            case "WO2":
                if(attacker.name == "Gesen")
                {
                    anim.Play(rifle[X] + attacker.name);
                }
                break;
            case "WO3":
                if (attacker.name == "Gesen")
                {
                    anim.Play(rifle[X] + attacker.name);
                }
                break;
            case "Grenade":
                anim.Play(grenade[X] + attacker.name);
                break;
        }
    }
}
