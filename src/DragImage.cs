using UnityEngine;

/// <summary>
/// Holds the portrait's marine and slot, and the portrait's home height for each slot.
/// </summary>
public class DragImage : MonoBehaviour
{
    [SerializeField] private GameObject marine;
    [SerializeField] private int slotNum;
    [SerializeField] private UIElementCoordinatesSO coordinates;

    //SpawnProfiles
    public void SetReferences(GameObject marine, int slotNum) {
        this.marine = marine;
        this.slotNum = slotNum;
    }

    /// <summary>
    /// The anchored y where SpawnProfiles places a portrait of this slot.
    /// </summary>
    public float HomeBase(int slotNum) {
        return coordinates.GetCoordinates(slotNum).y;
    }
}
