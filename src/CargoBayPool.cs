/*
 * Keeps pools of prebuilt, inactive tyranid objects keyed by tag and hands them out on request.
 * GeneratePool must run first: it empties the ListSO lists and instantiates each pool's objects.
 * SpawnTyranid turns a type number from 1 to 6 into a tag, a sound and an amount, places that many
 * pooled objects around a spawn point and raises spawnTyGE for each one. ReturnObjectToPool turns
 * the same numbers back into tags and stores the object again, so each set holds only objects free
 * for reuse.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class CargoBayPool : MonoBehaviour
{

    /// <summary>
    /// One inspector entry per tyranid kind. tag is both the dictionary key and the name prefix,
    /// size is how many copies are built up front, and amoutPerSpawn is how many copies one
    /// SpawnTyranid call tries to place.
    /// </summary>
    [System.Serializable]
    public class Pool
    {
        public string tag;
        public GameObject prefab;
        public int size;
        public int amoutPerSpawn;
    }

    public List<Pool> pools;
    /// <summary>
    /// Maps each tag to its available objects. GeneratePool builds it, so the spawn and return
    /// methods need GeneratePool to have run first.
    /// </summary>
    private Dictionary<string, HashSet<GameObject>> poolDictionary;
    [SerializeField] private AudioManagerRandSO audioSO;

    [SerializeField] private UtilitiesSO utils;

    [SerializeField] private ListSO tyranids;
    [SerializeField] private ListSO hormagaunts;
    [SerializeField] private ListSO termagants;
    [SerializeField] private ListSO warriors;
    [SerializeField] private ListSO carnifex;
    [SerializeField] private ListSO lictor;
    [SerializeField] private ListSO neurothrope;

    public SpawnTyranids_GE spawnTyGE;


    // Method to generate the pool
    public void GeneratePool()
    {
        ClearTyranidLists();
        poolDictionary = new Dictionary<string, HashSet<GameObject>>();

        // Fill the pool with objects
        foreach (Pool pool in pools)
        {
            HashSet<GameObject> objectPool = new HashSet<GameObject>();

            for (int i = 0; i < pool.size; i++)
            {
                GameObject obj = Instantiate(pool.prefab);
                // Example: a pool with tag Warrior and size 3 yields Warrior_0, Warrior_1 and
                // Warrior_2.
                obj.name = pool.tag + "_" + i;
                obj.SetActive(false);
                objectPool.Add(obj);
            }
            // Dictionary.Add throws if two pools share a tag.
            poolDictionary.Add(pool.tag, objectPool);
        }

    }
    public void SpawnTyranid(int tyranidType, GameObject spawnLocObj)
    {
        string tyranidName = "";
        string sound = "";
        // A type outside 1 to 6 matches no case, so the name stays empty, amount stays 1 and one
        // lookup is made under an empty tag.
        int amount = 1;

        switch (tyranidType)
        {
            case 1:
                tyranidName = "Hormagaunt";
                sound = "Hormagaunt_Spawn";
                // This needs a pool entry with exactly this tag. Otherwise FirstOrDefault returns
                // null and reading amoutPerSpawn throws.
                amount = pools.FirstOrDefault(pool => pool.tag == "Hormagaunt").amoutPerSpawn;
                break;
            case 2:
                tyranidName = "Termagant";
                sound = "Termagant_Spawn";
                amount = pools.FirstOrDefault(pool => pool.tag == "Termagant").amoutPerSpawn;
                break;
            case 3:
                tyranidName = "Warrior";
                sound = "Warrior_Spawn";
                amount = pools.FirstOrDefault(pool => pool.tag == "Warrior").amoutPerSpawn;
                break;
            case 4:
                tyranidName = "Carnifex";
                sound = "Carnifex_Spawn";
                amount = pools.FirstOrDefault(pool => pool.tag == "Carnifex").amoutPerSpawn;
                break;
            case 5:
                tyranidName = "Lictor";
                sound = "Lictor_Spawn";
                amount = pools.FirstOrDefault(pool => pool.tag == "Lictor").amoutPerSpawn;
                break;
            case 6:
                tyranidName = "Neurothrope";
                sound = "Neurothrope_Spawn";
                amount = pools.FirstOrDefault(pool => pool.tag == "Neurothrope").amoutPerSpawn;
                break;
        }


        // i runs from 1 to amount inclusive and is passed as the position index. If the pool runs
        // dry, a null result skips that slot and the loop continues.
        for (int i = 1; i <= amount; i++)
        {
            GameObject tyranid = GetTyranidFromPool(tyranidName);
            if (tyranid != null)
            {
                Vector3 checkpoint = spawnLocObj.transform.position;
                tyranid.transform.position = utils.LocationsAroundACircle(checkpoint, i, amount);
                tyranid.SetActive(true);
                // The spawn event and the sound fire once per placed tyranid, after it is active.
                spawnTyGE.Raise(tyranid);
                audioSO.PlayTyranidSounds(sound);
            }
        }

    }


    //Method for retrieving objects from the pool
    private GameObject GetTyranidFromPool(string tag)
    {
        if (poolDictionary.ContainsKey(tag))
        {
            HashSet<GameObject> objectPool = poolDictionary[tag];
            if (objectPool.Count > 0)
            {
                // Only the first element the set enumerates is checked. If that element is still
                // active, null is returned even when inactive objects remain.
                GameObject obj = objectPool.ElementAt(0);
                if (!obj.activeSelf)
                {
                    // Removing the object at checkout keeps the set limited to objects not in use.
                    objectPool.Remove(obj);
                    return obj;
                }
            }
        }

        return null;
    }

    //Method to return the object to the pool
    public void ReturnObjectToPool(GameObject deadBug, int type)
    {
        string tag = "";

        switch (type)
        {
            case 1:
                tag = "Hormagaunt";
                break;
            case 2:
                tag = "Termagant";
                break;
            case 3:
                tag = "Warrior";
                break;
            case 4:
                tag = "Carnifex";
                break;
            case 5:
                tag = "Lictor";
                break;
            case 6:
                tag = "Neurothrope";
                break;
        }


        if (poolDictionary.ContainsKey(tag))
        {
            HashSet<GameObject> objectPool = poolDictionary[tag];
            if (deadBug.activeInHierarchy)
            {
                deadBug.SetActive(false);

            }
            // HashSet.Add ignores an object already present, so returning the same object twice
            // does not duplicate it.
            objectPool.Add(deadBug);
        }
        else
        {
            // Reached for a type outside 1 to 6 or a tag no pool defines. In that case the object
            // is neither deactivated nor stored.
            Debug.LogWarning("Tag not found in the poolDictionary: " + tag);
        }
    }
    private void ClearTyranidLists()
    {
        // Empties the object lists of the seven ListSO assets so a freshly generated pool starts
        // without old entries.
        tyranids.gameObjectList.Clear();
        hormagaunts.gameObjectList.Clear();
        termagants.gameObjectList.Clear();
        warriors.gameObjectList.Clear();
        carnifex.gameObjectList.Clear();
        lictor.gameObjectList.Clear();
        neurothrope.gameObjectList.Clear();
    }
}
