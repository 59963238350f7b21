/*
 * Tracks whether a dead marine's geneseed is still on its corpse. Collecting or destroying it
 * clears the flag and disables the corpse's collider and second child. A grenade check adds the
 * corpse to a shared target list when it is within range.
 */
using UnityEngine;

public class Geneseed : MonoBehaviour {

    [SerializeField] string marineName;
    [SerializeField] UtilitiesSO utils;
    [SerializeField] ListSO grenadeTarget;
    [SerializeField] ListSO withSanguinius;
    [SerializeField] ItemSO geneseedItem;
    public bool geneseed = true;

    /// <summary>
    /// The corpse is turned off when it belongs to Cernd, or when any object named Cernd is in the
    /// withSanguinius list.
    /// </summary>
    private void OnEnable() {
        if (marineName == "Cernd") {
            TurnOffCorpse();
        }
        if (withSanguinius.gameObjectList.Count > 0) {
            foreach (GameObject marine in withSanguinius.gameObjectList) {
                string deadMarineName = marine.name;
                if (deadMarineName == "Cernd") {
                    TurnOffCorpse();
                    break;
                }
            }
        }
    }


    public bool HasGeneseed() {
        return geneseed;
    }

    public string DeceasedName() {
        return marineName;
    }

    public void GeneseedCollected() {
        geneseed = false;
        TurnOffCorpse();
    }

    public void GeneseedDestroyed () {
        geneseed = false; 
        TurnOffCorpse();
    }

    public void GrenadeAttackCheck(Vector2 attackLoc, int blastRadius) {
        // The test is inclusive, so a corpse exactly blastRadius away counts as hit.
        if (utils.DistanceToTarget(gameObject.transform.position, attackLoc) <= blastRadius) {
            grenadeTarget.AddToList(gameObject);
        }
    }

    public ItemSO GetGeneseedItem() {
        return geneseedItem;
    }

    void TurnOffCorpse() {
        GetComponent<Collider2D>().enabled = false;
        gameObject.transform.GetChild(1).gameObject.SetActive(false);
    }

}
