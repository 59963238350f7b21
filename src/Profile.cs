using UnityEngine;

/// <summary>
/// The HUD portrait's owner marine and slot, set by SpawnProfiles when it builds the portrait.
/// </summary>
public class Profile : MonoBehaviour
{
    [SerializeField] private GameObject owner;
    [SerializeField] private int slotNum;

    public void SetOwner(GameObject marine) {
        owner = marine;
    }

    public GameObject GetOwner() {
        return owner;
    }

    public void SetSlotNum(int slot) {
        slotNum = slot;
    }
}
