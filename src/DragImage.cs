using UnityEngine;

/// <summary>
/// Holds the portrait's marine and slot, and the portrait's home height for each slot.
/// </summary>
public class DragImage : MonoBehaviour
{
    // The anchored y of profile slots 1 to 5, as UIElementCoordinatesSO places them.
    private static readonly float[] homeBases = { -1.045f, -3.202f, -5.359f, -7.516f, -9.673f };

    [SerializeField] private GameObject marine;
    [SerializeField] private int slotNum;

    //SpawnProfiles
    public void SetReferences(GameObject marine, int slotNum) {
        this.marine = marine;
        this.slotNum = slotNum;
    }

    /// <summary>
    /// Only slots 1 to 5 exist; any other slot throws.
    /// </summary>
    public float HomeBase(int slotNum) {
        return homeBases[slotNum - 1];
    }
}
