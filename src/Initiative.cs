/*
 * Rolls a marine's initiative once per reset from a dice roll, its initiative stat and a modifier,
 * and raises the total in an event along with the marine.
 */
using UnityEngine;

public class Initiative : MonoBehaviour
{
    [SerializeField]
    private MarineSO marineSO;
    [SerializeField]
    private WhoAmI whoAmI;
    [SerializeField]
    private TearsCombatSO tearsCombat;
    private GameObject marine;

    [SerializeField]
    private bool haveInit;
    [SerializeField]
    private int init;

    private CombatActionData combatActionData;

    public Initiative_GE initGE;

    public void StartOfLevel()
    {
        // StartOfLevel must run before SetInitiative, because it creates combatActionData and
        // caches the marine.
        haveInit = false;
        marine = whoAmI.GetMe();
        combatActionData = new CombatActionData();
    }

    public void SetInitiative()
    {
        // Further calls do nothing until ResetInitiative clears the flag.
        if (!haveInit)
        {
            int dice = tearsCombat.RollInitiative();
            int reflex = marineSO.initiative;
            int initMod = marineSO.initiativeMod;
            // For example, a roll of 4 with initiative 3 and a modifier of 1 gives 8.
            init = dice + reflex + initMod;
            haveInit = true;

            combatActionData.attacker = marine;
            combatActionData.initiative = init;
            initGE.Raise(combatActionData);
        }
    }

    public void ResetInitiative()
    {
        haveInit = false;
    }

    public int GetInitiative()
    {
        // Returns the last rolled value, or 0 if no roll has been made yet.
        return init;
    }
}
