/*
 * Ties a marine's scene object to its MarineSO data: slot order, speed, wound counts and the stat
 * modifiers wounds cause. FirstLevelLoad must run first, because it sets me, which the wound, slot
 * and speed methods read, and it resets mods, wounds and black rage. GainWound raises a wound
 * count and then applies that location's penalty, or a bonus for the marine named Anarg, to
 * MarineSO and the AIPath speed.
 */
using UnityEngine;

public class WhoAmI : MonoBehaviour
{
    [SerializeField] private MarineSO marineSO;
    /// <summary>
    /// Starting slot from the inspector, pushed into marineSO on first load; later reads and
    /// changes go through marineSO.
    /// </summary>
    [SerializeField] private int slotPosition;
    GameObject me;

    public FOVReduce_GE fovReduceGE;

    public void FirstLevelLoad(){
        me = this.gameObject;
        marineSO.SetSlotNum(slotPosition);
        SetSpeed();
        ResetModsAndWounds();
    }

    private void SetSpeed(){
        this.GetComponent<Pathfinding.AIPath>().maxSpeed = marineSO.startingSpeed;
    }
    private void ResetModsAndWounds(){
        marineSO.ResetModsAtStart();
        marineSO.ResetWoundsAtStart();
        marineSO.ResetBlackRage(me);
    }

    public GameObject GetMe(){
        return me;
    }
    public Sprite GetMarineSprite(){
        return marineSO.GetSprite();
    }
    public Sprite GetCharacterSheetSprite(){
        return marineSO.GetCharacterSheetSprite();
    }
    public int SlotPosition(){
        return marineSO.GetSlotNum();
    }
    public void ModifySlotPosition(int newSlotNum){
        marineSO.SetSlotNum(newSlotNum);
    }
    /// <summary>
    /// Only the marine now in slotNum moves, up raising its slot by one; its profile is then placed
    /// at the height DragImage.HomeBase gives for the new slot.
    /// </summary>
    public void ChangeSlotPosition(bool up, int slotNum){
        if(slotNum == marineSO.GetSlotNum()){
            if(up){
                marineSO.SetSlotNum(slotNum + 1);
            } else {
                marineSO.SetSlotNum(slotNum - 1);
            }
            GameObject profile = me.GetComponentInChildren<SpawnProfiles>().GetProfile();
            DragImage dragImage = profile.GetComponentInChildren<DragImage>();
            RectTransform myTransform = profile.GetComponent<RectTransform>();
            myTransform.anchoredPosition = new Vector2(myTransform.anchoredPosition.x, dragImage.HomeBase(marineSO.GetSlotNum()));
        }
    }
    public int GetHealth(){
        return marineSO.GetHealth();
    }

    /// <summary>
    /// Each count rises before its effect method runs, so effects see the new total; chest wounds
    /// only raise the count, and other strings are ignored.
    /// </summary>
    public void GainWound(string wound){
        if(wound == "head"){
            marineSO.headWound += 1;
            HeadWound();
        } else if (wound == "arm"){
            marineSO.armWound += 1;
            ArmWound();
        } else if (wound == "leg"){
            marineSO.legWound += 1;
            LegWound();
        } else if (wound == "chest"){
            marineSO.chestWound += 1;
        }
    }

    /// <summary>
    /// Rolls 1 to 4 pick head, arm, leg or chest; true means that location has 3 or more wounds,
    /// e.g. armWound 3 with roll 2. Other rolls give false.
    /// </summary>
    public bool CheckForWound(int roll){
        switch (roll){
            case 1:
                if(marineSO.headWound < 3){
                    return false;
                } 
                return true;
            case 2:
                if(marineSO.armWound < 3){
                    return false;
                } 
                return true;
            case 3:
                if(marineSO.legWound < 3){
                    return false;
                } 
                return true;
            case 4:
                if(marineSO.chestWound < 3){
                    return false;
                } 
                return true;
            default:
                return false;
        }
    }
    private void HeadWound(){
        int toHitMod = marineSO.toHitMod;
        

        // The amount added equals the new total, so it stacks: a first head wound adds -1 and a
        // second -2, for -3 overall. Anarg gains instead, and melee cooldown shrinks 20% per
        // wound, so 2.0 becomes 1.6.
        if(me.name != "Anarg"){
            marineSO.toHitMod = toHitMod + (-1 * marineSO.headWound);
        } else {
            marineSO.toHitMod = toHitMod + marineSO.headWound;
            Loadout loadout = me.GetComponentInChildren<Loadout>();
            float temp = loadout.melee.cooldown;
            loadout.melee.cooldown = temp * 0.80f;
        }
        fovReduceGE.Raise(me);
    }
    private void ArmWound(){
        int toHitMod = marineSO.toHitMod;
        int dmgMod = marineSO.dmgMod;

        // Arm wounds stack on to-hit and damage the same way, negative for most marines and
        // positive for Anarg.
        if(me.name != "Anarg"){
            marineSO.toHitMod = toHitMod + (-1 * marineSO.armWound);
            marineSO.dmgMod = dmgMod + (-1 * marineSO.armWound);
        } else {
            marineSO.toHitMod = toHitMod + marineSO.armWound;
            marineSO.dmgMod = dmgMod + marineSO.armWound;
        }
    }
    private void LegWound(){
        int initMod = marineSO.initiativeMod;

        // Speed is rebuilt from startingSpeed, not stacked: speed 3 with two leg wounds gives 3 -
        // 0.4 = 2.6, or 3 + 0.2 for Anarg, while initiative stacks like to-hit.
        if(me.name != "Anarg"){
            Pathfinding.AIPath ai = me.GetComponent<Pathfinding.AIPath>();
            float temp = marineSO.startingSpeed;
            float speedChange = marineSO.legWound * 0.20f;
            ai.maxSpeed = temp - speedChange;
            marineSO.initiativeMod = initMod + (-1 * marineSO.legWound);
        } else {
            Pathfinding.AIPath ai = me.GetComponent<Pathfinding.AIPath>();
            float temp = marineSO.startingSpeed;
            float speedChange = marineSO.legWound * 0.10f;
            ai.maxSpeed = temp + speedChange;
            marineSO.initiativeMod = initMod + marineSO.legWound;
        }
    }
    public int GetHeadWounds(){
        return marineSO.headWound;
    }
    public int GetTorsoWounds(){
        return marineSO.chestWound;
    }
    public int GetArmWounds(){
        return marineSO.armWound;
    }
    public int GetLegWounds(){
        return marineSO.legWound;
    }
    public int GetToHitMod(){
        return marineSO.toHitMod;
    }
    public int GetDamageMod(){
        return marineSO.dmgMod;
    }
    public int GetInitMod(){
        return marineSO.initiativeMod;
    }

    public int GetInitiative(){
        return marineSO.initiative;
    }

    /// <summary>
    /// Reads the live AIPath value that leg wounds change, not marineSO.startingSpeed.
    /// </summary>
    public float CurrentSpeed(){
        return me.GetComponent<Pathfinding.AIPath>().maxSpeed;
    }
}
