/*
 * Reacts to a marine's death, with each copy of this component bound to one marine. The copy whose
 * marine died tears down that marine's selection, states, profile portrait, reticle and walk
 * sound. Every other copy moves its own slot number down if the deceased sat before it.
 * SendEpitaph forwards the bound marine's epitaph to the combat text.
 */
using UnityEngine;
using UnityEngine.UI;
public class MarineDeath : MonoBehaviour {

    [SerializeField] GameObject marine;
    [SerializeField] GameObject profileObj;
    [SerializeField] AnimationSO animSO;
    [SerializeField] MarineSO marineSO;
    [SerializeField] AudioManagerRandSO audioSO;
    [SerializeField] ListSO unitList;
    [SerializeField] ListSO unitsSelected;
    [SerializeField] ReticleSingleMarineSO reticle;
    [SerializeField] GameObject walkObj;
    [SerializeField] TearsCombatSO tearsCombat;
    MovementEventData moveData;
    GameObject marineProfile;
    public RemoveFromInit_GE removeInit;

    //reset marine components - not animations or position
    //DeathCycle
    public void DeathCycle(GameObject deceased) {
        if (deceased == marine) {
            removeInit.Raise(deceased);         //GE
            audioSO.AckDeathrattle(marine);
            unitsSelected.RemoveFromList(marine);
            animSO.Death(marine);
            marine.GetComponent<MarineStates>().ResetBoolsOnDeath();
            var spawnProfiles = profileObj.GetComponent<SpawnProfiles>();
            marineProfile = spawnProfiles.GetProfile();
            // GetProfile returns whatever SpawnProfiles stored when its portrait coroutine
            // finished. Child indexes 3 to 5 must match the profile prefab's layout.
            marineProfile.transform.GetChild(3).gameObject.SetActive(false);            //toggles "Selected Border"
            marineProfile.transform.GetChild(4).GetComponent<Image>().color = Color.gray;      //changes profile pic color
            marineProfile.transform.GetChild(4).gameObject.transform.GetChild(0).GetComponent<Image>().enabled = true;    //blood overlay
            marineProfile.transform.GetChild(5).gameObject.SetActive(false);                  //Context Menu

            // The reticle and walk-sound handlers match on the mover, so the deceased is set as
            // both mover and listener.
            moveData = new();
            moveData.mover = deceased;
            moveData.listener = deceased;
            reticle.DestroyReticle(moveData);
            walkObj.GetComponent<WalkSoundPause>().WalkSoundOff(moveData);
        }
    }
    //when marine dies, shift next marines' slotNum by 1 to the left
    //SlotNumShift
    public void SlotNumShift(GameObject deceased) {
        if (deceased != marine) {
            int deceasedPosition = deceased.GetComponent<WhoAmI>().SlotPosition();
            int slotNumber = marineSO.GetSlotNum();
            // Example: if the deceased held slot 1 and this marine slot 3, this marine moves to
            // slot 2; a marine at slot 0 keeps it.
            if (deceasedPosition < slotNumber) {
                slotNumber--;
                marineSO.SetSlotNum(slotNumber);
            }
        }
    }

    //SendEpitaph
    public void SendEpitaph(GameObject deceased) {
        if (deceased == marine) {
            tearsCombat.Epitaph(deceased, marineSO.epitaph);
        }
    }
}
