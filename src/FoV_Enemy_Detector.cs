/*
 * Raises the explore-to-combat event when a Tyranid-tagged collider enters this trigger while the
 * game is in explore mode. It also rescales this object's transform when a marine's field of view
 * is to change.
 */
using UnityEngine;

public class FoV_Enemy_Detector : MonoBehaviour {
    public GameStatesSO gameState;
    [SerializeField] WhoAmI whoAmI;
    public ExploreToCombat_GE eToC;

    private void OnTriggerEnter2D(Collider2D collision) {
        string otherTag = collision.gameObject.tag;
        if (gameState.GetExplore()) {
            if (otherTag == ("Tyranid")) {
                eToC.Raise();
            }
        }
    }

    /// <summary>
    /// Acts only when the marine passed in has the same name as the one WhoAmI returns. The scale
    /// is multiplied, so repeated calls compound.
    /// </summary>
    public void ReduceFOV(GameObject marine) {
        string marineName = marine.name;
        GameObject me = whoAmI.GetMe();
        if (marineName == me.name) {
            if (marineName != "Anarg") {
                Transform reduceFOV = GetComponent<Transform>();
                var resizeFOV = reduceFOV.transform.localScale;     //default .7
                // Example: a scale of .7 becomes .56, while for Anarg it becomes .77 instead.
                float x = resizeFOV.x * .8f;
                float y = resizeFOV.y * .8f;
                float z = resizeFOV.z * .8f;

                reduceFOV.localScale = new Vector3(x, y, z);
            }
            else if(marineName == "Anarg") {
                Transform reduceFOV = GetComponent<Transform>();
                var resizeFOV = reduceFOV.transform.localScale;     //default .7
                float x = resizeFOV.x * 1.1f;
                float y = resizeFOV.y * 1.1f;
                float z = resizeFOV.z * 1.1f;

                reduceFOV.localScale = new Vector3(x, y, z);
            }
        }
    }
}
