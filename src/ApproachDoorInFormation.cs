using UnityEngine;

/// <summary>
/// Per-door approach offsets for formation slots 1 to 5, added to the door position.
/// </summary>
public class ApproachDoorInFormation : MonoBehaviour {

    [SerializeField] Vector2 slot1;
    [SerializeField] Vector2 slot2;
    [SerializeField] Vector2 slot3;
    [SerializeField] Vector2 slot4;
    [SerializeField] Vector2 slot5;

    public Vector2 GetOffset (int slot) {

        switch (slot) {

        case 1:
            return slot1;

        case 2:
            return slot2;

        case 3:
            return slot3;

        case 4:
            return slot4;

        case 5:
            return slot5;

        // Unknown slots give zero offset, i.e. the door's own position.
        default:
            return Vector2.zero;
        }
    }
}
