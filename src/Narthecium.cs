using System.Collections;
using UnityEngine;

/// <summary>
/// Medic skills: healing another marine, with healsRemaining starting at 3, and collecting geneseed
/// from corpses.
/// </summary>
public class Narthecium : MonoBehaviour {
    [SerializeField] WhoAmI whoAmI;
    [SerializeField] UtilitiesSO utils;
    [SerializeField] MarineStates marineStates; 
    [SerializeField] AudioManagerRandSO audioSO;
    [SerializeField] AnimationSO animSO;
    [SerializeField] InventorySO inventorySO;
    [SerializeField] GameStatesSO gameStates;
    bool healing;
    bool collecting;
    bool cacheMarineAI;
    GameObject needsHealing;
    GameObject bodyToCollect;
    int healsRemaining;
    int geneseedCollected;
    public Healing_GE healingGE;
    public CombatDialogue_GE combatDialogue;
    public AmmoDepletion_GE ammoDepGE;


    private void Awake() {
        healing = false;
        collecting = false;
        healsRemaining = 3;
        geneseedCollected = 0;
    }

    //called by Heal_Action_Btn.cs, Heart_Claim.cs
    IEnumerator HealingLoop() {
        // Waits for unpause before the loop starts, so a heal ordered during pause does not run
        // until play resumes.
        yield return new WaitWhile(() => gameStates.GetPause() == true);      //wait until game unpauses

        // Checks once per frame. The heal fires only within 2 units of the target while neither
        // marine is dying and the medic is not attacking.
        while (healing) {
            MarineStates nhMarineState = needsHealing.GetComponent<MarineStates>();
            if (!marineStates.GetStateAttacking() && !marineStates.GetStateDying() && !nhMarineState.GetStateDying()) {
                marineStates.SetDodgingFalse();
                if (utils.DistanceToTarget(gameObject.transform.position, needsHealing.transform.position) <= 2f 
                    && !nhMarineState.GetStateDying()) {
                    GameObject me = whoAmI.GetMe();
                    animSO.HealingAnim(me);
                    // The count is decremented here, and this method never stops it at zero or
                    // below.
                    healsRemaining--;
                    me.GetComponentInChildren<Loadout>().HealingUsed();
                    ammoDepGE.Raise(me);
                    healingGE.Raise(needsHealing);
                    //Narthecium
                    string healMsg = "<color=#ff4d4d>Cernd</color=#ff4d4d> heals <color=#ff4d4d>" +
                        needsHealing.name + " </color=#ff4d4d> and has " + healsRemaining + " heals remaining." + "\n";
                    combatDialogue.Raise(healMsg);
                    // One heal per order. AI control is restored only if it was on when healing
                    // started.
                    healing = false;
                    if (cacheMarineAI) {
                        marineStates.SetMarineAITrue();
                    }                    
                }
            }
            else {
                // Attacking, or either marine dying, abandons the heal, clears specMove and
                // restores AI control as StopHealMove does.
                marineStates.SetSpecMoveFalse();
                StopHealMove();
            }
            yield return null;
        }
    }

    public void StartHealing(GameObject marine) {
        // The AI state is cached before being switched off, so StopHealMove and a finished heal
        // can restore it; a heal still pending keeps the state it cached.
        if (!healing) {
            cacheMarineAI = marineStates.GetMarineAI(); //onDeath AI set false - error check
        }
        healing = true;
        if (marineStates.GetMarineAI()) {
            marineStates.SetMarineAIFalse();
        }
        marineStates.SetSpecMoveTrue();
        needsHealing = marine;
        StartCoroutine(HealingLoop());
    }

    //called by MarineDeath.cs >> if healing && healing target has died, stop healing anim and healing, start attacking again
    public void StopHealMove() {
        healing = false;
        if (cacheMarineAI) {
            marineStates.SetMarineAITrue();         //turn AI back on if it was on before skill
        }
    }

    //animation event - PAWS017 Voice Acknowledge Narthecium
    public void HealingAck() {
        // Random.Range with ints excludes the maximum, so this picks 1 to 3, and default is never
        // hit.
        int randomNum = Random.Range(1, 4);
        switch (randomNum)
        {
            case 1:
                audioSO.PlayMiscsounds("HealAck_1");
                break;
            case 2:
                audioSO.PlayMiscsounds("HealAck_2");
                break;
            case 3:
                audioSO.PlayMiscsounds("HealAck_3");
                break;
            default:
                audioSO.PlayMiscsounds("HealAck_1");
                break;
        }
    }



    //GENESEED >> 
    public void GeneseedAck() {
        audioSO.PlayMiscsounds("GeneseedAck");      //PAWS0011 geneseed acknowledge
    }



    public int GetHealsRemaining() {
        return healsRemaining;
    }

    public bool GetHealing() {
        return healing;
    }

    public bool GetCollecting() {
        return collecting;
    }

    public void SetHealingFalse() {
        healing = false;
    }
    public void SetCollectingFalse() {
        collecting = false;
    }

    //called by Claim_Geneseed.cs
    public void StartCollectingGeneseed(GameObject body) {
        bodyToCollect = body;       //set the body to collect
        collecting = true;
        StartCoroutine(CollectGeneseed());
    }

    //called by StartCollectingGeneseed()
    IEnumerator CollectGeneseed() {
        while (collecting) {
            if (!marineStates.GetStateAttacking() && !marineStates.GetStateDying()) {
                marineStates.SetDodgingFalse();
                if (utils.DistanceToTarget(gameObject.transform.position, bodyToCollect.transform.position) <= 2f) {
                    var deceasedMarineGeneseed = bodyToCollect.GetComponent<Geneseed>();
                    deceasedMarineGeneseed.GeneseedCollected(); //changes geneseed flag to false
                    inventorySO.AddToList(deceasedMarineGeneseed.GetGeneseedItem());
                    GameObject me = whoAmI.GetMe();
                    animSO.GeneseedCollectionAnim(me);
                    geneseedCollected++;
                    marineStates.SetSpecMoveFalse();
                    string fallenMarine = deceasedMarineGeneseed.DeceasedName();
                    //Narthecium - Collect Geneseed
                    string geneseedMsg = "<color=#ff4d4d>Cernd</color=#ff4d4d> has collected " + fallenMarine + "'s geneseed." + "\n";
                    combatDialogue.Raise(geneseedMsg);   //GE
                    // break leaves collecting true, so GetCollecting still reports true until
                    // SetCollectingFalse is called.
                    break;
                }
            }
            else {
                marineStates.SetSpecMoveFalse();
                collecting = false;
            }

            yield return null;
        }
    }

}
