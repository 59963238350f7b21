using UnityEngine;
using Pathfinding;

/// <summary>
/// Rolls initiative once per combat and raises an event that adds this tyranid to the initiative
/// queue.
/// </summary>
public class InitiativeTy : MonoBehaviour
{
    [SerializeField] BioformsSO bioformSO;                    // reference to bioform
    [SerializeField] WhoAmITy whoAmI;                         // reference to whoAmI
    [SerializeField] TyranidCombatSO tyranidCombat;           // reference to TyranidCombatSO
    GameObject tyranid;                                       // reference to the tyranid
    bool haveInit;                                            // set bool haveInit to false
    int init;                                                 // int for initiative
    CombatActionData combatActionData;                        // custom object type

    public Initiative_GE initGE;                              // game event that add the calling tyranid to the
                                                              // initiative queue in initOrder
    
    public void InitializeInitTy()                            // initialize
    {
        haveInit = false;
        tyranid = whoAmI.GetMe();
        combatActionData = new CombatActionData();
        SetInitiative();
    }

    public void SetInitiative()                               // sets initiative
    {
        // The guard stops a second roll or a second queue entry within one initialisation.
        if (!haveInit)
        {
            int roll = tyranidCombat.RollInitiative();
            int initType = bioformSO.initiative;
            int initMod = bioformSO.initiativeMod;
            
            // For example, a roll of 7 with bioform initiative 3 and modifier 1 gives an
            // initiative of 11.
            init = roll + initType + initMod;

            haveInit = true;

            combatActionData.attacker = tyranid;
            combatActionData.initiative = init;
            
            initGE.Raise(combatActionData);
        }
    }

    public int GetInitiative()                              // get method
    {
        return init;
    }
}
