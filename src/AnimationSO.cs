/*
 * Holds direction-indexed animation clip names for marines and tyranids and plays them on a unit's
 * Animator. Most methods first stop pathfinding and make the body kinematic. OnEnable fills one
 * dictionary per action, keyed 0 to 8 by the direction index from utils.AngleNormalizer;
 * tyranidDeathAnims is keyed by tyranid type 1 to 6 instead. Marine methods read the unit's facing
 * from stopMoving.GetAngle by object name, so they show the direction last stored there, while
 * tyranid methods take the angle as an argument. Most clip names are built by appending a unit or
 * tyranid type name to a dictionary entry.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(menuName = "Scriptable Objects/Animations/Animation SO")]
public class AnimationSO : ScriptableObject
{
    /// <summary>
    /// Scratch reference overwritten by every play method; it only holds whichever Animator was
    /// used last and carries nothing from one call to the next.
    /// </summary>
    Animator anim;

    /// <summary>
    /// Keys 0 to 7 go round the compass (0 east, 2 south, 4 west, 6 north) and key 8 repeats east;
    /// values ending in an underscore are prefixes that callers complete with a unit or tyranid
    /// name.
    /// </summary>
    public Dictionary<int, string> walkAnims = new Dictionary<int, string>();
    public Dictionary<int, string> idleAnims = new Dictionary<int, string>();
    public Dictionary<int, string> meleeAnims = new Dictionary<int, string>();
    public Dictionary<int, string> rifleAnims = new Dictionary<int, string>();
    public Dictionary<int, string> pistolAnims = new Dictionary<int, string>();
    public Dictionary<int, string> grenadeAnims = new Dictionary<int, string>();
    public Dictionary<int, string> collectGeneseedAnims = new Dictionary<int, string>();
    public Dictionary<int, string> healingAnims = new Dictionary<int, string>();
    public Dictionary<int, string> dodgeAnims = new Dictionary<int, string>();
    public Dictionary<int, string> tyranidDeathAnims = new Dictionary<int, string>();
    public Dictionary<int, string> tyranidRangedAtkAnims = new Dictionary<int, string>();

    /// <summary>
    /// Supplies AngleNormalizer, which turns an angle into the 0 to 8 key used for every direction
    /// dictionary here.
    /// </summary>
    public UtilitiesSO utils;
    public AudioManagerRandSO audioSO;
    /// <summary>
    /// Per-unit facing store read by object name in the marine methods; MovingSO writes to it with
    /// SetAngle on each move.
    /// </summary>
    [SerializeField]
    private StopMovingSO stopMoving;

    /// <summary>
    /// Dictionary.Add throws on a key already present, so these fills assume every dictionary is
    /// empty when OnEnable runs.
    /// </summary>
    void OnEnable()
    {
        walkAnims.Add(0, "WalkEast_"); //east
        walkAnims.Add(7, "WalkNE_");//northeast
        walkAnims.Add(6, "WalkNorth_"); //north
        walkAnims.Add(5, "WalkNW_"); //northwest
        walkAnims.Add(4, "WalkWest_"); //west
        walkAnims.Add(3, "WalkSW_"); //southwest
        walkAnims.Add(2, "WalkSouth_"); //south
        walkAnims.Add(1, "WalkSE_"); //southeast
        // Key 8 duplicates key 0, so a lookup with 8 resolves to the east clip as well.
        walkAnims.Add(8, "WalkEast_");//east

        idleAnims.Add(0, "IdleEast_"); //east
        idleAnims.Add(7, "IdleNE_");//northeast
        idleAnims.Add(6, "IdleNorth_"); //north
        idleAnims.Add(5, "IdleNW_"); //northwest
        idleAnims.Add(4, "IdleWest_"); //west
        idleAnims.Add(3, "IdleSW_"); //southwest
        idleAnims.Add(2, "IdleSouth_"); //south
        idleAnims.Add(1, "IdleSE_"); //southeast
        idleAnims.Add(8, "IdleEast_");//east

        meleeAnims.Add(0, "MeleeEast_"); //east
        meleeAnims.Add(7, "MeleeNE_");//northeast
        meleeAnims.Add(6, "MeleeNorth_"); //north
        meleeAnims.Add(5, "MeleeNW_"); //northwest
        meleeAnims.Add(4, "MeleeWest_"); //west
        meleeAnims.Add(3, "MeleeSW_"); //southwest
        meleeAnims.Add(2, "MeleeSouth_"); //south
        meleeAnims.Add(1, "MeleeSE_"); //southeast
        meleeAnims.Add(8, "MeleeEast_");//east

        rifleAnims.Add(0, "RifleEast_"); //east
        rifleAnims.Add(7, "RifleNE_");//northeast
        rifleAnims.Add(6, "RifleNorth_"); //north
        rifleAnims.Add(5, "RifleNW_"); //northwest
        rifleAnims.Add(4, "RifleWest_"); //west
        rifleAnims.Add(3, "RifleSW_"); //southwest
        rifleAnims.Add(2, "RifleSouth_"); //south
        rifleAnims.Add(1, "RifleSE_"); //southeast
        rifleAnims.Add(8, "RifleEast_");//east

        pistolAnims.Add(0, "PistolEast_"); //east
        pistolAnims.Add(7, "PistolNE_");//northeast
        pistolAnims.Add(6, "PistolNorth_"); //north
        pistolAnims.Add(5, "PistolNW_"); //northwest
        pistolAnims.Add(4, "PistolWest_"); //west
        pistolAnims.Add(3, "PistolSW_"); //southwest
        pistolAnims.Add(2, "PistolSouth_"); //south
        pistolAnims.Add(1, "PistolSE_"); //southeast
        pistolAnims.Add(8, "PistolEast_");//east

        grenadeAnims.Add(0, "GrenadeEast_"); //east
        grenadeAnims.Add(7, "GrenadeNE_");//northeast
        grenadeAnims.Add(6, "GrenadeNorth_"); //north
        grenadeAnims.Add(5, "GrenadeNW_"); //northwest
        grenadeAnims.Add(4, "GrenadeWest_"); //west
        grenadeAnims.Add(3, "GrenadeSW_"); //southwest
        grenadeAnims.Add(2, "GrenadeSouth_"); //south
        grenadeAnims.Add(1, "GrenadeSE_"); //southeast
        grenadeAnims.Add(8, "GrenadeEast_");//east

        // Unlike the other direction sets, these names and the healing ones below have no trailing
        // underscore: GeneseedCollectionAnim and HealingAnim play them as they are, without a unit
        // name.
        collectGeneseedAnims.Add(0, "CollectGeneseedEast"); //east
        collectGeneseedAnims.Add(7, "CollectGeneseedNE");//northeast
        collectGeneseedAnims.Add(6, "CollectGeneseedNorth"); //north
        collectGeneseedAnims.Add(5, "CollectGeneseedNW"); //northwest
        collectGeneseedAnims.Add(4, "CollectGeneseedWest"); //west
        collectGeneseedAnims.Add(3, "CollectGeneseedSW"); //southwest
        collectGeneseedAnims.Add(2, "CollectGeneseedSouth"); //south
        collectGeneseedAnims.Add(1, "CollectGeneseedSE"); //southeast
        collectGeneseedAnims.Add(8, "CollectGeneseedEast");//east

        healingAnims.Add(0, "HealEast"); //east
        healingAnims.Add(7, "HealNE");//northeast
        healingAnims.Add(6, "HealNorth"); //north
        healingAnims.Add(5, "HealNW"); //northwest
        healingAnims.Add(4, "HealWest"); //west
        healingAnims.Add(3, "HealSW"); //southwest
        healingAnims.Add(2, "HealSouth"); //south
        healingAnims.Add(1, "HealSE"); //southeast
        healingAnims.Add(8, "HealEast");//east

        dodgeAnims.Add(0, "DodgeEast_"); //east
        dodgeAnims.Add(7, "DodgeNE_");//northeast
        dodgeAnims.Add(6, "DodgeNorth_"); //north
        dodgeAnims.Add(5, "DodgeNW_"); //northwest
        dodgeAnims.Add(4, "DodgeWest_"); //west
        dodgeAnims.Add(3, "DodgeSW_"); //southwest
        dodgeAnims.Add(2, "DodgeSouth_"); //south
        dodgeAnims.Add(1, "DodgeSE_"); //southeast
        dodgeAnims.Add(8, "DodgeEast_");//east

        tyranidRangedAtkAnims.Add(0, "RangedEast_"); //east
        tyranidRangedAtkAnims.Add(7, "RangedNE_");//northeast
        tyranidRangedAtkAnims.Add(6, "RangedNorth_"); //north
        tyranidRangedAtkAnims.Add(5, "RangedNW_"); //northwest
        tyranidRangedAtkAnims.Add(4, "RangedWest_"); //west
        tyranidRangedAtkAnims.Add(3, "RangedSW_"); //southwest
        tyranidRangedAtkAnims.Add(2, "RangedSouth_"); //south
        tyranidRangedAtkAnims.Add(1, "RangedSE_"); //southeast
        tyranidRangedAtkAnims.Add(8, "RangedEast_");//east

        // Keyed by tyranid type rather than direction; the same numbers 1 to 6 choose the name
        // suffix in MoveTyranids and IdleTyranids.
        tyranidDeathAnims.Add(1, "Death_Hormagaunt");
        tyranidDeathAnims.Add(2, "Death_Termagant");
        tyranidDeathAnims.Add(3, "Death_Warrior");
        tyranidDeathAnims.Add(4, "Death_Carnifex");
        tyranidDeathAnims.Add(5, "Death_Lictor");
        tyranidDeathAnims.Add(6, "Death_Neurothrope");

    }

    
    /// <summary>
    /// Stops pathfinding and makes the body kinematic before playing, so the unit stays put for the
    /// clip. The facing comes from the angle stopMoving holds for this object's name; the
    /// dictionary indexer throws if the normalised key is not 0 to 8.
    /// </summary>
    public void GeneseedCollectionAnim(GameObject cernd)
    {
        cernd.GetComponent<Pathfinding.AIPath>().enabled = false;
        string marineName = cernd.name;
        cernd.transform.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
        anim = cernd.GetComponentInChildren<Animator>();
        float angle = stopMoving.GetAngle(marineName);
        int X = utils.AngleNormalizer(angle);
        anim.Play(collectGeneseedAnims[X]);
    }

    /// <summary>
    /// Same sequence as GeneseedCollectionAnim with the heal set; for example, a stored angle that
    /// normalises to 5 plays "HealNW".
    /// </summary>
    public void HealingAnim(GameObject cernd)
    {
        cernd.GetComponent<Pathfinding.AIPath>().enabled = false;
        string marineName = cernd.name;
        cernd.transform.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
        anim = cernd.GetComponentInChildren<Animator>();
        float angle = stopMoving.GetAngle(marineName);
        int X = utils.AngleNormalizer(angle);
        anim.Play(healingAnims[X]);
    }

    /// <summary>
    /// Sets the body to Dynamic rather than kinematic so physics can move it during the fall, then
    /// plays "Fall_" followed by the object's name; no facing is used.
    /// </summary>
    public void FallAnim(GameObject marine)
    {
        marine.GetComponent<Pathfinding.AIPath>().enabled = false;
        marine.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Dynamic;
        anim = marine.GetComponentInChildren<Animator>();
        anim.Play("Fall_" + marine.name);
    }

    /// <summary>
    /// Counterpart to FallAnim: the body goes back to Kinematic, but AIPath stays disabled until
    /// something such as MovingSO.MoveCycle turns it on again.
    /// </summary>
    public void GetUp(GameObject marine)
    {
        marine.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
        anim = marine.GetComponentInChildren<Animator>();
        anim.Play("GetUp_" + marine.name);
    }

    /// <summary>
    /// Joins the stored facing with the unit name, so an object named Cernd at index 2 plays
    /// "DodgeSouth_Cernd".
    /// </summary>
    public void DodgeAttack(GameObject dodger)
    {
        dodger.GetComponent<Pathfinding.AIPath>().enabled = false;
        string marineName = dodger.name;
        dodger.transform.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
        anim = dodger.GetComponentInChildren<Animator>();
        float angle = stopMoving.GetAngle(marineName);
        int X = utils.AngleNormalizer(angle);
        anim.Play(dodgeAnims[X] + marineName);
    }

    /// <summary>
    /// Disables pathfinding but leaves the Rigidbody2D body type unchanged, then plays "Death_"
    /// plus the name, independent of facing.
    /// </summary>
    public void Death(GameObject victim)
    {
        victim.GetComponent<Pathfinding.AIPath>().enabled = false;
        string marineName = victim.name;
        anim = victim.GetComponentInChildren<Animator>();
        anim.Play("Death_" + marineName);
    }
    //handling for animations based on which tyranid is moving
    public void MoveTyranids(GameObject mover, float angle, int tyranidType)
    {
        // Searches the object and its children for the Animator and, unlike the other tyranid
        // methods, leaves AIPath and the body type alone. Example: index 6 and type 4 play
        // "WalkNorth_Carnifex"; a type outside 1 to 6 plays nothing.
        anim = mover.GetComponentInChildren<Animator>();
        int X = utils.AngleNormalizer(angle);
        switch (tyranidType)
        {
            case 1:
                anim.Play(walkAnims[X] + "Hormagaunt");
                break;
            case 2:
                anim.Play(walkAnims[X] + "Termagant");
                break;
            case 3:
                anim.Play(walkAnims[X] + "Warrior");
                break;
            case 4:
                anim.Play(walkAnims[X] + "Carnifex");
                break;
            case 5:
                anim.Play(walkAnims[X] + "Lictor");
                break;
            case 6:
                anim.Play(walkAnims[X] + "Neurothrope");
                break;
        }
    }

    public void IdleTyranids(GameObject mover, float angle, int tyranidType)
    {
        // Expects the object holding the Animator, whose parent holds AIPath and Rigidbody2D;
        // those are switched off on the parent so the unit stops where it is.
        anim = mover.GetComponent<Animator>();
        mover.transform.parent.gameObject.transform.GetComponent<Pathfinding.AIPath>().enabled = false;
        mover.transform.parent.gameObject.transform.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
        int X = utils.AngleNormalizer(angle);
        // Each case also stops that type's walking sound by the name "<Type>_Walk". An unknown
        // type changes neither clip nor sound, though the parent has already been stopped.
        switch (tyranidType)
        {
            case 1:
                anim.Play(idleAnims[X] + "Hormagaunt");
                audioSO.StopTyranidSounds("Hormagaunt_Walk");
                break;
            case 2:
                anim.Play(idleAnims[X] + "Termagant");
                audioSO.StopTyranidSounds("Termagant_Walk");
                break;
            case 3:
                anim.Play(idleAnims[X] + "Warrior");
                audioSO.StopTyranidSounds("Warrior_Walk");
                break;
            case 4:
                anim.Play(idleAnims[X] + "Carnifex");
                audioSO.StopTyranidSounds("Carnifex_Walk");
                break;
            case 5:
                anim.Play(idleAnims[X] + "Lictor");
                audioSO.StopTyranidSounds("Lictor_Walk");
                break;
            case 6:
                anim.Play(idleAnims[X] + "Neurothrope");
                audioSO.StopTyranidSounds("Neurothrope_Walk");
                break;
        }
    }

    public void MeleeTyranid(GameObject attacker, float angle, int tyranidType)
    {
        // Uses the same parent and child layout as IdleTyranids. Types 2 and 6 have no case, so
        // they are stopped but get no melee clip.
        attacker.transform.parent.gameObject.transform.GetComponent<Pathfinding.AIPath>().enabled = false;
        attacker.transform.parent.gameObject.transform.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
        anim = attacker.GetComponent<Animator>();
        int X = utils.AngleNormalizer(angle);
        switch (tyranidType)
        {
            case 1:
                anim.Play(meleeAnims[X] + "Hormagaunt");
                break;
            case 3:
                anim.Play(meleeAnims[X] + "Warrior");
                break;
            case 4:
                anim.Play(meleeAnims[X] + "Carnifex");
                break;
            case 5:
                anim.Play(meleeAnims[X] + "Lictor");
                break;
        }
    }

    public void RangedAtkTyranid(GameObject attacker, float angle, int tyranidType)
    {
        // Mirrors MeleeTyranid with the ranged set; here type 1 is the one left without a clip.
        attacker.transform.parent.gameObject.GetComponent<Pathfinding.AIPath>().enabled = false;
        attacker.transform.parent.gameObject.transform.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
        anim = attacker.GetComponent<Animator>();
        int X = utils.AngleNormalizer(angle);
        switch (tyranidType)
        {
            case 2:
                anim.Play(tyranidRangedAtkAnims[X] + "Termagant");
                break;
            case 3:
                anim.Play(tyranidRangedAtkAnims[X] + "Warrior");
                break;
            case 4:
                anim.Play(tyranidRangedAtkAnims[X] + "Carnifex");
                break;
            case 5:
                anim.Play(tyranidRangedAtkAnims[X] + "Lictor");
                break;
            case 6:
                anim.Play(tyranidRangedAtkAnims[X] + "Neurothrope");
                break;
        }
    }

    public void DeathTyranid(GameObject tyranid, int tyranidType)
    {
        anim = tyranid.GetComponent<Animator>();
        tyranid.transform.parent.gameObject.GetComponent<Pathfinding.AIPath>().enabled = false;
        tyranid.transform.parent.gameObject.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
        // Each case reads the death entry whose key equals tyranidType, so type 3 plays
        // "Death_Warrior". Any type outside 1 to 6 stops the unit and plays no clip.
        switch (tyranidType)
        {
            case 1:
                anim.Play(tyranidDeathAnims[1]);
                break;
            case 2:
                anim.Play(tyranidDeathAnims[2]);
                break;
            case 3:
                anim.Play(tyranidDeathAnims[3]);
                break;
            case 4:
                anim.Play(tyranidDeathAnims[4]);
                break;
            case 5:
                anim.Play(tyranidDeathAnims[5]);
                break;
            case 6:
                anim.Play(tyranidDeathAnims[6]);
                break;
        }
    }
}
