/*
 * Builds the level's manager prefabs: the level render with walls, bounds, pathfinding and fog,
 * then game state, combat, input, selection, formations, audio, marine spawning, encounters and
 * effects. Each builder makes a prefab root, adds scripts through Add and hooks game-event
 * listeners to their methods. Add and Asset both pass their object to Wire, which uses reflection
 * to fill every empty serialized asset field with the shared asset for it and then follows into
 * those assets. Fields set explicitly must therefore be set before Wire runs. MarineSpawner and
 * AudioSources read marinePrefabs, and GameStateManager reads the game-over panel from BuildHud,
 * so those must exist first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>The manager prefabs LevelOne_SceneLoad spawns, their listeners and the data they read.</summary>
public static partial class LevelOne
{
    static GameObject LevelRender()
    {
        GameObject render = GameObject.CreatePrefab("Level Render");
        // Ground of 130 x 70 under the whole level; the bay's north and south walls are 44 wide,
        // at y 13 and y -11.
        Box(render, "Ground", "Ground", Vector2.zero, new Vector2(130, 70));
        Box(render, "Wall North", "Nonpassable", new Vector2(0, 13), new Vector2(44, 1));
        Box(render, "Wall South", "Nonpassable", new Vector2(0, -11), new Vector2(44, 1));
        // Out of bounds round the bay (past the hallway east of the ER door): a tyranid that walks through a wall dies there.
        foreach ((string side, Vector2 at, Vector2 size) in new[] { ("North", new Vector2(0, 17), new Vector2(60, 6)),
            ("South", new Vector2(0, -15), new Vector2(60, 6)), ("West", new Vector2(-27, 1), new Vector2(6, 38)), ("East", new Vector2(30, 1), new Vector2(6, 38)) })
        {
            // Four trigger bands outside the walls: north covers y 14 to 20, south y -18 to -12,
            // west x -30 to -24, east x 27 to 33. The hallway spawn at x 24 stays inside them.
            Add<OutOfBounds>(Box(render, "Out Of Bounds " + side, "Ignore Raycast", at, size, true).gameObject);
        }
        // The pathfinding graph is scanned on scene load, once the colliders above exist.
        Add<AstarPath>(render);
        Add<SceneLoad_GE_Listener>(render).loadingResponse.AddListener(Add<ScanPathfindingGraph>(render).ScanGraphAtStartUp);
        Part(render, "Cargo Bay FOW", Vector2.zero);
        Scenery(render);
        // The fog prefab is a black trigger sprite; its FOW_SpriteBehavior goes into
        // FOW_BuilderSO's fogOfWar before BuildFow runs.
        FOW_BuilderSO fow = Asset<FOW_BuilderSO>();
        GameObject fog = SpritePrefab("Fog", Color.black);
        fog.AddComponent<BoxCollider2D>().isTrigger = true;
        Kit.Set(fow, "fogOfWar", fog.AddComponent<FOW_SpriteBehavior>());
        BuildFow(render);
        return render;
    }

    static GameObject GameStateManager()
    {
        GameObject gsm = GameObject.CreatePrefab("Game State Manager");
        GameStatesSO states = Asset<GameStatesSO>();
        // First level load calls LevelLoad; every scene load calls InitialUI.
        Add<FirstLevelLoad_GE_Listener>(gsm).loadingResponse.AddListener(states.LevelLoad);
        Add<SceneLoad_GE_Listener>(gsm).loadingResponse.AddListener(Asset<SceneLoadingSO>().InitialUI);
        Add<Synapse_GE_Listener>(gsm).synapseResponse.AddListener(states.SetSynapse);
        // Dialogue start sets the dialogue state, and dialogue end returns to explore.
        Add<DialogueStart_GE_Listener>(gsm).dialogueResponse.AddListener(states.SetDialogueTrue);
        Add<DialogueEnd_GE_Listener>(gsm).dialogueResponse.AddListener(states.SetExploreTrue);
        Add<Pause_GE_Listener>(gsm).pauseResponse.AddListener(Asset<PauseGameSO>().OnPauseGame);
        TPK_Check tpk = Add<TPK_Check>(gsm);
        // Needs gameOverPanel from BuildHud.
        Kit.Set(tpk, "gameOver", gameOverPanel);
        UnityEvent<GameObject> marineDied = Add<DeathMarine_GE_Listener>(gsm).deathMarineResponse;
        marineDied.AddListener(tpk, "TPKCheck", null);
        // A dead marine leaves the tyranids that targeted him to pick another.
        marineDied.AddListener(Asset<TyranidCheckTarget_GE>(), "Raise", null);
        // After the deaths: combat's end sweeps up any fallen marine still standing.
        Add<CombatToExplore_GE_Listener>(gsm).cToEResponse.AddListener(Add<MarineDeathCleanUp>(gsm).MarineCleanUp);
        return gsm;
    }

    static GameObject CombatManager()
    {
        GameObject cm = GameObject.CreatePrefab("Combat Manager");
        Combat_Manager manager = Add<Combat_Manager>(cm);
        // Four order behaviours, each on its own child; OrdersSort keeps their GameObjects.
        LowArmorAttack lowArmor = Add<LowArmorAttack>(Part(cm, "Low Armor Attack", Vector2.zero));
        CarnifexPen carnifexPen = Add<CarnifexPen>(Part(cm, "Carnifex Pen", Vector2.zero));
        AloneInTheDark alone = Add<AloneInTheDark>(Part(cm, "Alone In The Dark", Vector2.zero));
        Assassinate assassinate = Add<Assassinate>(Part(cm, "Assassinate", Vector2.zero));
        GrenadeBlastRadius blast = Add<GrenadeBlastRadius>(Part(cm, "Grenade Blast Radius", Vector2.zero));
        // Translucent orange disk prefab for blast radii.
        Kit.Set(blast, "blastDisk", SpritePrefab("Blast Disk", new Color(1, 0.5f, 0, 0.3f)));
        OrdersSort orders = Add<OrdersSort>(cm);
        Kit.Set(orders, "lowArmorAttack", lowArmor.gameObject);
        Kit.Set(orders, "carnifexPen", carnifexPen.gameObject);
        Kit.Set(orders, "assassinate", assassinate.gameObject);
        Kit.Set(orders, "aloneInTheDark", alone.gameObject);
        WeaponRangeFinder range = Add<WeaponRangeFinder>(cm);
        // Translucent green disk prefab for weapon ranges.
        Kit.Set(range, "rangeDisk", SpritePrefab("Range Disk", new Color(0, 1, 0, 0.2f)));

        GameStatesSO states = Asset<GameStatesSO>();
        CombatToExploreSO toExplore = Asset<CombatToExploreSO>();
        // Combat start runs ExploreToCombatSO.StartCombatManager, the combat state,
        // Combat_Manager.CombatStart and then each order behaviour's OnCombatBegin.
        UnityEvent begin = Add<ExploreToCombat_GE_Listener>(cm).eToCResponse;
        begin.AddListener(Asset<ExploreToCombatSO>().StartCombatManager);
        begin.AddListener(states.SetCombatTrue);
        begin.AddListener(manager.CombatStart);
        // Combat end runs EndCombat and the explore state, then CombatToExploreSO's resets, and
        // finally turns off all blast radii.
        UnityEvent end = Add<CombatToExplore_GE_Listener>(cm).cToEResponse;
        end.AddListener(manager.EndCombat);
        end.AddListener(states.SetExploreTrue);
        end.AddListener(toExplore.ReturnToIdle);
        end.AddListener(toExplore.ResetBools);
        end.AddListener(toExplore.ResetTarget);
        end.AddListener(toExplore.EndCombatManager);
        end.AddListener(blast.TurnOffAllBlastRadius);
        // A marine's death clears that target in each order behaviour and removes the marine from
        // both disk dictionaries. A tyranid's death passes a GameObject and an int to each
        // DeadTyranidCheck.
        UnityEvent<GameObject> marineDied = Add<DeathMarine_GE_Listener>(cm).deathMarineResponse;
        UnityEvent<GameObject, int> tyranidDied = Add<DeathTyranid_GE_Listener>(cm).deadTyranidResponse;
        begin.AddListener(lowArmor.OnCombatBegin);
        marineDied.AddListener(lowArmor.ClearTargetMarine);
        tyranidDied.AddListener(lowArmor.DeadTyranidCheck);
        begin.AddListener(carnifexPen.OnCombatBegin);
        marineDied.AddListener(carnifexPen.ClearTargetMarine);
        tyranidDied.AddListener(carnifexPen.DeadTyranidCheck);
        begin.AddListener(alone.OnCombatBegin);
        marineDied.AddListener(alone.ClearTargetMarine);
        tyranidDied.AddListener(alone.DeadTyranidCheck);
        begin.AddListener(assassinate.OnCombatBegin);
        marineDied.AddListener(assassinate.ClearTargetMarine);
        tyranidDied.AddListener(assassinate.DeadTyranidCheck);
        marineDied.AddListener(range.RemoveFromDict);
        marineDied.AddListener(blast.RemoveFromDict);

        // Initiative events add units to Combat_Manager's initiative list and remove them from it.
        Add<Initiative_GE_Listener>(cm).initResponse.AddListener(manager.AddToInitiativeList);
        Add<RemoveFromInit_GE_Listener>(cm).removeResponse.AddListener(manager.RemoveFromInitiativeList);
        Add<NextAttacker_GE_Listener>(cm).nextesponse.AddListener(manager.SetNextAttackerTrue);
        Add<ReceiveOrders_GE_Listener>(cm).ordersResponse.AddListener(orders.SortTheOrders);
        Add<GiveOrders_GE_Listener>(cm).ordersResponse.AddListener(orders.GiveTheOrders);
        Add<Assassinate_GE_Listener>(cm).assassinateResponse.AddListener(Asset<TyranidAISO>().AssassinateManuever);
        Add<GrenadeDraw_GE_Listener>(cm).drawResponse.AddListener(blast.BlastRadiusCycle);
        Add<HyperfragDraw_GE_Listener>(cm).drawResponse.AddListener(blast.HyperfragBlastCycle);
        // Clicking any weapon button turns the blast radius off.
        Add<ButtonClick_GE_Listener>(cm).buttonClickResponse.AddListener(blast, "WeaponSwitchRadiusOff", null);
        // Marine initialisation spawns both the blast disks and the range disks.
        UnityEvent init = Add<InitMarines_GE_Listener>(cm).initializeResponse;
        init.AddListener(blast.SpawnWeaponBlastRadiusDisks);
        init.AddListener(range.SpawnWeaponRangeDisks);
        // Each pause event runs WeaponRangeCycle.
        Add<Pause_GE_Listener>(cm).pauseResponse.AddListener(range.WeaponRangeCycle);
        return cm;
    }

    static GameObject PlayerInputManager()
    {
        GameObject pi = GameObject.CreatePrefab("Player Input");
        PlayerInput input = Add<PlayerInput>(pi);
        // Each input script sits on its own child, stored in the PlayerInput field named.
        LeftClickInput leftClick = InputPart<LeftClickInput>(input, "leftClickObj");
        // Profile clicks, raised by the profile prefab's Button, reach
        // LeftClickInput.ProfileClick.
        Add<ProfileClick_GE_Listener>(leftClick.gameObject).profileClickResponse.AddListener(leftClick.ProfileClick);
        RightClickInput rightClick = InputPart<RightClickInput>(input, "rightClickObj");
        InputPart<CenterOnMarine>(input, "centerOnMarineObj");
        InputPart<QuitGame>(input, "quitGameObj");
        InputPart<HighlightInteractable>(input, "highlightInterObj");
        InputPart<PauseGameInput>(input, "pauseObj");
        InputPart<TestDisableTyranids>(input, "testDisableTyObj");
        InputPart<TestDisableMarines>(input, "testDisableMarineObj");
        InputPart<NumberSelection>(input, "numSelObj");
        HideUIElements hideUI = InputPart<HideUIElements>(input, "hideUIObj");
        Add<Pause_GE_Listener>(hideUI.gameObject).pauseResponse.AddListener(hideUI.OnPause);
        // NartheciumInput gets the right-click input's GameObject.
        Kit.Set(InputPart<NartheciumInput>(input, "nartheciumObj"), "rightClickObj", rightClick.gameObject);
        InputPart<GrenadeThrow>(input, "grenadeObj");
        return pi;
    }

    /// <summary>A child of Player Input named after its script, set into the PlayerInput field that holds it.</summary>
    static T InputPart<T>(PlayerInput input, string field) where T : MonoBehaviour
    {
        // The child is named after the type, for example "LeftClickInput".
        T part = Add<T>(Part(input.gameObject, typeof(T).Name, Vector2.zero));
        Kit.Set(input, field, part.gameObject);
        return part;
    }

    static GameObject SelectDeselect()
    {
        GameObject sd = GameObject.CreatePrefab("Select-Deselect All");
        SelectDeselectAll select = Add<SelectDeselectAll>(sd);
        // Select-all and deselect-all events go to the matching SelectDeselectAll methods.
        Add<SelectAll_GE_Listener>(sd).selectAllResponse.AddListener(select.SelectAll);
        Add<DeselectAll_GE_Listener>(sd).deselectedResponse.AddListener(select.DeselectAll);
        return sd;
    }

    static GameObject DragClick()
    {
        GameObject dc = GameObject.CreatePrefab("Drag Click");
        UnitDrag drag = Add<UnitDrag>(dc);
        GameObject box = Part(dc, "Box Visual", Vector2.zero);
        // The box visual is a RectTransform with an Image, set as UnitDrag's boxVisual; drag-stop
        // events call SetProfileClick.
        Kit.Set(drag, "boxVisual", box.AddComponent<RectTransform>());
        box.AddComponent<Image>();
        Add<DragStop_GE_Listener>(dc).dragResponse.AddListener(drag.SetProfileClick);
        return dc;
    }

    static GameObject RotateFormations()
    {
        GameObject rf = GameObject.CreatePrefab("Rotate Formations");
        Rotate_Formations rotate = Add<Rotate_Formations>(rf);
        // Green reticle prefab used by Rotate_Formations.
        rotate.reticlePrefab = SpritePrefab("greenReticle", Color.green);
        Add<Formation_GE_Listener>(rf).formationResponse.AddListener(rotate.SetActiveFormation);
        // Starts in "Double Line" on scene load, the name the first FormationButton raises.
        Add<SceneLoad_GE_Listener>(rf).loadingResponse.AddListener(rotate, "SetActiveFormation", "Double Line");
        return rf;
    }

    /// <summary>AudioManagerRandSO.PopulateSounds picks each child's sound group by the child's name.</summary>
    static GameObject AudioSources()
    {
        GameObject audio = GameObject.CreatePrefab("Audio Sources");
        AudioManagerRandSO sounds = Asset<AudioManagerRandSO>();
        UnityEvent load = Add<FirstLevelLoad_GE_Listener>(audio).loadingResponse;
        foreach (string group in new[] { "Marine Acks", "Marine Weapon Sounds", "Tyranid Sounds", "Misc Sounds", "UI Sounds", "Music" })
        {
            // One child per sound group, each passed to PopulateSounds on first level load.
            load.AddListener(sounds, "PopulateSounds", Part(audio, group, Vector2.zero));
        }

        string[] marines = { "Cernd", "Adalon", "Anarg", "Tazok", "Gesen" };
        string[] tyranids = { "Hormagaunt", "Termagant", "Warrior", "Carnifex", "Lictor", "Neurothrope" };
        // Each marine gets three numbered takes of _ack, _ackMovOrd and _atkOrd (for example
        // Cernd_ack1) and four single sounds. That is 13 per marine and 65 for five, plus four
        // squad or special names, 69 in all.
        sounds.acks = Sounds<Acknowledgements>(marines
            .SelectMany(n => new[] { "_ack", "_ackMovOrd", "_atkOrd" }.SelectMany(s => new[] { n + s + 1, n + s + 2, n + s + 3 })
                .Concat(new[] { "_critHit", "_critMiss", "_getHit", "_Death" }.Select(s => n + s)))
            .Concat(new[] { "Squad_Ack1", "Squad_Ack2", "Squad_Ack3", "Adalon_critMissSpecial" }));
        // Six weapon sounds per marine (30) and three shared ones, 33 in all.
        sounds.tearsWeaponSounds = Sounds<TearsWeaponSounds>(marines
            .SelectMany(n => new[] { "_Melee", "_Rifle", "_Pistol", "_WO1", "_WO2", "_WO3" }.Select(s => n + s))
            .Concat(new[] { "Frag_Grenade", "Krak_Grenade", "Clank" }));
        // BioformsSO.meleeAttack / rangedAttack name the attack sounds "<Type>_Melee" / "<Type>_Ranged".
        sounds.tyranidSounds = Sounds<TyranidSounds>(tyranids
            .SelectMany(t => new[] { "_Walk", "_Death", "_Spawn", "_getHit", "_Melee", "_Ranged" }.Select(s => t + s)));
        // After the 36 tyranid names (six per type), misc sounds take ten fixed names and each
        // distinct walk sound from the marine prefabs' MarineSO. Distinct removes walk sounds that
        // marines share, but not clashes with the fixed names. marinePrefabs must be filled first.
        sounds.miscSounds = Sounds<MiscSounds>(new[] { "Teleport_Phase1", "Teleport_Phase2", "Geneseed_Extraction", "GeneseedAck",
            "HealAck_1", "HealAck_2", "HealAck_3", "HealingDepleted", "Healing_Marine", "gwm_heal" }
            .Concat(marinePrefabs.Select(m => Kit.Get<MarineSO>(m.GetComponent<WhoAmI>(), "marineSO").walkSound).Distinct()));
        return audio;
    }

    /// <summary>One sound entry per name, each with its own blank clip of that name.</summary>
    static T[] Sounds<T>(IEnumerable<string> names) where T : new()
    {
        // T needs a parameterless constructor; names keep their order, and duplicates are kept.
        return names.Select(n =>
        {
            T sound = new T();
            Kit.Set(sound, "clip", AudioClip.Create(n));
            Kit.Set(sound, "name", n);
            // Every entry starts at volume 1 and pitch 1.
            Kit.Set(sound, "volume", 1f);
            Kit.Set(sound, "pitch", 1f);
            return sound;
        }).ToArray();
    }

    static GameObject MusicPlayer()
    {
        GameObject mp = GameObject.CreatePrefab("Music Player");
        mp.AddComponent<AudioSource>();
        return mp;
    }

    static GameObject MarineSpawner()
    {
        GameObject ms = GameObject.CreatePrefab("Marine Spawner");
        SpawnMarines spawn = Add<SpawnMarines>(ms);
        foreach (string name in new[] { "Adalon", "Anarg", "Cernd", "Gesen", "Tazok" })
        {
            // Fields take the lowercased names (adalon, anarg, cernd, gesen, tazok); First throws
            // if no marine prefab has exactly that name.
            Kit.Set(spawn, name.ToLower(), marinePrefabs.First(m => m.name == name));
        }
        // Marines spawn in the cargo bay on first level load.
        Add<FirstLevelLoad_GE_Listener>(ms).loadingResponse.AddListener(spawn.SpawnMarinesCargoBay);
        return ms;
    }

    /// <summary>
    /// CargoBayFights takes spawn points from its first five children (SW, NW, Center, NE, SE); the hallway point and the
    /// triggers come after them. The pools stay empty until the tyranid prefabs exist.
    /// </summary>
    static GameObject EncounterManager()
    {
        GameObject em = GameObject.CreatePrefab("Encounter Manager");
        CargoBayFights fights = Add<CargoBayFights>(em);
        // Spawn points: SW and NW at x -14, Center and NE along y 9, SE at (14, -8). The hallway
        // point at (24, 0) lies east of the bay.
        Kit.Set(fights, "sp1SW", Part(em, "Spawn SW", new Vector2(-14, -8)));
        Kit.Set(fights, "sp2NW", Part(em, "Spawn NW", new Vector2(-14, 9)));
        Kit.Set(fights, "sp3Center", Part(em, "Spawn Center", new Vector2(0, 9)));
        Kit.Set(fights, "sp4NE", Part(em, "Spawn NE", new Vector2(14, 9)));
        Kit.Set(fights, "sp5SE", Part(em, "Spawn SE", new Vector2(14, -8)));
        Kit.Set(fights, "spHallway", Part(em, "Spawn Hallway", new Vector2(24, 0)));
        // Two 2 x 8 trigger strips at x 10 and x -10; each trigger script and CargoBayFights hold
        // references to each other.
        GameObject swarm = Box(em, "Swarm Trigger", "Default", new Vector2(10, 0), new Vector2(2, 8), true).gameObject;
        Kit.Set(Add<SwarmTriggerCB>(swarm), "cargoBayFights", fights);
        Kit.Set(fights, "swarmTrigger", swarm);
        GameObject doors = Box(em, "Switching Doors Trigger", "Default", new Vector2(-10, 0), new Vector2(2, 8), true).gameObject;
        Kit.Set(Add<SwitchingDoorsTriggerCB>(doors), "cargoBayFights", fights);
        Kit.Set(fights, "switchDoorsTrigger", doors);
        CargoBayPool pool = Add<CargoBayPool>(em);
        Kit.Set(fights, "pool", pool);
        CargoBayPostFightDialogue postFight = Add<CargoBayPostFightDialogue>(em);
        LevelOneManager level = Add<LevelOneManager>(em);

        // First level load builds the pool, then switches the triggers off.
        UnityEvent load = Add<FirstLevelLoad_GE_Listener>(em).loadingResponse;
        load.AddListener(pool.GeneratePool);
        load.AddListener(fights.TurnOffTriggers);
        // The dialogue event that the Dialogue Manager shows also reaches the fights and both
        // level-manager checks here.
        UnityEvent<string, GameObject> dialogue = Add<Dialogue_GE_Listener>(em).dialogueData;
        dialogue.AddListener(fights.DialogueListener);
        dialogue.AddListener(level.ExitCargoBayArea);
        dialogue.AddListener(level.EndDemo);
        // A fight's end, carried as a GameObject and an int, starts the post-fight dialogue, marks
        // the fight complete and stops any holdout.
        UnityEvent<GameObject, int> over = Add<FightOver_GE_Listener>(em).overResponse;
        over.AddListener(postFight.FightOver);
        over.AddListener(level.SetFightComplete);
        over.AddListener(fights.HoldoutStopped);
        // Return-to-pool events go back into CargoBayPool.
        Add<ReturnToPool_GE_Listener>(em).returnToPoolResponse.AddListener(pool.ReturnObjectToPool);
        return em;
    }

    static GameObject Part(GameObject parent, string name, Vector2 at = default)
    {
        GameObject part = new GameObject(name);
        part.transform.SetParent(parent.transform);
        // SetParent keeps the world position, then localPosition overrides it, so at is always
        // relative to the parent.
        part.transform.localPosition = at;
        return part;
    }

    /// <summary>A marine's or a tyranid's prefab root: tag, layer, tinted sprite, a circle collider, a kinematic body and an AIPath.</summary>
    static GameObject Actor(string name, string tag, string layer, Color color)
    {
        GameObject root = GameObject.CreatePrefab(name);
        root.tag = tag;
        root.layer = LayerMask.NameToLayer(layer);
        root.AddComponent<SpriteRenderer>().color = color;
        // Radius 0.4 makes each actor 0.8 units wide.
        root.AddComponent<CircleCollider2D>().radius = 0.4f;
        root.AddComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
        root.AddComponent<Pathfinding.AIPath>();
        return root;
    }

    static BoxCollider2D Box(GameObject parent, string name, string layer, Vector2 at, Vector2 size, bool trigger = false)
    {
        // Colliders are solid unless trigger is passed as true.
        GameObject part = Part(parent, name, at);
        part.layer = LayerMask.NameToLayer(layer);
        BoxCollider2D box = part.AddComponent<BoxCollider2D>();
        box.size = size;
        box.isTrigger = trigger;
        return box;
    }

    /// <summary>The explosion's blast (a "Push" collider ExplosionResponse answers), hit flashes and tyranid corpses.</summary>
    static GameObject EffectSpawnerPrefab()
    {
        GameObject effects = GameObject.CreatePrefab("Effect Spawner");
        EffectSpawner spawner = Add<EffectSpawner>(effects);
        GameObject blast = GameObject.CreatePrefab("Explosion");
        blast.tag = "Push";
        // A push area of radius 4, on a dynamic body unlike the kinematic actors.
        blast.AddComponent<CircleCollider2D>().radius = 4;
        blast.AddComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Dynamic;
        Kit.Set(spawner, "explosionPrefab", blast);
        Kit.Set(spawner, "weaponEffectPrefab", SpritePrefab("Hit Flash", Color.white));
        Kit.Set(spawner, "tyranidCorpsePrefab", SpritePrefab("Tyranid Corpse", new Color(0.4f, 0.1f, 0.1f, 1)));
        Add<ExplosionEffect_GE_Listener>(effects).effectResponse.AddListener(spawner.Explosion);
        Add<WeaponEffect_GE_Listener>(effects).effectResponse.AddListener(spawner.WeaponEffect);
        Add<SpawnCorpseTy_GE_Listener>(effects).spawnCorpseResponse.AddListener(spawner.TyranidCorpse);
        return effects;
    }

    static GameObject SpritePrefab(string name, Color color)
    {
        GameObject prefab = GameObject.CreatePrefab(name);
        SpriteRenderer sprite = prefab.AddComponent<SpriteRenderer>();
        sprite.sprite = Sprite.Create(name);
        sprite.color = color;
        return prefab;
    }

    /// <summary>The shared asset of this type, wired.</summary>
    static T Asset<T>() where T : ScriptableObject
    {
        T asset = Kit.Asset<T>();
        Wire(asset);
        return asset;
    }

    /// <summary>Adds a component, sets the fields given and wires its other asset fields.</summary>
    static T Add<T>(GameObject go, params (string field, object value)[] fields) where T : MonoBehaviour
    {
        T component = go.AddComponent<T>();
        foreach ((string field, object value) in fields)
        {
            // The given fields are set before Wire, so Wire finds them filled and leaves them as
            // they are.
            Kit.Set(component, field, value);
        }
        Wire(component);
        return component;
    }

    /// <summary>
    /// Objects already wired; Wire returns at once for them, which also ends loops between assets
    /// that refer to each other.
    /// </summary>
    static readonly HashSet<object> wired = new HashSet<object>();
    /// <summary>
    /// Kit.Asset's overload taking a name, made generic for each field type inside Wire.
    /// </summary>
    static readonly MethodInfo namedAsset = typeof(Kit).GetMethod("Asset", new[] { typeof(string) });
    /// <summary>
    /// Types that have several assets each; Wire never fills fields of these types or their
    /// subclasses.
    /// </summary>
    static readonly Type[] ownAssets = { typeof(MarineSO), typeof(BioformsSO), typeof(TyranidWeaponsSO), typeof(ItemSO), typeof(BaseWeaponSO) };
    /// <summary>
    /// Maps a ListSO field name to its list asset's name; for example, both neurothrope and
    /// neurothropeList read neurothropes. Names not listed use the field name itself.
    /// </summary>
    static readonly Dictionary<string, string> listNames = new Dictionary<string, string>
    {
        ["tyranids"] = "tyranidList", ["hormagauntList"] = "hormagaunts", ["termagantList"] = "termagants", ["warriorList"] = "warriors",
        ["carnifexList"] = "carnifex", ["neurothrope"] = "neurothropes", ["neurothropeList"] = "neurothropes", ["grenadeTarget"] = "grenadeTargetList",
    };

    /// <summary>
    /// The inspector's asset slots: every empty serialized asset field gets the shared asset of its type (ListSO,
    /// WeaponRangeDictSO and ProfileDictSO the one named after the field, per scene.md §6), and each asset set so is
    /// wired in turn. Marine, bioform, weapon and item assets are several per type and left to their owners.
    /// </summary>
    static void Wire(object target)
    {
        if (!wired.Add(target))
        {
            return;
        }
        // Walks from the target's own type up through its base types until MonoBehaviour or
        // ScriptableObject, so inherited fields are filled too. DeclaredOnly means each field is
        // visited at one step only.
        for (Type t = target.GetType(); t != typeof(MonoBehaviour) && t != typeof(ScriptableObject); t = t.BaseType)
        {
            foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                Type type = f.FieldType;
                // Skips fields that are neither public nor marked SerializeField, fields whose
                // type is not a ScriptableObject, owned asset types, and fields that already hold
                // a value.
                if (!(f.IsPublic || f.IsDefined(typeof(SerializeField))) || !typeof(ScriptableObject).IsAssignableFrom(type)
                    || ownAssets.Any(o => o.IsAssignableFrom(type)) || (ScriptableObject)f.GetValue(target) != null)
                {
                    continue;
                }
                // Choosing the name: a ListSO field named tyranids asks for tyranidList, and one
                // named unitsSelected asks for unitsSelected. A WeaponRangeDictSO or ProfileDictSO
                // field uses its field name, and any other type its type name, for example
                // GameStatesSO.
                string name = type == typeof(ListSO) ? listNames.GetValueOrDefault(f.Name, f.Name)
                    : type == typeof(WeaponRangeDictSO) || type == typeof(ProfileDictSO) ? f.Name : type.Name;
                object asset = namedAsset.MakeGenericMethod(type).Invoke(null, new object[] { name });
                f.SetValue(target, asset);
                // Lists are not followed further except tyranidList; every other asset filled here
                // is wired in turn.
                if (type != typeof(ListSO) || name == "tyranidList")
                {
                    Wire(asset);
                }
            }
        }
    }
}
