/*
 * Raises the marine damage event with amount 12, only for marines present in the unit list.
 */
using UnityEngine;


public class TestDisableMarines : MonoBehaviour {

    [SerializeField] ListSO unitList;
    public TakeDamageMarines_GE takeDamage;

    public void DisableMarine (GameObject marine) {

        if (unitList.gameObjectList.Contains(marine)) {

            takeDamage.Raise(marine, 12);

        }
    }


}
