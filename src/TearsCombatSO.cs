/*
 * Resolves marine attacks and turns each result into event raises: a colored rich-text line for
 * the combat log, damage to marines, tyranid deaths, assassinations and the hand-off to the next
 * attacker. FindTargets and AttackNearestTyranid pick targets, the hit, miss and crit methods
 * settle one attack, and GrenadeDamage routes a blast to a marine, a tyranid or a body by tag.
 * Each hit on a tyranid follows one pattern: armor lowered by penetration, damage reduced by what
 * armor is left, an assassination check, then a kill test. OnEnable must set the layer mask before
 * FindTargets runs.
 */
using UnityEngine;

[CreateAssetMenu(menuName ="Scriptable Objects/Combat/Tears Combat SO")]
public class TearsCombatSO : ScriptableObject
{
    /// <summary>
    /// Both values are computed in OnEnable rather than serialized. targetMask has only the Tyranid
    /// layer's bit set, and it limits the raycast in FindTargets to that layer.
    /// </summary>
    private int tyranidLayer;
    private int targetMask;

    [SerializeField] private ListSO unitsSelected;
    [SerializeField] private ListSO tyranidList;
    [SerializeField] private AudioManagerRandSO audioSO;
    [SerializeField] private BioformsSO hormagaunt;
    [SerializeField] private BioformsSO termagant;
    [SerializeField] private BioformsSO warrior;
    [SerializeField] private BioformsSO carnifex;
    [SerializeField] private BioformsSO lictor;
    [SerializeField] private BioformsSO neurothrope;

    public CombatDialogue_GE combatDialogue;
    public TakeDamageMarines_GE damageMarines;
    public DeathTyranid_GE deathTy;
    public NextAttacker_GE nextAttacker;
    public Assassinate_GE assassinateGE;

    private void OnEnable()
    {
        tyranidLayer = LayerMask.NameToLayer("Tyranid");
        // Example: if Tyranid were layer 8, the mask would be 1 << 8 = 256.
        targetMask = 1 << tyranidLayer;
    }

    public int RollInitiative()
    {
        // With int arguments Random.Range excludes the upper bound, so the result is 1 to 20.
        int rollResult = Random.Range(1, 21);
        return rollResult;
    }

    /// <summary>
    /// Returns the tyranid only when a raycast from the marine toward it hits something on the
    /// Tyranid layer, the tyranid list is not empty, and the tyranid lies closer than rayDistance.
    /// Otherwise it returns null. The highlighting only changes while the marine is in the selected
    /// list.
    /// </summary>
    public GameObject FindTargets(GameObject marine, Vector2 marineLoc,float rayDistance, GameObject tyranid)
    {
       
        Vector2 tyranidLoc = tyranid.transform.position;
        // direction points from the tyranid to the marine, so the ray below is cast along
        // -direction, from the marine toward the tyranid. The cast reports the first collider on
        // the mask, which need not be this tyranid.
        Vector2 direction = (marineLoc - tyranidLoc).normalized;
        float distance = Vector2.Distance(marineLoc, tyranidLoc);
        
        // A RaycastHit2D converts to true when a collider was hit within rayDistance.
        if (Physics2D.Raycast(marineLoc, -direction, rayDistance, targetMask) && tyranidList.gameObjectList.Count > 0)
        {
            
            // Even with a hit, a tyranid at or beyond rayDistance is out of reach. With
            // rayDistance 5 and distance 6, the method returns null and the tyranid stays dimmed.
            if(rayDistance <= distance)
            {
                if (unitsSelected.gameObjectList.Contains(marine) == true)
                {
                    // When the tyranid is out of reach, the marker sprite on its child 2 is hidden
                    // and its body gets the duller red tint.
                    tyranid.transform.GetChild(2).gameObject.GetComponent<SpriteRenderer>().enabled = false;
                    tyranid.GetComponent<SpriteRenderer>().color = new Color(0.6f, 0.219f, 0.219f);
                }
                return null;
            }
            else
            {
                if (unitsSelected.gameObjectList.Contains(marine) == true)
                {
                    // When it is targetable, the marker is shown and the body gets the brighter
                    // red tint.
                    tyranid.transform.GetChild(2).gameObject.GetComponent<SpriteRenderer>().enabled = true;
                    tyranid.GetComponent<SpriteRenderer>().color = new Color(0.898f, 0.089f, 0.089f);
                }
                return tyranid;
            }
        }
        else
        {
            
            // With no hit or no tyranids left, the tyranid gets the same dimmed look and the
            // method returns null, as in the out-of-range case.
            if (unitsSelected.gameObjectList.Contains(marine) == true)
            {
                tyranid.transform.GetChild(2).gameObject.GetComponent<SpriteRenderer>().enabled = false;
                tyranid.GetComponent<SpriteRenderer>().color = new Color(0.6f, 0.219f, 0.219f);
            }

            return null;
        }
        
    }

    /// <summary>
    /// Settles an ordinary hit. hitMods and dmgMod only add the (+n) or (-n) tags to the log line;
    /// they are not added to the damage here.
    /// </summary>
    public void NormalHit(GameObject marine, GameObject tyranid, int attackRoll, int attackDamage, 
        int armorPen, string weaponName, int hitMods, int dmgMod)
    {
        BioformType bioformType = tyranid.GetComponent<BioformType>();
        int bioType = bioformType.GetBioformType();
        int tyranidArmor = bioformType.GetArmor();
        string message;
        string hitModifier = ModifierMod(hitMods);
        string dmgModifier = ModifierMod(dmgMod);

        // The clamp keeps armor between 0 and its base value. Armor 2 with penetration 5 gives 0,
        // so all the damage goes through, and a negative penetration cannot raise the armor.
        tyranidArmor = Mathf.Clamp(tyranidArmor - armorPen, 0, tyranidArmor);
        attackDamage -= tyranidArmor;
        // The assassination check runs on the reduced damage before the kill test, so it can raise
        // whether or not this hit kills.
        CheckForAssassinate(marine, tyranid, attackDamage);

        // Armor has already been taken off, so any damage left hurts. With armor 3 after
        // penetration, damage 5 becomes 2, and 2 damage is dealt.
        if (attackDamage > 0)
        {
            // AmIADeadBug receives the reduced damage. A true result is treated as a kill, and
            // then deathTy is raised instead of nextAttacker.
            if (tyranid.GetComponentInChildren<NonSynapse_Behavior>().AmIADeadBug(attackDamage) == false)
            {
                message = "<color=#ff4d4d>" + marine.name + " </color=#ff4d4d>Attack Roll: <color=yellow>" + attackRoll + hitModifier + "</color=yellow> hits with " +
                weaponName + " for<color=#add8e6> " + attackDamage + dmgModifier + "</color=#add8e6> damage against <color=#00b100>" + tyranid.name + "</color=#00b100>" + "\n";
                TyranidGetHitSound(bioType);
                // A surviving target hands the turn on here; the kill branch does not raise
                // nextAttacker.
                nextAttacker.Raise();
            }
            else
            {

                message = "<color=#ff4d4d>" + marine.name + " </color=#ff4d4d>Attack Roll: <color=yellow>"+ attackRoll + hitModifier + "</color=yellow> hits with " +
                 weaponName + " for<color=#add8e6> " + attackDamage + dmgModifier + "</color=#add8e6> damage against <color=#00b100>" + tyranid.name + "</color=#00b100>" + " and destroyed it!" + "\n";
                deathTy.Raise(tyranid, bioType);
            }
        }
        else
        {
            // Damage of 0 or below after armor is still logged as a hit, but with no kill test and
            // no sound.
            message = "<color=#ff4d4d>" + marine.name + "</color=#ff4d4d>" + " Attack Roll: <color=yellow>" + attackRoll + hitModifier + "</color=yellow> hits against <color=#00b100>" + tyranid.name + "</color=#00b100>" + " with " +
                weaponName + ", but did no damage." + "\n";
            nextAttacker.Raise();
        }

        // The log line is raised after the death or next-attacker event, so listeners for those
        // events see them first.
        combatDialogue.Raise(message);

    }

    /// <summary>
    /// A miss only logs the roll and hands the turn on; it needs no target.
    /// </summary>
    public void NormalMiss(GameObject marine, int attackRoll, string weaponName, int hitMods)
    {
        string hitModifier = ModifierMod(hitMods);
        string message = "<color=#ff4d4d>" + marine.name + " </color=#ff4d4d>Attack Roll: <color=yellow>"
            + attackRoll + hitModifier + "</color=yellow> missed with " + weaponName + "." + "\n";
        combatDialogue.Raise(message);
        nextAttacker.Raise();
    }

    /// <summary>
    /// Critical hits use the same armor arithmetic as NormalHit, but they run the kill test
    /// whatever the reduced damage is, including zero or below. The battle cry in the log line is
    /// then chosen by marine name.
    /// </summary>
    public void CritHit(GameObject marine, GameObject tyranid, int attackDamage, int armorPen, string weaponName)
    {
        string marineName = marine.name;
        string message = " ";
        BioformType bioformType = tyranid.GetComponent<BioformType>();
        int tyranidArmor = bioformType.GetArmor();
        int bioType = bioformType.GetBioformType();
        tyranidArmor = Mathf.Clamp(tyranidArmor - armorPen, 0, tyranidArmor);
        attackDamage -= tyranidArmor;
        CheckForAssassinate(marine, tyranid, attackDamage);

       // A true result is treated as a kill: deathTy is raised and, as in NormalHit, nextAttacker
       // is not.
       if(tyranid.GetComponentInChildren<NonSynapse_Behavior>().AmIADeadBug(attackDamage))
        {
    

            deathTy.Raise(tyranid, bioType);
        }
        else
        {
            TyranidGetHitSound(bioType);
            nextAttacker.Raise();
        }
       

        // Names other than these five leave message as a single space, and that is what gets
        // raised below.
        switch (marineName) 
        {
            
            case "Adalon":
                message = "<color=#ff4d4d>" + marine.name + " </color=#ff4d4d>" +
                "<color=#ffae1a>Critical Hit!</color=#ffae1a> with " + weaponName + " against <color=#00b100>" + 
                tyranid.name + "</color=#00b100>" + " for <color=#add8e6>" + attackDamage + " </color=#add8e6>" + "damage." + " They are ash beneath our feet!" + "\n";
                break;
            case "Anarg":
                message = "<color=#ff4d4d>" + marine.name + " </color=#ff4d4d>" +
                "<color=#ffae1a>Critical Hit!</color=#ffae1a> with " + weaponName + " against <color=#00b100>" +
                tyranid.name + "</color=#00b100>" + " for <color=#add8e6>" + attackDamage + " </color=#add8e6>" + "damage." + " Kraii me a River of Blood!" + "\n";
                break;
            case "Cernd":
                message = "<color=#ff4d4d>" + marine.name + " </color=#ff4d4d>"
                + "<color=#ffae1a>Critical Hit!</color=#ffae1a> with " + weaponName + " against <color=#00b100>" + tyranid.name + "</color=#00b100>" + " for <color=#add8e6>" + attackDamage + " </color=#add8e6>" + "damage." + " As it should be!" + "\n";
                break;
            case "Gesen":
                message = "<color=#ff4d4d>" + marine.name + " </color=#ff4d4d>"
                + "<color=#ffae1a>Critical Hit!</color=#ffae1a> with " + weaponName + " against <color=#00b100>" + tyranid.name + "</color=#00b100>" + " for <color=#add8e6>" + attackDamage + " </color=#add8e6>" + "damage." + " One down." + "\n";
                break;
            case "Tazok":
                message = "<color=#ff4d4d>" + marine.name + " </color=#ff4d4d>" +
                "<color=#ffae1a>Critical Hit!</color=#ffae1a> with " + weaponName + " against <color=#00b100>" +
                tyranid.name + "</color=#00b100>" + " for <color=#add8e6>" + attackDamage + " </color=#add8e6>" + "damage." + " Judgement is upon you!" + "\n";
                break;
        }
        
        // The crit sound and the log line both come after the kill or next-attacker event.
        audioSO.AckCritHit(marine);
        combatDialogue.Raise(message);

    }
    /// <summary>
    /// Critical misses are resolved per marine name, and for some marines also per weaponType, with
    /// a d20 roll deciding any self-inflicted harm. nextAttacker is raised at the end in every
    /// case.
    /// </summary>
    public void CritMiss(GameObject marine, GameObject tyranid, string weaponType, string weaponName)
    {
        string marineName = marine.name;
        string message = " ";

        switch (marineName)
        {

            case "Adalon":

                // Adalon with a WO1 weapon rolls 1 to 20. A 1 raises damage with his full current
                // health, 2 to 4 raises the smaller of health and 4, and 6 to 15 raises 1.
                if(weaponType == "WO1")
                {
                    int critValue = Random.Range(1, 21);
                    // Health is read from the Taking_Damage component in the marine's children
                    // before any damage is raised.
                    int hp = marine.GetComponentInChildren<Taking_Damage>().GetHealth();
                    if (critValue == 1)
                    {
                        damageMarines.Raise(marine, hp);

                        message = "<color=#ff4d4d>" + marine.name + "</color=#ff4d4d>" +
                            "<color=#cc00cc> Critical Miss!</color=#cc00cc> with " + weaponName +
                            " against <color=#00b100>" + tyranid.name + "</color=#00b100>" + ". The plasma incinerator explodes and Adalon is slain!" + "\n";
                    }
                    
                    if (critValue > 1 && critValue < 5)
                    {
                        // This caps the amount at 4: health 7 raises 4, and health 3 raises 3.
                        if (hp <= 4)
                        {
                            damageMarines.Raise(marine, hp);
                        }
                        else
                        {
                            damageMarines.Raise(marine, 4);
                        }

                        message = "<color=#ff4d4d>" + marine.name + "</color=#ff4d4d>" +
                            "<color=#cc00cc> Critical Miss!</color=#cc00cc> with " + weaponName +
                            " against <color=#00b100>" + tyranid.name + "</color=#00b100>" +
                            ". The plasma overheats and Adalon suffers grievous wounds!" + "\n";
                        audioSO.AckCritMissSpecial(marine);
                    }

                    if (critValue > 5 && critValue < 16)
                    {
                        damageMarines.Raise(marine, 1);
                        message = "<color=#ff4d4d>" + marine.name + "</color=#ff4d4d>" +
                            "<color=#cc00cc> Critical Miss!</color=#cc00cc> with " + weaponName +
                            " against <color=#00b100>" + tyranid.name + "</color=#00b100>" +
                            ". The plasma overheats but Adalon only suffers minor wounds." + "\n";
                        audioSO.AckCritMissSpecial(marine);
                    }

                }
                else
                {
                    message = "<color=#ff4d4d>" + marine.name + "</color=#ff4d4d>" +
                    "<color=#cc00cc> Critical Miss!</color=#cc00cc> with " + weaponName +
                    " against <color=#00b100>" + tyranid.name + "</color=#00b100>" + "." + "\n";
                    // Any other weapon only logs the miss and plays the ordinary crit-miss sound.
                    audioSO.AckCritMiss(marine);
                }
          
                break;
            case "Anarg":
                message = "<color=#ff4d4d>" + marine.name + "</color=#ff4d4d>" +
                    "<color=#cc00cc> Critical Miss!</color=#cc00cc> with " + weaponName +
                    " against <color=#00b100>" + tyranid.name + "</color=#00b100>" + ". I'm a bootless Raven Guard!" + "\n";
                audioSO.AckCritMiss(marine);
                break;
            case "Cernd":

                // Cernd with a Pistol rolls 1 to 20. A 1 raises the smaller of health and 4, 2 to
                // 4 raises 4 whatever his health, and 6 to 15 only logs.
                if(weaponType == "Pistol")
                {
                    int critValue = UnityEngine.Random.Range(1,21);
                    int hp = marine.GetComponentInChildren<Taking_Damage>().GetHealth();

                    if (critValue == 1)
                    {
                        if (hp <= 4)
                        {
                            damageMarines.Raise(marine, hp);
                        }
                        else
                        {
                            damageMarines.Raise(marine, 4);
                        }

                        message = "<color=#ff4d4d>" + marine.name + "</color=#ff4d4d>" +
                        "<color=#cc00cc> Critical Miss!</color=#cc00cc> with " + weaponName +
                        " against <color=#00b100>" + tyranid.name + "</color=#00b100>" + ". The relic Infernus pistol melts in Cernd's hand causing greivous wounds!" + "\n";
                    }

                    if (critValue > 1 && critValue < 5)
                    {
                        damageMarines.Raise(marine, 4);
                        message = "<color=#ff4d4d>" + marine.name + "</color=#ff4d4d>" +
                            "<color=#cc00cc> Critical Miss!</color=#cc00cc> with " + weaponName +
                            " against <color=#00b100>" + tyranid.name + "</color=#00b100>" + ". The relic overheats and Cernd suffers minor wounds." + "\n";
                    }

                    if (critValue > 5 && critValue < 16)
                    {
                        message = "<color=#ff4d4d>" + marine.name + "</color=#ff4d4d>" +
                        "<color=#cc00cc> Critical Miss!</color=#cc00cc> with " + weaponName +
                        " against <color=#00b100>" + tyranid.name + "</color=#00b100>" +
                        ". The relic overheats but the ancient machine spirit averts disaster." + "\n";
                    }
                    
                }
                else
                {
                    message = "<color=#ff4d4d>" + marine.name + "</color=#ff4d4d>" +
                    "<color=#cc00cc> Critical Miss!</color=#cc00cc> with " + weaponName +
                    " against <color=#00b100>" + tyranid.name + "</color=#00b100>" + ". Step away from the mirror, Brother Corvane." + "\n";
                }

                
                // Unlike Adalon's WO1 branch, Cernd always gets the ordinary crit-miss sound,
                // whatever the roll or weapon.
                audioSO.AckCritMiss(marine);
                break;
            case "Gesen":

                // Gesen's melee and grenade misses get the plain line; every other weapon type
                // gets the quip.
                switch(weaponType)
                {
                    case "Melee":
                        message = "<color=#ff4d4d>" + marine.name + "</color=#ff4d4d>" +
                        "<color=#cc00cc> Critical Miss!</color=#cc00cc> with " + weaponName +
                        " against <color=#00b100>" + tyranid.name + "</color=#00b100>" + "." + "\n";
                        break;
                    case "Grenade":
                        message = "<color=#ff4d4d>" + marine.name + "</color=#ff4d4d>" +
                        "<color=#cc00cc> Critical Miss!</color=#cc00cc> with " + weaponName +
                        " against <color=#00b100>" + tyranid.name + "</color=#00b100>" + "." + "\n";
                        break;
                    default:
                        message = "<color=#ff4d4d>" + marine.name + "</color=#ff4d4d>" +
                        "<color=#cc00cc> Critical Miss!</color=#cc00cc> with " + weaponName +
                        " against <color=#00b100>" + tyranid.name + "</color=#00b100>" + ". Bad Round, blame Vorlen." + "\n";
                        break;
                }
   
                audioSO.AckCritMiss(marine);
                break;
            case "Tazok":

                message = "<color=#ff4d4d>" + marine.name + "</color=#ff4d4d>" +
                "<color=#cc00cc> Critical Miss!</color=#cc00cc> with " + weaponName +
                " against <color=#00b100>" + tyranid.name + "</color=#00b100>" + ". What book are you reading, Brother Talvek?" + "\n";
                audioSO.AckCritMiss(marine);
                break;
        }

        combatDialogue.Raise(message);
        nextAttacker.Raise();
    }

    /// <summary>
    /// Routes a grenade hit by the target's tag: Circle is treated as a marine, Tyranid as an enemy
    /// and Deceased as a body. Any other tag does nothing. None of the three paths raises
    /// nextAttacker.
    /// </summary>
    public void GrenadeDamage(GameObject marine, GameObject target, int attackRoll,int attackDamage, int armorPen, 
        int damageIterations, string weaponName, int hitMods)
    {
        string tag = target.tag;

        switch(tag)
        {
            case "Circle":
                GrenadeHitMarine(marine, target, attackRoll, attackDamage, armorPen, damageIterations, weaponName, hitMods);
                    break;
            case "Tyranid":
                GrenadeHitTyranid(marine, target, attackRoll, attackDamage, armorPen, weaponName, hitMods);
                break;
            case "Deceased":
                GrenadeHitBody(marine, target, attackDamage);
                break;
        }
    }


    private void GrenadeHitMarine(GameObject marine, GameObject target, int attackRoll, int attackDamage,
        int armorPen, int damageIterations, string weaponName, int hitMods)
    {
        // Marine armor comes from Armor_Marines in the target's children, and it is lowered by
        // penetration with the same clamp used for tyranids.
        int armor = target.GetComponentInChildren<Armor_Marines>().GetArmor();
        int newArmor = Mathf.Clamp(armor - armorPen, 0, armor);

        string message;
        string hitModifier = ModifierMod(hitMods);

        // Raw damage must be strictly greater than the reduced armor. Armor 4 with penetration 1
        // gives 3, so damage 4 wounds and damage 3 does not. A wound raises damageMarines with
        // damageIterations, not with attackDamage.
        if (attackDamage > newArmor)
        {
            message = "<color=#ff4d4d>" + marine.name + "</color=#ff4d4d>" 
            + " Attack Roll: <color=yellow>" + attackRoll + "</color=yellow>" + hitModifier + " hits against <color=#ff4d4d>" + target.name + " </color=#ff4d4d> with " + weaponName + " and wounds him!" + "\n";
            damageMarines.Raise(target, damageIterations);
        }
        else
        {
            message = "<color=#ff4d4d>" + marine.name + "</color=#ff4d4d>" + " hit " + "<color=#ff4d4d>" + target.name 
                + "</color=#ff4d4d>" + " with " + weaponName + ", but did not penetrate his armor." + "\n";
        }

        combatDialogue.Raise(message);
    }
    /// <summary>
    /// Follows the same armor, assassination and kill steps as NormalHit, but without a damage
    /// modifier and without handing the turn on.
    /// </summary>
    private void GrenadeHitTyranid(GameObject marine, GameObject target, int attackRoll, int attackDamage, 
        int armorPen, string weaponName, int hitMods)
    {
        BioformType bioformType = target.GetComponent<BioformType>();
        int bioType = bioformType.GetBioformType();
        int tyranidArmor = bioformType.GetArmor();
        string message;
        string hitModifier = ModifierMod(hitMods);

        tyranidArmor = Mathf.Clamp(tyranidArmor - armorPen, 0, tyranidArmor);
        attackDamage -= tyranidArmor;
        CheckForAssassinate(marine, target, attackDamage);

        if (attackDamage > 0)
        {
            if (target.GetComponentInChildren<NonSynapse_Behavior>().AmIADeadBug(attackDamage) == false)
            {
                message = "<color=#ff4d4d>" + marine.name + " </color=#ff4d4d>Attack Roll: <color=yellow>" + attackRoll + "</color=yellow>"
                + hitModifier + " hits with " + weaponName + " for <color=#add8e6>" + attackDamage + "</color=#add8e6> damage against <color=#00b100>" + target.name + "</color=#00b100>" + "\n";
                TyranidGetHitSound(bioType);
            }
            else
            {
                message = "<color=#ff4d4d>" + marine.name + " </color=#ff4d4d>Attack Roll: <color=yellow>" + attackRoll + "</color=yellow>"
                + hitModifier + " hits with " + weaponName + " for <color=#add8e6>" + attackDamage + "</color=#add8e6> damage against <color=#00b100>" + target.name + "</color=#00b100>" + " and destroyed it!" + "\n";
                deathTy.Raise(target, bioType);
            }

        }
        else
        {
            message = "<color=#ff4d4d>" + marine.name + "</color=#ff4d4d> Attack Roll: <color=yellow>" + attackRoll + "</color=yellow>"
               + hitModifier + " hits " + target.name + "</color=#00b100>" + " with " + weaponName + ", but did no damage." + "\n";
        }

        combatDialogue.Raise(message);
    }

    private void GrenadeHitBody(GameObject marine, GameObject target, int attackDamage)
    {
        // Bodies have no armor. Raw damage of 4 or more destroys the geneseed; anything less does
        // nothing and logs nothing.
        if (attackDamage >= 4)
        {
            Geneseed genseed = target.GetComponent<Geneseed>();
            genseed.GeneseedDestroyed();
            string name = genseed.DeceasedName();
            string message = "<color=#ff4d4d>" + " " + marine.name + "</color=#ff4d4d>" + 
                " throws a grenade and destroys " + name +"'s geneseed!" + "\n";
            combatDialogue.Raise(message);
        }
      
    }

    /// <summary>
    /// Only logs the critical miss. The dud and the explosion differ in text alone, and no damage
    /// is raised here.
    /// </summary>
    public void GrenadeCritMiss(GameObject marine, bool dud)
    {
        string message;
        if(dud)
        {
            message = "<color=#cc00cc>Critical Miss!</color=#cc00cc> " +
                "<color=#ff4d4d>" + " " + marine.name + "</color=#ff4d4d>" + " throws a grenade but it's a dud!" + "\n";
            combatDialogue.Raise(message);
      
        }
        else
        {
            message = "<color=#cc00cc>Critical Miss!</color=#cc00cc> " + "<color=#ff4d4d>" + " " + marine.name +
                "'s</color=#ff4d4d>" + " grenade malfunctions and explodes!" + "\n";
            combatDialogue.Raise(message);
         
        }
    }

    /// <summary>
    /// Bioform types 1 to 6 each map to one get-hit sound name; any other value plays nothing.
    /// </summary>
    private void TyranidGetHitSound(int tyranidType)
    {
        switch (tyranidType)
        {
            case 1:
                audioSO.PlayTyranidSounds("Hormagaunt_getHit");
                break;
            case 2:
                audioSO.PlayTyranidSounds("Termagant_getHit");
                break;
            case 3:
                audioSO.PlayTyranidSounds("Warrior_getHit");
                break;
            case 4:
                audioSO.PlayTyranidSounds("Carnifex_getHit");
                break;
            case 5:
                audioSO.PlayTyranidSounds("Lictor_getHit");
                break;
            case 6:
                audioSO.PlayTyranidSounds("Neurothrope_getHit");
                break;
        }
    }

    /// <summary>
    /// Returns the listed tyranid nearest to marinePos, or null when the list is empty. Comparing
    /// squared distances keeps the same order without a square root, and on a tie the earlier list
    /// entry stays.
    /// </summary>
    public GameObject AttackNearestTyranid(Vector2 marinePos)
    {
        GameObject closest = null;
        float distance = Mathf.Infinity;


        foreach(GameObject tyranid in tyranidList.gameObjectList)
        {
            Vector2 difference = (Vector2)tyranid.transform.position - marinePos;
            float curDistance = difference.sqrMagnitude;
            if(curDistance < distance)
            {
                closest = tyranid;
                distance = curDistance;
            }
        }

        return closest;
    }

    public void Epitaph(GameObject deceased, string epitaph)
    {

        // Two log lines are raised in order: the epitaph itself, then the fixed farewell.
        string message = "<color=#ff4d4d>" + deceased.name + "</color=#ff4d4d>" + ": " + epitaph + "\n";
        string message2 = "<color=#ff4d4d>" + deceased.name + "</color=#ff4d4d>" + " has joined his soul to the Angel." + "\n";
        combatDialogue.Raise(message);
        combatDialogue.Raise(message2);

    }

    /// <summary>
    /// Formats a modifier for the log: 0 gives an empty string, 2 gives (+2) in cyan, and -1 gives
    /// (-1) in orange, with the minus sign coming from the number itself.
    /// </summary>
    string ModifierMod(int mod)
    {
        if(mod == 0)
        {
            return "";
        }else if (mod > 0)
        {
            return "<color=#00ffff>(+" + mod + ")</color=#00ffff>";
        }
        else
        {
            return "<color=#ffa500>(" + mod + ")</color=#ffa500>";
        }

    }

    /// <summary>
    /// Raises the assassination event when a bioform of type 3 or 6 takes 10 or more damage after
    /// armor; TyranidGetHitSound maps those types to Warrior and Neurothrope. For example, 12
    /// damage against armor 2 with no penetration leaves 10, which raises it.
    /// </summary>
    private void CheckForAssassinate(GameObject marine, GameObject tyranid, int attackDamage)
    {
        BioformType biotype = tyranid.GetComponent<BioformType>();
        int thisType = biotype.GetBioformType();
        if(thisType == 3 || thisType == 6)
        {
            if (attackDamage >= 10)
            {
                //did attack assassinate
                assassinateGE.Raise(marine);
            }
        }
    }


}
