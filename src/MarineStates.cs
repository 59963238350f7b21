/*
 * Holds a marine's behaviour flags behind setters and getters that other components read and
 * write. Three bulk resets cover spawning, death and a return to exploring.
 */
using UnityEngine;

public class MarineStates : MonoBehaviour
{
    /// <summary>
    /// These are serialized, so they show in the Inspector, but Initialize overwrites every one of
    /// them.
    /// </summary>
    [SerializeField] bool moving;
    [SerializeField] bool specMove;
    [SerializeField] bool attacking;
    [SerializeField] bool dying;
    [SerializeField] bool dodging;
    [SerializeField] bool canAttack;
    [SerializeField] bool marineAI;
    [SerializeField] bool delayAI;

    //GameMgr_RTS
    //InitializeSpawn()
    public void Initialize() {
        moving = false;
        specMove = false;
        attacking = false;
        dying = false;
        dodging = false;
        canAttack = true;
        marineAI = false;
        delayAI = false;
    }

    //MoveToTarget
    //StopMoving     
    public void SetMovingTrue() {
        moving = true;
    }

    public void SetMovingFalse() {
        moving = false;
    }

    public bool GetStateMoving() {
        return moving;
    }

    //MoveTyranidCorpse
    //Narthecium - Healing
    public void SetSpecMoveTrue() {
        specMove = true;
    }

    public void SetSpecMoveFalse() {
        specMove = false;
    }

    public bool GetStateSpecMove() {
        return specMove;
    }

    //HandleTargetMarines
    //HoverImg_MouseOver - context menus    
    public void SetAttackingTrue() {
        attacking = true;
    }

    public void SetAttackingFalse() {
        attacking = false;
    }

    public bool GetStateAttacking() {
        return attacking;
    }

    //MarineCombat
    //HandleTargetXeno     
    public void SetCanAttackTrue() {
        canAttack = true;
    }

    public void SetCanAttackFalse() {
        canAttack = false;
    }

    public bool GetStateCanAttack() {
        return canAttack;
    }

    //XenoCombat
    public void SetDodgingTrue() {
        dodging = true;
    }

    public void SetDodgingFalse() {
        dodging = false;
    }

    public bool GetStateDodging() {
        return dodging;
    }

    //MarineDeath
    //RightClickNoMarineTarget
    public void SetDyingTrue() {
        dying = true;
    }
    public void SetDyingFalse() {
        dying = false;
    }

    public bool GetStateDying() {
        return dying;
    }

    //HandleTargetMarines
    //Narthecium - Healing
    //MarineCombat
    //FoV_Enemy_Detector - SetCombatStats
    //context menu
    public void SetMarineAITrue() {
        marineAI = true;
    }

    public void SetMarineAIFalse() {
        marineAI = false;
    }
    public bool GetMarineAI() {
        return marineAI;
    }

    //MarineCombat
    public void SetDelayAITrue() {
        delayAI = true;
    }

    public void SetDelayAIFalse() {
        delayAI = false;
    }

    /// <summary>
    /// Returns delayAI.
    /// </summary>
    public bool GetDelayAIMoving() {
        return delayAI;
    }

    //MarineDeath
    //none of these bools should be set to true again, must be reset
    public void ResetBoolsOnDeath() {
        SetMovingFalse();
        SetSpecMoveFalse();
        SetAttackingFalse();
        SetCanAttackFalse();
        SetDodgingFalse();
        SetMarineAIFalse();
        SetDelayAIFalse();
    }

    //MarineDeath
    public void ResetBoolsToExplore() {
        SetAttackingFalse();
        SetCanAttackTrue();
        SetDodgingFalse();
        SetDelayAIFalse();
    }
}
