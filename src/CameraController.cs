using CodeMonkey.MonoBehaviours;
using UnityEngine;

/// <summary>
/// On the main camera. Holds the camera on a dialogue position until the dialogue ends, with the
/// CameraFollow that GameHandler_Setup drives switched off meanwhile.
/// </summary>
public class CameraController : MonoBehaviour
{
    //SceneryTrigger
    public void DialogueCamera(Vector3 position)
    {
        GetComponent<CameraFollow>().enabled = false;
        // The camera keeps its own depth, as CameraFollow does.
        transform.position = new Vector3(position.x, position.y, transform.position.z);
    }

    //DialogueEnd_GE_Listener
    public void EndDialogueCamera()
    {
        GetComponent<CameraFollow>().enabled = true;
    }
}
