using UnityEngine;

/// <summary>
/// A door's sight-blocking object, hidden along with the door when it is blown open.
/// </summary>
public class Doors : MonoBehaviour
{
    [SerializeField] private GameObject sightBlocker;

    public GameObject GetSightBlocker() {
        return sightBlocker;
    }
}
