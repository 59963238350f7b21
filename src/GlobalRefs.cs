using UnityEngine;

/// <summary>
/// Single instance holding scene objects that prefabs cannot reference directly.
/// </summary>
public class GlobalRefs : MonoBehaviour
{
    public static GlobalRefs _instance;

    //"UI_MarineProfiles", parent of the portraits SpawnProfiles builds
    public GameObject marineProfiles;

    private void Awake()
    {
        _instance = this;
    }
}
