/*
 * Clicked arms the trigger only for this object during exploration. The next OnTriggerStay2D with
 * a Circle-tagged collider inside then passes this object to ScenerySO, moves the camera to
 * cameraPosition for dialogue, and disables the collider so it fires once.
 */
using UnityEngine;

public class SceneryTrigger : MonoBehaviour {

    private bool clicked;

    [SerializeField] ScenerySO scenerySO;
    [SerializeField] GameStatesSO gameStates;
    [SerializeField] Vector3 cameraPosition;
    Camera myCam;

    private void OnTriggerStay2D(Collider2D obj) {

        if (obj.CompareTag("Circle") && clicked) {
            scenerySO.ScenerySort(this.gameObject);
            clicked = false; //Reset clicked.

            myCam = Camera.main;
            myCam.GetComponent<CameraController>().DialogueCamera(cameraPosition);
            this.GetComponent<Collider2D>().enabled = false;
        }
    }

    public void Clicked (GameObject scenery) {

        if (scenery == this.gameObject && gameStates.GetExplore()) {

            clicked = true;
        }
    }

}
