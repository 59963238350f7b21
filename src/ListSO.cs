/*
 * Shared GameObject list asset used for unit rosters. Plain add ignores duplicates. The tyranid
 * methods also file each unit into one of six per-type ListSO assets chosen by an integer type,
 * and raise the synapse event when a type 3 or type 6 unit joins. Because the per-type lists are
 * themselves ListSO assets, the same class serves as both the general roster and each sub-list.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenuAttribute(menuName = "Scriptable Objects/Lists/GameObject List SO")]
public class ListSO : ScriptableObject
{
    // For general GameObject arrays
    public List<GameObject> gameObjectList = new List<GameObject>();

    /// <summary>
    /// Each of these must be assigned on any asset that calls TyranidAdd or TyranidRemove with that
    /// type, or the call throws.
    /// </summary>
    [SerializeField] private ListSO hormagaunts;
    [SerializeField] private ListSO termagants;
    [SerializeField] private ListSO warriors;

    [SerializeField] private ListSO carnifex;
    [SerializeField] private ListSO lictor;

    [SerializeField] private ListSO neurothropes;

    /// <summary>
    /// Raised only when a type 3 or type 6 unit is added; removal never raises it.
    /// </summary>
    public Synapse_GE synapseGE;

    public void AddToList(GameObject unitToAdd)
    {
        // Contains compares objects, not names, so two distinct objects with the same name are
        // both kept.
        if (!gameObjectList.Contains(unitToAdd))
        {
            gameObjectList.Add(unitToAdd);
        }
    }

    public void RemoveFromList(GameObject unitToRemove)
    {
        gameObjectList.Remove(unitToRemove);
    }
    // Tyranid types: 1 = hormagaunt, 2 = termagant, 3 = warror, 4 = carnifex, 5 = lictor, 6 = neurothrope
    // Add to the type list and the general list (gameObjectList) for tyranids
    public void TyranidAdd(GameObject unitToAdd, int type)  
    {
        // The duplicate check covers only the general list, so an already known unit is not filed
        // into a type list again and the synapse event is not raised a second time.
        if (!gameObjectList.Contains(unitToAdd))
        {
            gameObjectList.Add(unitToAdd);
            // A type outside 1 to 6 still lands in the general list but in no type list.
            switch(type)
            {
                case 1:
                    hormagaunts.gameObjectList.Add(unitToAdd);
                    break;

                case 2:
                    termagants.gameObjectList.Add(unitToAdd);
                    break;

                case 3:
                    warriors.gameObjectList.Add(unitToAdd);
                    // Raised after the add, so listeners reading the warrior list already see the
                    // new unit.
                    synapseGE.Raise();
                    break;

                case 4:
                    carnifex.gameObjectList.Add(unitToAdd);
                    break;

                case 5:
                    lictor.gameObjectList.Add(unitToAdd);
                    break;

                case 6:
                    neurothropes.gameObjectList.Add(unitToAdd);
                    synapseGE.Raise();
                    break;
            }
        }
    }
    // Remove from the type list and the general list (gameObjectList) for tyranids
    public void TyranidRemove(GameObject unitToRemove, int type)
    {
        // Remove does nothing for a unit that is not present, so a second call has no further
        // effect.
        gameObjectList.Remove(unitToRemove);
        // The type must match the one used in TyranidAdd, or the unit stays in its original type
        // list.
        switch (type)
        {
            case 1:
                hormagaunts.gameObjectList.Remove(unitToRemove);
                break;

            case 2:
                termagants.gameObjectList.Remove(unitToRemove);
                break;

            case 3:
                // No synapse event here, so a synapse flag computed from these lists is not
                // refreshed by removal alone.
                warriors.gameObjectList.Remove(unitToRemove);
                break;

            case 4:
                carnifex.gameObjectList.Remove(unitToRemove);
                break;

            case 5:
                lictor.gameObjectList.Remove(unitToRemove);
                break;

            case 6:
                neurothropes.gameObjectList.Remove(unitToRemove);
                break;
        }
    }
}
