/*
 * Shows the game-over object and raises the pause event only when both unitList and specDutyList
 * are empty.
 */
using UnityEngine;


public class TPK_Check : MonoBehaviour {

    [SerializeField] ListSO unitList;
    [SerializeField] ListSO specDutyList;
    [SerializeField] GameObject gameOver;

    public Pause_GE pauseGE;

    public void TPKCheck () {

        if (unitList.gameObjectList.Count == 0 && specDutyList.gameObjectList.Count == 0) {

            gameOver.SetActive(true);
            pauseGE.Raise();
        }
    }


}
