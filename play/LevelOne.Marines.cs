/*
 * Builds the five marine prefabs at level setup. BuildMarines first sets the reticle asset's
 * sprite prefab and builds the weapons that several marines share. It then calls BuildMarine once
 * per marine with a slot position, stats and a seven-entry loadout. BuildMarine fills a MarineSO,
 * adds child objects under the root, attaches the gameplay components with their references,
 * generates the body's directional clips through MarineClip and wires each global-event listener
 * to its handler. BuildCorpse makes the matching corpse with its geneseed item, which is handed to
 * the body's animation-event component. The finished roots are kept in marinePrefabs.
 */
using UnityEngine;

/// <summary>
/// The five marine prefabs (scene.md §2): root, body, teleport, FOV, FindTargets, combat, loadout and
/// intermediate-move children, their listeners and the body's animation clips (§7); one corpse prefab each.
/// Asset fields not set here are filled by Wire (LevelOne.Managers.cs).
/// </summary>
public static partial class LevelOne
{
    /// <summary>
    /// Filled by BuildMarines in slot order, Cernd (slot 1) to Gesen (slot 5), and null until that
    /// runs.
    /// </summary>
    static GameObject[] marinePrefabs;

    /// <summary>
    /// Direction suffixes for clip names, also reused for the tyranid clips; a clip name is kind +
    /// direction + "_" + unit name, e.g. "RifleNW_Adalon".
    /// </summary>
    static readonly string[] marineDirections = { "East", "NE", "North", "NW", "West", "SW", "South", "SE" };

    // Per direction: state prefix, clip length, events in order (§7).
    static readonly (string kind, float length, string[] events)[] marineClips =
    {
        ("Walk", 1f, new string[0]),
        ("Idle", 1f, new string[0]),
        ("Melee", 0.6f, new[] { "MeleeSound", "WeaponEffect", "AttackResultsCycle", "AttackingFalse", "IdleCall" }),
        ("Rifle", 0.6f, new[] { "RifleSound", "HyperfragTargetListPop", "WeaponEffect", "AttackResultsCycle", "HyperfragRadiusOff", "AttackingFalse", "IdleCall" }),
        ("Pistol", 0.6f, new[] { "PistolSound", "WeaponEffect", "AttackResultsCycle", "AttackingFalse", "IdleCall" }),
        ("Grenade", 0.9f, new[] { "GrenadeHitcheck", "GrenadeTargetListPop", "GrenadeSound", "AttackResultsCycle", "WeaponEffect", "GrenadeArmedFalse", "BlastRadiusOff", "AttackingFalse", "IdleCall" }),
        ("Dodge", 0.5f, new[] { "DodgingTrue", "DodgingFalse", "IdleCall" }),
    };

    /// <summary>
    /// Shared weapons are built once, and the same asset object is passed to each marine that
    /// carries it: the knife and bolt pistol go to several marines, and frag goes to Cernd, Anarg
    /// and Gesen. Each BuildMarine call ends with exactly seven weapons, mapped by position to the
    /// loadout slots.
    /// </summary>
    static void BuildMarines()
    {
        // The reticle asset set here is fetched again in BuildMarine for the right-click move and
        // stop listeners.
        Kit.Set(Asset<ReticleSingleMarineSO>(), "reticle", SpritePrefab("Reticle", Color.green));
        // After the name come range, armor penetration, min and max damage, critical threat range
        // and cooldown, then the optional max ammo and blast radius. Frag is range 6, 2 to 6
        // damage, a crit on 19, a 3-second cooldown, 3 ammo and blast radius 2.
        BaseWeaponSO frag = MarineWeapon<GrenadeLAoE_Weapon>("Frag Grenade", 6, 0, 2, 6, 19, 3f, 3, 2);
        BaseWeaponSO krak = MarineWeapon<GrenadeLAoE_Weapon>("Krak Grenade", 6, 3, 4, 9, 19, 3f, 2, 1);
        BaseWeaponSO fragstorm = MarineWeapon<GrenadeLAoE_Weapon>("Fragstorm Grenade Launcher", 8, 0, 2, 6, 19, 3f, 4, 2);
        BaseWeaponSO boltPistol = MarineWeapon<PistolSTSD_Weapon>("Bolt Pistol", 5, 1, 2, 6, 20, 1.5f, 12);
        // Max ammo and blast radius are left at their default of 0, so MarineWeapon writes neither
        // field for the knife.
        BaseWeaponSO knife = MarineWeapon<MeleeSTSD_Weapon>("Combat Knife", 2, 0, 1, 5, 19, 1.5f);
        BaseWeaponSO boltgun = MarineWeapon<RifleSTSD_Weapon>("Boltgun", 8, 1, 3, 8, 20, 2f, 30);

        marinePrefabs = new[]
        {
            BuildMarine("Cernd", 1, 4, 3, "Pistol", "The Emperor's gift is returned to the Chapter.",
                MarineWeapon<MeleeSTSD_Weapon>("Chainsword", 2, 1, 2, 7, 19, 2f), null, boltPistol,
                MarineWeapon<WO1STSDWeapon>("Narthecium", 2, 0, 1, 3, 20, 3f, 3), null, null, frag),
            BuildMarine("Adalon", 2, 4, 4, "Rifle", "My bolter falls silent, brothers.",
                knife, boltgun, boltPistol, MarineWeapon<WO1STSDWeapon>("Boltgun Burst", 8, 1, 4, 10, 19, 3f, 30), null, null, krak),
            BuildMarine("Anarg", 3, 5, 2, "Melee", "The Rage takes me... for Sanguinius!",
                MarineWeapon<MeleeSTSD_Weapon>("Chainaxe", 2, 2, 3, 9, 18, 2f), null, null, null, null, null, frag),
            BuildMarine("Tazok", 4, 5, 1, "Rifle", "Hold the line without me.",
                MarineWeapon<MeleeSTSD_Weapon>("Power Fist", 2, 3, 4, 10, 19, 3f),
                MarineWeapon<RifleSTSD_Weapon>("Heavy Bolter", 10, 2, 4, 10, 20, 3f, 20), null, null, null, null, fragstorm),
            BuildMarine("Gesen", 5, 3, 3, "WO1", "One last shot, and the dark.",
                knife, null, boltPistol, MarineWeapon<WO1STSDWeapon>("Stalker Bolt Rifle", 12, 2, 3, 9, 18, 2.5f, 15),
                MarineWeapon<WO2STAoE_Weapon>("Hyperfrag Rounds", 10, 0, 2, 6, 19, 3f, 5, 2),
                MarineWeapon<WO3STSD_Weapon>("Kraken Rounds", 12, 3, 3, 9, 19, 3f, 5), frag),
        };
    }

    /// <summary>
    /// Fetches the asset named after the weapon and copies the stats into it. proximityPenalty is
    /// true only for RifleSTSD_Weapon types, here the Boltgun and Heavy Bolter. maxAmmo and
    /// blastRadius are written only when above 0, so passing 0 leaves what the asset already holds.
    /// Any blast radius also sets damageIterations to 1.
    /// </summary>
    static BaseWeaponSO MarineWeapon<T>(string name, int range, int armorPen, int minDmg, int maxDmg, int crit, float cooldown,
        int maxAmmo = 0, int blastRadius = 0) where T : BaseWeaponSO
    {
        T w = Kit.Asset<T>(name);
        w.weaponName = name;
        w.range = range;
        w.armorPen = armorPen;
        w.minDmg = minDmg;
        w.maxDmg = maxDmg;
        w.criticalThreatRange = crit;
        w.cooldown = cooldown;
        w.proximityPenalty = w is RifleSTSD_Weapon;
        w.image = Sprite.Create(name);
        if (maxAmmo > 0)
        {
            Kit.Set(w, "maxAmmo", maxAmmo);
        }
        if (blastRadius > 0)
        {
            Kit.Set(w, "blastRadius", blastRadius);
            Kit.Set(w, "damageIterations", 1);
        }
        return w;
    }

    // Slots in Loadout order: melee, rifle, pistol, WO1, WO2, WO3, grenade; null = the "Blank" slot.
    static GameObject BuildMarine(string n, int slot, int armor, int initiative, string preferredWeapon, string epitaph, params BaseWeaponSO[] slots)
    {
        // Every marine gets health 12 and speed 3; only armor, initiative, preferred weapon and
        // epitaph differ. Sound and sprite names come from n, e.g. "Cernd_Walk" and
        // "Cernd_Portrait".
        MarineSO so = Kit.Asset<MarineSO>(n);
        so.health = 12;
        so.armor = armor;
        so.initiative = initiative;
        so.startingSpeed = 3f;
        so.preferredWeapon = preferredWeapon;
        so.epitaph = epitaph;
        so.walkSound = n + "_Walk";
        so.portrait = Sprite.Create(n + "_Portrait");
        so.characterSheetPortrait = Sprite.Create(n + "_CharacterSheet");

        GameObject root = Actor(n, "Circle", "Marine", new Color(0.23f, 0.376f, 0.239f, 1));

        // Sprite carries the body renderer and animator, AttackMove and Attack sit under Combat,
        // and the other children hang directly off root.
        GameObject body = Part(root, "Sprite");
        GameObject teleport = Part(root, "Teleport");
        GameObject fov = Part(root, "FOV");
        GameObject findTargetsObj = Part(root, "FindTargets");
        GameObject combatObj = Part(root, "Combat");
        GameObject attackMoveObj = Part(combatObj, "AttackMove");
        GameObject attackObj = Part(combatObj, "Attack");
        GameObject loadoutObj = Part(root, "Loadout");
        GameObject intermediateObj = Part(root, "Intermediate");

        // Several components below get root itself for their marine, profileObj and walkObj
        // fields, and many take whoAmI, so it is created first.
        WhoAmI whoAmI = Add<WhoAmI>(root, ("marineSO", so), ("slotPosition", slot));
        MarineStates states = Add<MarineStates>(root);
        CircleColorChange circle = Add<CircleColorChange>(root);
        Add<ExplosionResponse>(root);
        SpawnProfiles profiles = Add<SpawnProfiles>(root, ("marineSO", so), ("profilePrefab", profilePrefab), ("marine", root));
        Armor_Marines armorMarines = Add<Armor_Marines>(root, ("profileObj", root), ("marine", root), ("marineSO", so));
        Taking_Damage takingDamage = Add<Taking_Damage>(root, ("marineSO", so), ("marine", root), ("profileObj", root));
        MarineDeath death = Add<MarineDeath>(root, ("marine", root), ("profileObj", root), ("marineSO", so), ("walkObj", root));
        Healing healing = Add<Healing>(root, ("profileObj", root), ("whoAmI", whoAmI), ("marineSO", so));
        Initiative init = Add<Initiative>(root, ("marineSO", so), ("whoAmI", whoAmI));
        Stuck_Marines stuck = Add<Stuck_Marines>(root, ("whoAmI", whoAmI));
        WalkSoundPause walk = Add<WalkSoundPause>(root, ("marineSO", so), ("whoAmI", whoAmI));

        // A null entry in slots is replaced with this Blank weapon, so every loadout field gets a
        // weapon. slots must hold at least seven entries, or indexing slots[6] throws.
        BlankSlotWeaponSO blank = Kit.Asset<BlankSlotWeaponSO>("Blank");
        blank.weaponName = "Blank";
        blank.weaponType = "Blank";
        Loadout loadout = Add<Loadout>(loadoutObj, ("melee", slots[0] ?? blank), ("rifle", slots[1] ?? blank), ("pistol", slots[2] ?? blank),
            ("wo1", slots[3] ?? blank), ("wo2", slots[4] ?? blank), ("wo3", slots[5] ?? blank), ("grenade", slots[6] ?? blank),
            ("marine", root), ("marineSO", so), ("marineStates", states));
        // Combat is created after Loadout because it takes the loadout reference, and AttackMove
        // and Attack come after Combat for the same reason.
        Combat_Marines combat = Add<Combat_Marines>(combatObj, ("marine", root), ("loadout", loadout), ("attackMoveObj", attackMoveObj),
            ("attackObj", attackObj), ("init", init), ("marineSO", so));
        Add<AttackMove>(attackMoveObj, ("marine", root), ("combatMarines", combat), ("loadout", loadout));
        Add<Attack>(attackObj, ("marine", root), ("combatMarines", combat), ("loadout", loadout), ("marineSO", so));

        body.AddComponent<SpriteRenderer>().sprite = Sprite.Create(n);
        Animator bodyAnim = body.AddComponent<Animator>();
        // BuildCorpse runs here, once per marine, and its corpse prefab goes to the component that
        // receives the body clips' events.
        AnimEvents_Marines animEvents = Add<AnimEvents_Marines>(body, ("marine", root), ("combatObj", combatObj),
            ("corpsePrefab", BuildCorpse(n)));
        // Eight directions times seven clip kinds gives 56 clips per marine, plus the Fall, GetUp
        // and Death clips below.
        foreach (string d in marineDirections)
        {
            foreach ((string kind, float length, string[] events) in marineClips)
            {
                MarineClip(bodyAnim, kind + d + "_" + n, length, events);
            }
        }
        // The single event of each of these two clips fires at the clip's end: GetUpCall at 0.8 s
        // and IdleCall at 0.6 s.
        MarineClip(bodyAnim, "Fall_" + n, 0.8f, "GetUpCall");
        MarineClip(bodyAnim, "GetUp_" + n, 0.6f, "IdleCall");
        // DyingTrue, SpawnCorpse and DisableMarine fire at one third, two thirds and all of the
        // one-second clip, so DisableMarine always comes last.
        MarineClip(bodyAnim, "Death_" + n, 1f, "DyingTrue", "SpawnCorpse", "DisableMarine");

        teleport.AddComponent<SpriteRenderer>().sprite = Sprite.Create("Teleport_Tears");
        // The three teleport events fall at 0.5, 1.0 and 1.5 seconds of the 1.5-second clip.
        MarineClip(teleport.AddComponent<Animator>(), "Teleport_Tears_Lv1", 1.5f, "TeleportPhase1", "TeleportPhase2", "StartMarineFadeIn");
        TeleportIn teleportIn = Add<TeleportIn>(teleport, ("marine", root));

        fov.tag = "Marine FOV";
        fov.layer = LayerMask.NameToLayer("Marine FOV");
        // Unity scales 2D colliders by their transform, so with an unscaled root the 8-unit
        // trigger radius covers 5.6 world units.
        fov.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
        CircleCollider2D fovCollider = fov.AddComponent<CircleCollider2D>();
        fovCollider.isTrigger = true;
        fovCollider.radius = 8f;
        FoV_Enemy_Detector detector = Add<FoV_Enemy_Detector>(fov, ("whoAmI", whoAmI));
        Add<FindTargets>(findTargetsObj, ("loadout", loadout));

        MovingSO movingSO = Asset<MovingSO>();
        ReticleSingleMarineSO reticleSO = Asset<ReticleSingleMarineSO>();
        Add<IntermediateMoveAnims>(intermediateObj);
        // This listener and the MovingAnim listener below both feed MoveCycle on the same
        // MovingSO.
        Add<IntermediateMove_GE_Listener>(intermediateObj, ("whoAmI", whoAmI)).moveResponse.AddListener(movingSO.MoveCycle);
        Add<ButtonClick_GE_Listener>(loadoutObj).buttonClickResponse.AddListener(loadout.LoadoutUpdate);

        // Ten handlers are attached to the one start-of-level event in this order, and moving
        // these lines changes the order they are attached in.
        var initL = Add<InitMarines_GE_Listener>(root).initializeResponse;
        initL.AddListener(whoAmI.FirstLevelLoad);
        initL.AddListener(states.Initialize);
        initL.AddListener(combat.Initialize);
        initL.AddListener(animEvents.Initialize);
        initL.AddListener(loadout.LoadoutAtStart);
        initL.AddListener(init.StartOfLevel);
        initL.AddListener(profiles.InitializeProfiles);
        initL.AddListener(armorMarines.ArmorInitialization);
        initL.AddListener(stuck.StuckMarinesInitialize);
        initL.AddListener(walk.Initialize);

        Add<LeftClick_GE_Listener>(root, ("listener", root)).leftClickResponse.AddListener(Asset<SelectionSO>().UnitLeftClick);
        Add<DragSelect_GE_Listener>(root, ("listener", root)).dragSelectResponse.AddListener(Asset<SelectionSO>().DragSelect);
        // Right-click attack events and attack-animation events both end in combat.AttackCycle.
        Add<RightClickAttack_GE_Listener>(root, ("listener", root)).attackResponse.AddListener(combat.AttackCycle);
        Add<AttackAnim_GE_Listener>(root, ("listener", root)).attackResponse.AddListener(combat.AttackCycle);

        SelectedResponseSO selectedSO = Asset<SelectedResponseSO>();
        var selected = Add<SelectedMarine_GE_Listener>(root, ("whoAmI", whoAmI)).selectedResponse;
        selected.AddListener(selectedSO.SelectedResponseDistro);
        selected.AddListener(selectedSO.ProfileColorChange);

        DeselectResponseSO deselectSO = Asset<DeselectResponseSO>();
        var deselect = Add<DeselectMarine_GE_Listener>(root, ("listener", root)).deselectResponse;
        deselect.AddListener(deselectSO.RemoveFromUnitsSelected);
        deselect.AddListener(deselectSO.CircleColorChange);
        deselect.AddListener(deselectSO.ProfileColorChange);

        var deselectAll = Add<DeselectAll_GE_Listener>(root).deselectedResponse;
        // This overload takes the target asset, a method name and root, unlike the method-group
        // listeners around it.
        deselectAll.AddListener(deselectSO, "DeselectAll", root);
        deselectAll.AddListener(circle.DeselectAll);

        var selectAll = Add<SelectAll_GE_Listener>(root).selectAllResponse;
        selectAll.AddListener(circle.SelectAll);
        selectAll.AddListener(selectedSO, "SelectAllProfileColorChange", root);

        var moving = Add<MovingAnim_GE_Listener>(root, ("whoAmI", whoAmI)).moveResponse;
        moving.AddListener(movingSO.MoveCycle);
        moving.AddListener(walk.WalkAfterPause);

        var rightMove = Add<RightClickMove_GE_Listener>(root, ("listener", root)).moveResponse;
        rightMove.AddListener(movingSO.RightClickMoveCycle);
        rightMove.AddListener(reticleSO.ReticleCycle);

        Add<IdleAnim_GE_Listener>(root, ("listener", root)).idleResponse.AddListener(Asset<IdleSO>().IdleCycle);

        var stop = Add<StopMoving_GE_Listener>(root, ("listener", root)).stopMovingResponse;
        stop.AddListener(Asset<StopMovingSO>().StopMovingCycle);
        stop.AddListener(reticleSO.DestroyReticle);
        stop.AddListener(walk.WalkSoundOff);

        Add<TakeTurn_GE_Listener>(root).takeTurnresponse.AddListener(combat.CombatLoop);
        Add<WeaponCooldown_GE_Listener>(root).cooldownResponse.AddListener(combat.EndWeaponCooldown);
        Add<DeathTyranid_GE_Listener>(root).deadTyranidResponse.AddListener(combat.MyTargetDied);
        Add<GrenadeAttack_GE_Listener>(root).attackResponse.AddListener(combat.GrenadeTargetCheck);
        Add<AmmoDepletion_GE_Listener>(root).ammoDepResponse.AddListener(loadout.AmmoDepletion);
        Add<ArmorUpdate_GE_Listener>(root).armorUpdateResponse.AddListener(armorMarines.UpdateArmorValue);
        Add<TakeDamageMarines_GE_Listener>(root).takeDamageResponse.AddListener(takingDamage.TakeDamage);
        Add<Wound_GE_Listener>(root).woundResponse.AddListener(takingDamage.Wounded);
        Add<Healing_GE_Listener>(root).healingResponse.AddListener(healing.HealingMethod);
        Add<Teleport_GE_Listener>(root).teleportResponse.AddListener(teleportIn.StartTeleportSequence);
        Add<FOVReduce_GE_Listener>(root).reduceResponse.AddListener(detector.ReduceFOV);
        Add<Dodge_GE_Listener>(root).dodgeResponse.AddListener(animEvents.DodgeAttackAnimCall);
        Add<Pause_GE_Listener>(root).pauseResponse.AddListener(walk.SetPause);
        Add<ModifyPositions_GE_Listener>(root).modifyResponse.AddListener(whoAmI.ChangeSlotPosition);

        // Three handlers are attached in this order: the death cycle, the slot-number shift, then
        // the epitaph.
        var dead = Add<DeathMarine_GE_Listener>(root).deathMarineResponse;
        dead.AddListener(death.DeathCycle);
        dead.AddListener(death.SlotNumShift);
        dead.AddListener(death.SendEpitaph);

        // The next two events are paired. Combat start runs EnableCombatScripts on this root and
        // sets initiative, and combat end runs DisableCombatScripts, resets initiative and calls
        // HealAfterBattle.
        var toCombat = Add<ExploreToCombat_GE_Listener>(root).eToCResponse;
        toCombat.AddListener(Asset<ExploreToCombatSO>(), "EnableCombatScripts", root);
        toCombat.AddListener(init.SetInitiative);

        var toExplore = Add<CombatToExplore_GE_Listener>(root).cToEResponse;
        toExplore.AddListener(Asset<CombatToExploreSO>(), "DisableCombatScripts", root);
        toExplore.AddListener(init.ResetInitiative);
        toExplore.AddListener(healing.HealAfterBattle);

        // A scene load also calls DisableCombatScripts on this root, through the SceneLoadingSO
        // asset.
        Add<SceneLoad_GE_Listener>(root).loadingResponse.AddListener(Asset<SceneLoadingSO>(), "DisableCombatScripts", root);

        // Only Cernd, who carries the Narthecium, gets the BuildNarthecium step, which receives
        // the root, whoAmI, states and the body animator.
        if (n == "Cernd")
        {
            BuildNarthecium(root, whoAmI, states, bodyAnim);
        }
        return root;
    }

    // Events spread evenly over the clip, the last one at its end.
    static void MarineClip(Animator anim, string state, float length, params string[] events)
    {
        // Event i fires at length*(i+1)/count. Melee's five events land at 0.12, 0.24, 0.36, 0.48
        // and 0.6 s, and Grenade's nine every 0.1 s. With no events the array is empty, the loop
        // never divides by zero and AddClip gets an empty list.
        var timed = new (float time, string function)[events.Length];
        for (int i = 0; i < events.Length; i++)
        {
            // Using i+1 means no event sits at time 0, and the last one lands exactly at length.
            timed[i] = (length * (i + 1) / events.Length, events[i]);
        }
        anim.AddClip(state, length, timed);
    }

    static GameObject BuildCorpse(string marineName)
    {
        // Each marine gets its own geneseed item asset, e.g. "Cernd Geneseed" shown as "Cernd's
        // Geneseed", while every corpse uses the one Geneseed sprite.
        ItemSO item = Kit.Asset<ItemSO>(marineName + " Geneseed");
        item.itemName = marineName + "'s Geneseed";
        item.image = Sprite.Create("Geneseed");

        GameObject corpse = GameObject.CreatePrefab(marineName + " Corpse");
        // Tagged Deceased and put on the Interactable layer, with a BoxCollider2D left at its
        // default size.
        corpse.tag = "Deceased";
        corpse.layer = LayerMask.NameToLayer("Interactable");
        corpse.AddComponent<BoxCollider2D>();
        Part(corpse, "Remains").AddComponent<SpriteRenderer>().sprite = Sprite.Create(marineName + "_Corpse");
        Part(corpse, "Geneseed").AddComponent<SpriteRenderer>().sprite = Sprite.Create("Geneseed");
        Geneseed geneseed = Add<Geneseed>(corpse, ("marineName", marineName), ("geneseedItem", item));
        // The corpse listens for grenade attacks itself and routes them to the geneseed's
        // GrenadeAttackCheck.
        Add<GrenadeAttack_GE_Listener>(corpse).attackResponse.AddListener(geneseed.GrenadeAttackCheck);
        return corpse;
    }
}
