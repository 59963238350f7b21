using UnityEngine;

/// <summary>
/// Per-door approach offsets for formation slots 1 to 5, added to the door position. The offsets
/// are kept and read as ApproachScenery keeps them for scenery.
/// </summary>
public class ApproachDoorInFormation : ApproachScenery {

    public Vector2 GetOffset (int slot) {
        return SceneryOffset(slot);
    }
}
