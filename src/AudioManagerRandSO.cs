/*
 * Attaches and drives audio playback from clip lists set up in the inspector on a
 * ScriptableObject. PopulateSounds must run first for each category's host GameObject, chosen by
 * that object's name. It gives each entry an AudioSource and copies the entry's settings onto it.
 * Every later Play or Stop call finds an entry by its name string and acts on that stored source.
 * The ack methods build entry names from a unit's GameObject name, a suffix and a random variant
 * from 1 to 3, using the shared selected-unit and all-unit lists to choose who speaks. Misc sounds
 * also record which sources they paused, so a resume only touches those, and while the game
 * reports pause a newly started misc sound is paused at once.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// One configurable clip entry; name is the exact key that Play and StopAck search for, and the
/// fields below are copied onto source by PopulateSounds.
/// </summary>
[System.Serializable]
public class Acknowledgements {
    public AudioClip clip;
    public string name;
    /// <summary>
    /// The volume and pitch ranges are enforced only in the inspector; PopulateSounds copies these
    /// values once, so edits made after it has run do not reach the AudioSource.
    /// </summary>
    [Range(0, 1)] public float volume;
    [Range(0.1f, 3f)] public float pitch;
    public bool loop;
    /// <summary>
    /// Set at runtime by PopulateSounds and null until then, so playing or stopping this entry
    /// before its category is populated throws NullReferenceException.
    /// </summary>
    [HideInInspector]
    public AudioSource source;
}

/// <summary>
/// Same fields and roles as Acknowledgements, populated for the host object named "Music".
/// </summary>
[System.Serializable]
public class Music {
    public AudioClip clip;
    public string name;
    [Range(0, 1)] public float volume;
    [Range(0.1f, 3f)] public float pitch;
    public bool loop;
    [HideInInspector]
    public AudioSource source;
}


/// <summary>
/// Same shape as Acknowledgements; looked up by PlayUIsounds and StopUISounds.
/// </summary>
[System.Serializable]
public class UISounds {
    public AudioClip clip;
    public string name;
    [Range(0, 1)] public float volume;
    [Range(0.1f, 3f)] public float pitch;
    public bool loop;
    [HideInInspector]
    public AudioSource source;
}

/// <summary>
/// Same shape as Acknowledgements; these are the only entries covered by the pause and resume
/// tracking.
/// </summary>
[System.Serializable]
public class MiscSounds {
    public AudioClip clip;
    public string name;
    [Range(0, 1)] public float volume;
    [Range(0.1f, 3f)] public float pitch;
    public bool loop;
    [HideInInspector]
    public AudioSource source;
}

/// <summary>
/// Same shape as Acknowledgements; read by the Tyranid play, walk and attack methods.
/// </summary>
[System.Serializable]
public class TyranidSounds {
    public AudioClip clip;
    public string name;
    [Range(0, 1)] public float volume;
    [Range(0.1f, 3f)] public float pitch;
    public bool loop;
    [HideInInspector]
    public AudioSource source;
}

/// <summary>
/// Same shape as Acknowledgements; populated for the host named "Marine Weapon Sounds".
/// </summary>
[System.Serializable]
public class TearsWeaponSounds {
    public AudioClip clip;
    public string name;
    [Range(0, 1)] public float volume;
    [Range(0.1f, 3f)] public float pitch;
    public bool loop;
    [HideInInspector]
    public AudioSource source;
}

[CreateAssetMenu(menuName = "Scriptable Objects/Audio/Audio Acks Randomizer SO")]
public class AudioManagerRandSO : ScriptableObject
{
    /// <summary>
    /// AckSelect and AckMove read this list of selected units; their single-selection paths index
    /// element 0, so the list must not be empty when they are called.
    /// </summary>
    public ListSO unitsSelected;
    /// <summary>
    /// Every unit; AckSelect compares its count with the selection count to detect that all units
    /// are selected.
    /// </summary>
    public ListSO unitList;

    public Acknowledgements[] acks;
    public Music[] music;
    public UISounds[] uiSounds;
    public MiscSounds[] miscSounds;
    public TyranidSounds[] tyranidSounds;
    public TearsWeaponSounds[] tearsWeaponSounds;

    /// <summary>
    /// Read only by PlayMiscsounds, to decide whether a newly started sound must be paused at once.
    /// </summary>
    [SerializeField] GameStatesSO gameStates;
    // The misc sources PauseMiscSounds paused, for ResumeMiscSounds.
    private HashSet<AudioSource> pausedMiscSources = new HashSet<AudioSource>();

    public void PopulateSounds(GameObject audioSourceObject)
    {
        // The host object's name picks the array; any other name matches no case and adds nothing.
        // For example, an object named "UI Sounds" gets one AudioSource for each uiSounds entry.
        switch (audioSourceObject.name)
        {
            case "Marine Acks":
                foreach (Acknowledgements sound in acks)
                {
                    // The map is created anew for each entry, so TryGetValue finds nothing and a
                    // new AudioSource is added per entry; calling PopulateSounds again on the same
                    // object adds a second set. A null clip makes TryGetValue throw
                    // ArgumentNullException.
                    Dictionary<AudioClip, AudioSource> clipSourceMap = new Dictionary<AudioClip, AudioSource>();
                    if (!clipSourceMap.TryGetValue(sound.clip, out sound.source))
                    {
                        sound.source = audioSourceObject.AddComponent<AudioSource>();
                        clipSourceMap.Add(sound.clip, sound.source);
                    }
                    sound.source.clip = sound.clip;
                    sound.source.volume = sound.volume;
                    sound.source.pitch = sound.pitch;
                    sound.source.loop = sound.loop;
                    // Keeps every source silent until a Play call starts it.
                    sound.source.playOnAwake = false;
                }
                break;
            case "Marine Weapon Sounds":
                foreach (TearsWeaponSounds sound in tearsWeaponSounds)
                {
                    Dictionary<AudioClip, AudioSource> clipSourceMap = new Dictionary<AudioClip, AudioSource>();
                    if (!clipSourceMap.TryGetValue(sound.clip, out sound.source))
                    {
                        sound.source = audioSourceObject.AddComponent<AudioSource>();
                        clipSourceMap.Add(sound.clip, sound.source);
                    }
                    sound.source.clip = sound.clip;
                    sound.source.volume = sound.volume;
                    sound.source.pitch = sound.pitch;
                    sound.source.loop = sound.loop;
                    sound.source.playOnAwake = false;
                }
                break;
            case "Tyranid Sounds":
                foreach (TyranidSounds sound in tyranidSounds)
                {
                    Dictionary<AudioClip, AudioSource> clipSourceMap = new Dictionary<AudioClip, AudioSource>();
                    if (!clipSourceMap.TryGetValue(sound.clip, out sound.source))
                    {
                        sound.source = audioSourceObject.AddComponent<AudioSource>();
                        clipSourceMap.Add(sound.clip, sound.source);
                    }
                    sound.source.clip = sound.clip;
                    sound.source.volume = sound.volume;
                    sound.source.pitch = sound.pitch;
                    sound.source.loop = sound.loop;
                    sound.source.playOnAwake = false;
                }
                break;
            case "Misc Sounds":
                foreach (MiscSounds sound in miscSounds)
                {
                    Dictionary<AudioClip, AudioSource> clipSourceMap = new Dictionary<AudioClip, AudioSource>();
                    if (!clipSourceMap.TryGetValue(sound.clip, out sound.source))
                    {
                        sound.source = audioSourceObject.AddComponent<AudioSource>();
                        clipSourceMap.Add(sound.clip, sound.source);
                    }
                    sound.source.clip = sound.clip;
                    sound.source.volume = sound.volume;
                    sound.source.pitch = sound.pitch;
                    sound.source.loop = sound.loop;
                    sound.source.playOnAwake = false;
                }
                break;
            case "UI Sounds":
                foreach (UISounds sound in uiSounds)
                {
                    Dictionary<AudioClip, AudioSource> clipSourceMap = new Dictionary<AudioClip, AudioSource>();
                    if (!clipSourceMap.TryGetValue(sound.clip, out sound.source))
                    {
                        sound.source = audioSourceObject.AddComponent<AudioSource>();
                        clipSourceMap.Add(sound.clip, sound.source);
                    }
                    sound.source.clip = sound.clip;
                    sound.source.volume = sound.volume;
                    sound.source.pitch = sound.pitch;
                    sound.source.loop = sound.loop;
                    sound.source.playOnAwake = false;
                }
                break;
            case "Music":
                foreach (Music sound in music)
                {
                    Dictionary<AudioClip, AudioSource> clipSourceMap = new Dictionary<AudioClip, AudioSource>();
                    if (!clipSourceMap.TryGetValue(sound.clip, out sound.source))
                    {
                        sound.source = audioSourceObject.AddComponent<AudioSource>();
                        clipSourceMap.Add(sound.clip, sound.source);
                    }
                    sound.source.clip = sound.clip;
                    sound.source.volume = sound.volume;
                    sound.source.pitch = sound.pitch;
                    sound.source.loop = sound.loop;
                    sound.source.playOnAwake = false;
                }
                break;
        }
    }

    /// <summary>
    /// Chooses one of three cases: a partial multi-selection, which plays a random selected unit's
    /// line; a full selection triggered by the object named "Cernd", which plays the squad line; or
    /// otherwise only the first selected unit's own line.
    /// </summary>
    public void AckSelect(GameObject marine)
    {
        int unitsCount = unitList.gameObjectList.Count;
        int unitsSelectedCount = unitsSelected.gameObjectList.Count;
        // Find returns null when no active object has that name, and the second branch then cannot
        // match.
        GameObject cernd = GameObject.Find("Cernd");

        // Example: with 5 units and 2 selected, this branch stops each selected unit's _ack1 to
        // _ack3 entries, then plays one random variant for one random selected unit.
        if (unitsSelectedCount > 1 && unitsSelectedCount != unitsCount)
        {
            foreach (var entry in unitsSelected.gameObjectList)
            {
                string name = entry.name;

                for (int i = 1; i <= 3; i++)
                {
                    StopAck(name + "_ack" + i);
                }
            }

            int marineCount = unitsSelected.gameObjectList.Count;
            // Random.Range with ints excludes the maximum, so the index lies in 0 to count-1 and
            // the variant below lies in 1 to 3.
            int randomIndex = UnityEngine.Random.Range(0, marineCount);
            // Only the name is used afterwards; Find returns an active object with that name, so
            // the name played comes from the found object, not from the list entry.
            GameObject selectedMarine = GameObject.Find(unitsSelected.gameObjectList[randomIndex].name);
            int randomInt = UnityEngine.Random.Range(1, 4);
            Play(selectedMarine.name + "_ack" + randomInt);
            return;
        }

        // All units selected and the event came from that particular object: every selected unit's
        // lines are stopped and a single squad-wide line plays instead.
        if (unitsSelectedCount > 1 && unitsSelectedCount == unitsCount && cernd != null && unitList.gameObjectList.Contains(cernd) && marine == cernd)
        {
            foreach (var entry in unitsSelected.gameObjectList)
            {
                string name = entry.name;

                for (int i = 1; i <= 3; i++)
                {
                    StopAck(name + "_ack" + i);
                }
            }

            AckSelectAll();
            return;
        }

        // Reached by single selections and by full selections from any other object; in both cases
        // only the first selected unit answers, and only its own earlier lines are stopped.
        GameObject firstInList = unitsSelected.gameObjectList[0];

        if (marine == firstInList)
        {
            string name = marine.name;

            for (int i = 1; i <= 3; i++)
            {
                StopAck(name + "_ack" + i);
            }

            int randomInt = UnityEngine.Random.Range(1, 4);
            Play(name + "_ack" + randomInt);
        }
    }

    /// <summary>
    /// These entries are named with "Squad_Ack" and a capital A, unlike the per-unit "_ack" names.
    /// </summary>
    public void AckSelectAll()
    {
        int randomInt = UnityEngine.Random.Range(1, 4);
        Play("Squad_Ack" + randomInt);
    }

    /// <summary>
    /// Stops every selection variant of one unit; each variant missing from acks logs a warning.
    /// </summary>
    public void StopSelectAck(string marineName)
    {
        for (int i = 1; i <= 3; i++)
        {
            StopAck(marineName + "_ack" + i);
        }
    }

    /// <summary>
    /// Unlike AckSelect, any selection of more than one unit picks a random speaker here, including
    /// when every unit is selected.
    /// </summary>
    public void AckMove(GameObject marine)
    {
        if (unitsSelected.gameObjectList.Count > 1)
        {
            foreach (var entry in unitsSelected.gameObjectList)
            {
                string name = entry.name;

                for (int i = 1; i <= 3; i++)
                {
                    StopAck(name + "_ackMovOrd" + i);
                }
            }

            int marineCount = unitsSelected.gameObjectList.Count;
            int randomIndex = UnityEngine.Random.Range(0, marineCount);
            GameObject selectedMarine = GameObject.Find(unitsSelected.gameObjectList[randomIndex].name);
            int rndInt = UnityEngine.Random.Range(1, 4);
            Play(selectedMarine.name + "_ackMovOrd" + rndInt);
        }
        else
        {
            // The single-selection path stops nothing first; AudioSource.Play on a source that is
            // already playing restarts it from the beginning.
            GameObject firstInList = unitsSelected.gameObjectList[0];

            if (marine == firstInList)
            {
                int randomInt = UnityEngine.Random.Range(1, 4);
                string name = marine.name;

                Play(name + "_ackMovOrd" + randomInt);
            }
        }
    }

    /// <summary>
    /// Uses the attacker's name directly, with no check of the selection lists, and plays one of
    /// _atkOrd1 to _atkOrd3.
    /// </summary>
    public void AckAttackOrd(AttackEventData attackData)
    {
        GameObject marine = attackData.attacker;

        int randomInt = UnityEngine.Random.Range(1, 4);
        string name = marine.name;
        Play(name + "_atkOrd" + randomInt);
    }

    /// <summary>
    /// The crit, hit and death lines have one fixed entry per unit, with no random variant.
    /// </summary>
    public void AckCritHit(GameObject marine)
    {
        string name = marine.name;
        Play(name + "_critHit");
    }

    public void AckCritMiss(GameObject marine)
    {
        string name = marine.name;
        Play(name + "_critMiss");
    }

    public void AckCritMissSpecial(GameObject marine)
    {
        string name = marine.name;
        Play(name + "_critMissSpecial");
    }

    public void AckGetHit(GameObject marine)
    {
        string name = marine.name;
        Play(name + "_getHit");
    }

    public void AckDeathrattle(GameObject marine)
    {
        string name = marine.name;
        Play(name + "_Death");
    }

    /// <summary>
    /// Shared by all the ack methods; Array.Find returns the first entry whose name matches
    /// exactly, so any later duplicate name is never played, and a missing name only logs a
    /// warning.
    /// </summary>
    void Play(string name)
    {
        Acknowledgements sound = Array.Find(acks, sound => sound.name == name);

        if (sound == null)
        {
            Debug.LogWarning("Sound does not exist.");
            return;
        }
        sound.source.Play();
    }

    /// <summary>
    /// A missing name logs a warning, so stopping three variants for a unit that lacks them logs
    /// three warnings.
    /// </summary>
    void StopAck(string name)
    {
        Acknowledgements sound = Array.Find(acks, sound => sound.name == name);

        if (sound == null)
        {
            Debug.LogWarning("Sound does not exist.");
            return;
        }
        sound.source.Stop();
    }

    public void PlayUIsounds(string name)
    {
        UISounds sound = Array.Find(uiSounds, sound => sound.name == name);

        if (sound == null)
        {
            Debug.LogWarning("Sound does not exist.");
            return;
        }
        sound.source.Play();
    }

    public void StopUISounds(string name)
    {
        UISounds sound = Array.Find(uiSounds, sound => sound.name == name);

        if (sound == null)
        {
            Debug.LogWarning("Sound does not exist.");
            return;
        }
        sound.source.Stop();
    }

    public void PlayMiscsounds(string name)
    {
        MiscSounds sound = Array.Find(miscSounds, sound => sound.name == name);

        if (sound == null)
        {
            Debug.LogWarning("Sound does not exist.");
            return;
        }
        sound.source.Play();

        // While paused, this pauses every playing misc source, including the one just started, and
        // records each so that ResumeMiscSounds can continue them.
        if (gameStates.GetPause())
        {
            PauseMiscSounds();
        }
    }

    public void StopMiscSounds(string name)
    {
        MiscSounds sound = Array.Find(miscSounds, sound => sound.name == name);

        if (sound == null)
        {
            Debug.LogWarning("Sound does not exist.");
            return;
        }
        sound.source.Stop();
    }

    /// <summary>
    /// Only sources that are playing are paused, and only those are picked up by resume.
    /// </summary>
    public void PauseMiscSounds()
    {
        foreach (MiscSounds sound in miscSounds)
        {
            if (sound.source != null && sound.source.isPlaying)
            {
                sound.source.Pause();
                // Being a set, the collection holds each source once, even when pause runs several
                // times before a resume.
                pausedMiscSources.Add(sound.source);
            }
        }
    }

    /// <summary>
    /// Remove both tests membership and clears the entry, so each source is unpaused at most once
    /// for each pause.
    /// </summary>
    public void ResumeMiscSounds()
    {
        foreach (MiscSounds sound in miscSounds)
        {
            // Only the sounds PauseMiscSounds paused are resumed, even one paused at time 0 as it
            // started; ones that were stopped or never played are not.
            if (sound.source != null && pausedMiscSources.Remove(sound.source))
            {
                sound.source.UnPause();
            }
        }
    }

    public void PlayTyranidSounds(string name)
    {
        TyranidSounds sound = Array.Find(tyranidSounds, sound => sound.name == name);

        if (sound == null)
        {
            Debug.LogWarning("Sound does not exist.");
            return;
        }
        sound.source.Play();
    }

    public void StopTyranidSounds(string name)
    {
        TyranidSounds sound = Array.Find(tyranidSounds, sound => sound.name == name);

        if (sound == null)
        {
            Debug.LogWarning("Sound does not exist.");
            return;
        }
        sound.source.Stop();
    }

    /// <summary>
    /// The isPlaying check lets this be called repeatedly without restarting the clip; once the
    /// clip ends, unless the entry loops, the next call starts it again.
    /// </summary>
    public void PlayTyranidWalk(string name)
    {
        TyranidSounds sound = Array.Find(tyranidSounds, sound => sound.name == name);

        if (sound == null)
        {
            Debug.LogWarning("Sound does not exist.");
            return;
        }
        if (!sound.source.isPlaying)
        {
            sound.source.Play();
        }
    }

    public void StopTyranidWalk(string name)
    {
        TyranidSounds sound = Array.Find(tyranidSounds, sound => sound.name == name);

        if (sound == null)
        {
            Debug.LogWarning("Sound does not exist.");
            return;
        }
        sound.source.Stop();
    }

    /// <summary>
    /// The same guard as the walk: an attack sound already playing is not cut off by a second
    /// request.
    /// </summary>
    public void PlayTyranidAttackSounds(string name)
    {
        TyranidSounds sound = Array.Find(tyranidSounds, sound => sound.name == name);

        if (sound == null)
        {
            Debug.LogWarning("Sound does not exist.");
            return;
        }
        if (!sound.source.isPlaying)
        {
            sound.source.Play();
        }
    }

    /// <summary>
    /// There is no isPlaying guard here, so each call restarts the clip from the start.
    /// </summary>
    public void PlayTearsWeaponSounds(string name)
    {
        TearsWeaponSounds sound = Array.Find(tearsWeaponSounds, sound => sound.name == name);

        if (sound == null)
        {
            Debug.LogWarning("Sound does not exist.");
            return;
        }
        sound.source.Play();
    }

    public void StopTearsWeaponSounds(string name)
    {
        TearsWeaponSounds sound = Array.Find(tearsWeaponSounds, sound => sound.name == name);

        if (sound == null)
        {
            Debug.LogWarning("Sound does not exist.");
            return;
        }
        sound.source.Stop();
    }
}
