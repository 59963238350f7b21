/*
 * Deactivates every tyranid in the list, then raises the combat-to-explore event once after the
 * loop.
 */
using UnityEngine;


public class TestDisableTyranids : MonoBehaviour {

    [SerializeField] ListSO tyranids;
    public CombatToExplore_GE cToE;

    public void DisableTyranids () {

        foreach (GameObject tyranid in tyranids.gameObjectList) {

            tyranid.SetActive(false);
        }

        cToE.Raise();
    }


}
