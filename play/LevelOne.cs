using UnityEngine;

/// <summary>
/// Level One built in code: what the Unity scene and its prefabs held. The scene root carries LevelOne_SceneLoad, which
/// spawns the fourteen manager prefabs in its Awake and raises FirstLevelLoad_GE and SceneLoad_GE at the end of the first frame.
/// </summary>
public static partial class LevelOne
{
    /// <summary>Where LevelOne_SceneLoad sits: every manager but the level render spawns here, the marines around it.</summary>
    static readonly Vector3 dropPoint = Vector3.zero;

    public static GameObject Build()
    {
        Engine.Reset();
        Kit.Reset();
        wired.Clear();
        // Made first so it loads first: AttackSO, IdleSO and MovingSO copy its tables in their OnEnable.
        Kit.Asset<AnimationSO>();
        BuildCamera();
        BuildMove();
        BuildHud();
        BuildSelect();
        BuildMarines();
        BuildCharsheet();
        BuildPause();
        BuildDamage();

        GameObject root = new GameObject("LevelOne_SceneLoad");
        root.SetActive(false);
        root.transform.position = dropPoint;
        LevelOne_SceneLoad load = Add<LevelOne_SceneLoad>(root);
        Kit.Set(load, "levelRender", LevelRender());
        Kit.Set(load, "gameStateManager", GameStateManager());
        Kit.Set(load, "combatManager", CombatManager());
        Kit.Set(load, "playerInput", PlayerInputManager());
        Kit.Set(load, "cursorController", GameObject.CreatePrefab("Cursor Controller"));
        Kit.Set(load, "selectDeselect", SelectDeselect());
        Kit.Set(load, "dragClick", DragClick());
        Kit.Set(load, "rotateFormations", RotateFormations());
        Kit.Set(load, "audioSource", AudioSources());
        Kit.Set(load, "musicPlayer", MusicPlayer());
        Kit.Set(load, "marineSpawner", MarineSpawner());
        Kit.Set(load, "effectSpawner", EffectSpawnerPrefab());
        Kit.Set(load, "dialogueManager", DialogueManagerPrefab());
        Kit.Set(load, "encounterManager", EncounterManager());
        BuildTyranids(load);
        BuildDoors(load);

        // The assets load after the root's Awake has spawned the managers: ExploreToCombatSO and CombatToExploreSO
        // Find "Combat Manager" in their OnEnable, and Kit.LoadAll cannot hold two back. Nothing in that Awake reads
        // asset data, and the first Start, Update and raise come with the first frame, after this.
        root.SetActive(true);
        Kit.LoadAll();
        return root;
    }
}
