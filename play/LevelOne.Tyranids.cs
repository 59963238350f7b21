/*
 * Builds the six tyranid prefabs from the bioforms and bioformData tables and adds each one to the
 * encounter manager's CargoBayPool. It then sets up one encounter trigger whose spawn controller
 * draws from that pool at five spawn points. BuildTyranid turns one table row into a BioformsSO
 * and two TyranidWeaponsSO assets via TyranidWeapon, then builds a root with pathfinding speed,
 * directional sprite clips, and listeners that route to NonSynapse_Behavior and the death
 * component. Last, the combat log's receiver is attached to the HUD text named Combat Log.
 */
using System.Linq;
using TMPro;
using UnityEngine;

/// <summary>
/// The six tyranid prefabs (scene.md §3) with their bioform and weapon data and sprite clips (§7), the cargo bay pools,
/// one encounter trigger that spawns from them, and the combat log's receiver.
/// </summary>
public static partial class LevelOne
{
    /// <summary>
    /// Order matters here: a bioform's type number is its index plus 1, so Hormagaunt is 1 and
    /// Neurothrope is 6, and the rows of bioformData follow the same order.
    /// </summary>
    static readonly string[] bioforms = { "Hormagaunt", "Termagant", "Warrior", "Carnifex", "Lictor", "Neurothrope" };

    // Per type 1..6: health, armor, initiative, speed, hits on normal / synapse; melee and ranged weapon
    // (name, min, max, damage iterations, range, armorPen, crit, cooldown).
    static readonly (int hp, int armor, int init, float speed, int hit, int hitSyn,
        (string, int, int, int, int, int, int, float) melee, (string, int, int, int, int, int, int, float) ranged)[] bioformData =
    {
        (6, 1, 4, 3f, 10, 8, ("Scything Talons", 2, 5, 1, 1, 0, 19, 2f), ("Scything Talons", 2, 5, 1, 1, 0, 19, 2f)),
        (6, 1, 3, 2.5f, 11, 9, ("Claws", 1, 3, 1, 1, 0, 20, 2f), ("Fleshborer", 2, 5, 1, 6, 0, 19, 2.5f)),
        (12, 3, 3, 2.5f, 9, 7, ("Boneswords", 3, 7, 1, 1, 1, 19, 2f), ("Deathspitter", 3, 6, 1, 8, 1, 19, 2.5f)),
        (24, 5, 1, 1.5f, 10, 8, ("Crushing Claws", 4, 10, 2, 1, 3, 19, 3f), ("Bio-plasma", 3, 8, 1, 5, 2, 19, 3f)),
        (14, 2, 5, 3.5f, 8, 6, ("Rending Claws", 3, 8, 1, 1, 2, 18, 2f), ("Flesh Hooks", 2, 5, 1, 4, 0, 19, 2f)),
        (10, 2, 2, 2f, 10, 8, ("Claws", 1, 3, 1, 1, 0, 20, 2f), ("Warp Blast", 3, 7, 1, 7, 2, 19, 3f)),
    };

    /// <summary>
    /// The encounter manager must already carry a CargoBayPool. Each pool entry is tagged with the
    /// bioform's name, holds 4 of them and is filled from BuildTyranid(i + 1).
    /// </summary>
    static void BuildTyranids(LevelOne_SceneLoad load)
    {
        GameObject em = Kit.Get<GameObject>(load, "encounterManager");
        CargoBayPool pool = em.GetComponent<CargoBayPool>();
        for (int i = 0; i < bioforms.Length; i++)
        {
            pool.pools.Add(new CargoBayPool.Pool { tag = bioforms[i], prefab = BuildTyranid(i + 1), size = 4, amoutPerSpawn = 1 });
        }

        // One trigger south of the drop point; it spawns from the pool at the encounter manager's spawn points.
        GameObject trigger = Box(em, "Encounter Trigger", "Default", new Vector2(0, -7), new Vector2(4, 2), true).gameObject;
        TyranidSpawnController spawner = Add<TyranidSpawnController>(trigger);
        Kit.Set(spawner, "pool", pool);
        // Takes the encounter manager's first five children as spawn points. ToArray runs the
        // query immediately, so at least five children must exist at this point.
        Kit.Set(spawner, "spawnPoints", Enumerable.Range(0, 5).Select(i => em.transform.GetChild(i).gameObject).ToArray());
        Add<EncounterTrigger>(trigger, ("spawnCap", 1), ("tySpawnController", spawner));

        // Passing true makes the search include inactive objects, and First throws if no TMP_Text
        // is named Combat Log.
        GameObject log = hud.GetComponentsInChildren<TMP_Text>(true).First(t => t.name == "Combat Log").gameObject;
        // In Unity, components added to an inactive object run Awake and OnEnable only at
        // SetActive(true), so these run after the listener and CombatLog are attached with logText
        // set.
        log.SetActive(false);
        // C# evaluates the receiver before the AddListener argument, so the listener is added
        // before CombatLog. Each combat dialogue event then reaches AddLine.
        Add<CombatDialogue_GE_Listener>(log).combatDialogueResponse.AddListener(Add<CombatLog>(log, ("logText", log.GetComponent<TMP_Text>())).AddLine);
        log.SetActive(true);
    }

    static TyranidWeaponsSO TyranidWeapon(string type, string weaponType, (string name, int min, int max, int damage, int range, int pen, int crit, float cooldown) w)
    {
        // The asset name joins bioform and weapon type, e.g. "Carnifex Melee", and the tuple below
        // copies all nine fields from the table row at once.
        TyranidWeaponsSO so = Kit.Asset<TyranidWeaponsSO>(type + " " + weaponType);
        (so.weaponName, so.weaponType, so.minDamage, so.maxDamage, so.damage, so.range, so.armorPen, so.critThreatRange, so.cooldown)
            = (w.name, weaponType, w.min, w.max, w.damage, w.range, w.pen, w.crit, w.cooldown);
        return so;
    }

    static GameObject BuildTyranid(int type)
    {
        string t = bioforms[type - 1];
        // type is 1-based, so only 1 to 6 are valid and any other value throws on these lookups.
        // Synapse is set only for types 3 and 6, Warrior and Neurothrope.
        var d = bioformData[type - 1];
        BioformsSO so = Kit.Asset<BioformsSO>(t);
        (so.bioformName, so.type, so.health, so.armor, so.initiative, so.speed, so.hitsOnNormal, so.hitsOnSynapse, so.synapse)
            = (t, type, d.hp, d.armor, d.init, d.speed, d.hit, d.hitSyn, type == 3 || type == 6);
        (so.meleeAttack, so.rangedAttack) = (t + "_Melee", t + "_Ranged");

        GameObject root = Actor(t, "Tyranid", "Tyranid", new Color(0.8f, 0.1f, 0.1f, 1));
        // The root from Actor must already hold an AIPath, or GetComponent returns null and this
        // line throws. Carnifex, for example, gets a maxSpeed of 1.5.
        root.GetComponent<Pathfinding.AIPath>().maxSpeed = d.speed;
        Tyranid_States states = Add<Tyranid_States>(root);
        WhoAmITy whoAmI = Add<WhoAmITy>(root);
        BioformType bioform = Add<BioformType>(root, ("bioform", so),
            ("meleeWeapon", TyranidWeapon(t, "Melee", d.melee)), ("rangedWeapon", TyranidWeapon(t, "Ranged", d.ranged)));
        Add<CollideWithMarine>(root);
        InitiativeTy init = Add<InitiativeTy>(root, ("bioformSO", so), ("whoAmI", whoAmI));

        GameObject sprite = Part(root, "Sprite");
        GameObject listeners = Part(root, "Listeners");
        // The target marker's renderer starts disabled.
        Part(root, "Target Marker").AddComponent<SpriteRenderer>().enabled = false;
        sprite.AddComponent<SpriteRenderer>().sprite = Sprite.Create(t);
        Animator anim = sprite.AddComponent<Animator>();
        Add<Animation_Methods_Ty>(sprite, ("whoAmITy", whoAmI));
        Add<AnimEvents_Tyranids>(sprite, ("bioform", so), ("bioformType", bioform), ("tyStates", states));
        TyranidUnitDeath death = Add<TyranidUnitDeath>(sprite, ("bioform", bioform));
        NonSynapse_Behavior nsb = Add<NonSynapse_Behavior>(sprite, ("tyStates", states), ("bioform", bioform), ("whoAmI", whoAmI),
            ("animMethods", sprite), ("initTy", init));
        foreach (string dir in marineDirections)
        {
            // Walk clips bypass MarineClip and place their single WalkSound event at time 0, the
            // clip's start rather than its end.
            anim.AddClip("Walk" + dir + "_" + t, 1f, (0f, "WalkSound"));
            MarineClip(anim, "Idle" + dir + "_" + t, 1f);
            // Melee clips are built only for Hormagaunt, Warrior, Carnifex and Lictor, and ranged
            // clips for all but Hormagaunt. So Termagant and Neurothrope get only ranged clips,
            // and types 3 to 5 get both.
            if (type == 1 || type == 3 || type == 4 || type == 5)
            {
                MarineClip(anim, "Melee" + dir + "_" + t, 0.6f, "AttackingTrue", "MeleeAttackSound", "AttackingFalse", "IdleCall");
            }
            if (type != 1)
            {
                MarineClip(anim, "Ranged" + dir + "_" + t, 0.6f, "AttackingTrue", "RangedAttackSound", "AttackingFalse", "IdleCall");
            }
        }
        // The four death events fall at 0.25, 0.5, 0.75 and 1 s, ending with DeathCycle.
        MarineClip(anim, "Death_" + t, 1f, "DyingTrue", "DeathRattle", "DyingFalse", "DeathCycle");

        // The death listener sits on the sprite child next to the death component, while the other
        // event listeners sit on the Listeners child and route to NonSynapse_Behavior.
        Add<DeathTyranid_GE_Listener>(sprite).deadTyranidResponse.AddListener(death.UnitDeath);
        Add<SpawnTyranids_GE_Listener>(listeners).spawnTyranidResponse.AddListener(nsb.InitializeTyranid);
        Add<TakeTurn_GE_Listener>(listeners).takeTurnresponse.AddListener(nsb.CombatLoop);
        Add<Surround_GE_Listener>(listeners).surroundResponse.AddListener(nsb.SetSurroundData);
        Add<WeaponCooldown_GE_Listener>(listeners).cooldownResponse.AddListener(nsb.WeaponCooldownEnd);
        Add<GrenadeAttack_GE_Listener>(listeners).attackResponse.AddListener(nsb.GrenadeTargetCheck);
        Add<FindTargets_GE_Listener>(listeners).findTargetsResponse.AddListener(nsb.FindTargets);
        Add<GiveOrders_GE_Listener>(listeners).ordersResponse.AddListener(nsb.ResumeCombatLoop);
        Add<TyranidCheckTarget_GE_Listener>(listeners).checkResponse.AddListener(nsb.DoIHaveATarget);
        Add<AttackNearest_GE_Listener>(listeners).attackNearestResponse.AddListener(nsb.AttackNearestMarine);
        return root;
    }
}
