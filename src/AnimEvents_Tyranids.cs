using UnityEngine;

/// <summary>
/// Methods called by animation events on the tyranid sprite: sounds, state flags and the death
/// cleanup.
/// </summary>
public class AnimEvents_Tyranids : MonoBehaviour
{
    [SerializeField] AudioManagerRandSO audioSO;      // reference to audioSO class
    [SerializeField] BioformsSO bioform;              // reference to bioform scriptable object
    [SerializeField] BioformType bioformType;         // reference to the attached bioformType object
    [SerializeField] Tyranid_States tyStates;         // reference to the tyStates class
    public SpawnCorpseTy_GE spawnCorpse;
    public ReturnToPool_GE returnToPool;
    public CombatToExplore_GE cToE;                   // invoke ending combat when no tyranid body is left

    public void WalkSound()  // Tyranid walk sound
    {
        // A local name holds the clip name, so the object keeps its own; any type not listed
        // plays no sound.
        string name;
        switch (bioform.type)
        {
            case (int)NameType.HORMAGAUNT:
                name = "Hormagaunt_Walk";
                audioSO.PlayTyranidWalk(name);
                break;
            case (int)NameType.TERMAGANT:
                name = "Termagant_Walk";
                audioSO.PlayTyranidWalk(name);
                break;
            case (int)NameType.WARRIOR:
                name = "Warrior_Walk";
                audioSO.PlayTyranidWalk(name);
                break;
            case (int)NameType.CARNIFEX:
                name = "Carnifex_Walk";
                audioSO.PlayTyranidWalk(name);
                break;
            case (int)NameType.LICTOR:
                name = "Lictor_Walk";
                audioSO.PlayTyranidWalk(name);
                break;
            case (int)NameType.NEUROTHROPE:
                name = "Neurothrope_Walk";
                audioSO.PlayTyranidWalk(name);
                break;
        }
    }

    public void RangedAttackSound()  // Ranged attack sound
    {
        audioSO.PlayTyranidAttackSounds(bioform.rangedAttack);
    }

    public void MeleeAttackSound()   // Melee attack sound
    {
        audioSO.PlayTyranidAttackSounds(bioform.meleeAttack);
    }

    // ------ Set Attacking True ------ //

    public void AttackingTrue()
    {
        tyStates.SetAttackingTrue();
    }

    // ------ Set Attacking False ------ //

    public void AttackingFalse()
    {
        tyStates.SetAttackingFalse();
    }

    // ------ Set Dying True ------ //

    public void DyingTrue()
    {
        tyStates.SetDyingTrue();
    }

    // ------ Set Dying False ------ //

    public void DyingFalse()
    {
        tyStates.SetDyingFalse();
    }

    // ------ Death Rattle ------ //

    public void DeathRattle()
    {
        // Death sounds follow the type from BioformType, not from the bioform asset used for walk
        // sounds.
        switch (bioformType.GetBioformType())
        {
            case (int)NameType.HORMAGAUNT:
                audioSO.PlayTyranidSounds("Hormagaunt_Death");
                break;
            case (int)NameType.TERMAGANT:
                audioSO.PlayTyranidSounds("Termagant_Death");
                break;
            case (int)NameType.WARRIOR:
                audioSO.PlayTyranidSounds("Warrior_Death");
                break;
            case (int)NameType.CARNIFEX:
                audioSO.PlayTyranidSounds("Carnifex_Death");
                break;
            case (int)NameType.LICTOR:
                audioSO.PlayTyranidSounds("Lictor_Death");
                break;
            case (int)NameType.NEUROTHROPE:
                audioSO.PlayTyranidSounds("Neurothrope_Death");
                break;
        }
    }

    /// <summary>
    /// Called at the end of the death animation. The parent is the tyranid root; a corpse is
    /// spawned and the unit returned to the pool before it is deactivated. Combat ends with the
    /// last body, so no marine can sight a dying tyranid after it.
    /// </summary>
    public void DeathCycle()
    {
        GameObject parent = gameObject.transform.parent.gameObject;

        CorpseSpawn(parent);
        AddToObjectPool(parent);
        DisableGameObject(parent);

        if (GameObject.FindWithTag("Tyranid") == null)   // the last tyranid is gone: back to explore
        {
            cToE.Raise();
        }
    }

    void CorpseSpawn(GameObject parent)
    {
        spawnCorpse.Raise(parent);
    }

    void AddToObjectPool(GameObject parent)
    {
        int tyranidType = bioformType.GetBioformType();

        returnToPool.Raise(parent, tyranidType);     // add the tyranid back to the pool
    }

    void DisableGameObject(GameObject parent)
    {
        parent.SetActive(false);                     // set the parent tyranid to be inactive
    }
}
