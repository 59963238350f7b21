/*
 * Handles right-click medical actions that only the selected unit named "Cernd" with loadout type
 * "WO1" can take: healing a marine and collecting geneseed from a corpse. Both raise events and,
 * when a move is needed, pass the target position to RightClickInput.GroundClickSingleMarine,
 * which is fetched from rightClickObj at call time. StopHealMove asks the selected unit's
 * Narthecium to stop its healing move.
 */
using UnityEngine;
using UnityEngine.UI;

public class NartheciumInput : MonoBehaviour
{
    [SerializeField] private ListSO unitsSelected;
    [SerializeField] private AudioManagerRandSO audioSO;
    [SerializeField] private GameObject rightClickObj;
    private RightClickInput rightClickInput;
    public HealingCernd_GE healingCernd;
    public CombatDialogue_GE combatDialogue;
    public Geneseed_GE geneseedGE;

    //Stops the moving of the marine that is being healed
    public void StopHealMove()
    {
        // Only the first entry of unitsSelected is checked by name.
        if(unitsSelected.gameObjectList[0].name == "Cernd")
        {
            GameObject marine = unitsSelected.gameObjectList[0];
            Narthecium marineNarth = marine.GetComponent<Narthecium>();
            marineNarth.StopHealMove();
        }
    }

    //heals the marine that was clicked
    public void HealMarine(Vector2 ray, RaycastHit2D hit)
    {
        if(unitsSelected.gameObjectList[0].name == "Cernd")
        {
            GameObject marine = unitsSelected.gameObjectList[0];
            GameObject hitObj = hit.collider.gameObject;
            string loadoutType = marine.GetComponentInChildren<Loadout>().GetLoadoutType();
            WhoAmI hitWhoAmI;

            if(loadoutType != "WO1")
            {
                return;
            }
            // A clicked profile is replaced by the marine that owns it, and the move target
            // becomes that marine's position instead of the cursor point.
            if(hitObj.CompareTag("Profile"))
            {
                hitObj = hitObj.GetComponent<Profile>().GetOwner();
                ray = hitObj.transform.position;
            }
            else
            {
                hitObj = hit.collider.gameObject;
            }
            hitWhoAmI = hitObj.GetComponent<WhoAmI>();

            int torsoWounds = hitWhoAmI.GetTorsoWounds();
            // Healing is refused when the target has more than one torso wound: 2 torso wounds
            // prints the message and stops, while 0 or 1 continues.
            if(torsoWounds > 1)
            {
                combatDialogue.Raise("<color=#ff4d4d>" + hitObj.name + "</color=#ff4d4d>" + " has grevious wounds that cannot be healed with combat medicine!" + "\n");
                return;
            }

            int hitHealth = hitWhoAmI.GetHealth();
            int healsLeft = marine.GetComponent<Narthecium>().GetHealsRemaining();
            // Only targets below 12 health are healed; at 12 or more nothing happens and no
            // message is shown.
            if(hitHealth < 12)
            {
                if(healsLeft > 0)
                {
                    rightClickInput = rightClickObj.GetComponent<RightClickInput>();
                    healingCernd.Raise(hitObj);
                    // When Cernd heals himself, the heal event is raised without a move; any other
                    // target makes Cernd move to the ray position.
                    if(hitObj.name != "Cernd")
                    {
                        rightClickInput.GroundClickSingleMarine(ray);
                    }
                }
                else
                {
                    audioSO.PlayMiscsounds("HealingDepleted");
                    string noSupplies = "<color=#ff4d4d>Cernd</color=#ff4d4d>" + " is out of combat medical supplies." + "\n";
                    combatDialogue.Raise(noSupplies);
                }
            }
        }
    }

    //Collects geneseed off corpse
    public void CollectGeneseed(Vector2 ray, RaycastHit2D hit)
    {
        if(unitsSelected.gameObjectList[0].name == "Cernd")
        {
            GameObject marine = unitsSelected.gameObjectList[0];
            string loadoutType = marine.GetComponentInChildren<Loadout>().GetLoadoutType();
            if(loadoutType != "WO1")
            {
                return;
            }
            // Geneseed is read from the clicked interactable itself, and the event is raised
            // before the move order.
            if (hit.collider.gameObject.GetComponent<Geneseed>().HasGeneseed())
            {
                rightClickInput = rightClickObj.GetComponent<RightClickInput>();
                geneseedGE.Raise(hit.collider.gameObject);
                rightClickInput.GroundClickSingleMarine(ray);
            }
            else
            {
                combatDialogue.Raise("No geneseed to collect." + "\n");
            }
        }
    }
}
