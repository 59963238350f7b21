using UnityEngine;
using UnityEngine.UI;

public class CenterOnMarine : MonoBehaviour
{
    public CenterOnMarine_GE center;

    //raises event to center the camera on the marine
    public void CenterCameraOnMarine(GameObject profile)
    {
        // The camera target comes from the profile's owner, so the argument must be a profile
        // object, not the marine itself.
        GameObject marine = profile.GetComponent<Profile>().GetOwner();
        // The z of -10 keeps the camera behind the 2D scene plane while x and y match the marine.
        Vector3 cameraDepth = new Vector3(0f, 0f, -10f);
        Vector3 cameraMove = marine.transform.position + cameraDepth;
        center.Raise(cameraMove);
    }
}
