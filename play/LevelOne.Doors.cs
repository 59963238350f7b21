using UnityEngine;

/// <summary>
/// The cargo bay doors in the level render (CBtoER east by the hallway, CBtoWS west), the door click's receiver
/// (LevelOneManager).
/// </summary>
public static partial class LevelOne
{
    static void BuildDoors(LevelOne_SceneLoad load)
    {
        GameObject render = Kit.Get<GameObject>(load, "levelRender");
        Door(render, "CBtoER", new Vector2(21, 0), -1);
        Door(render, "CBtoWS", new Vector2(-21, 0), 1);

        GameObject em = Kit.Get<GameObject>(load, "encounterManager");
        Add<DoorRC_GE_Listener>(em).doorResponse.AddListener(em.GetComponent<LevelOneManager>().DoorClicked);
    }

    /// <summary>At a world position; side -1 puts the approach slots west of the door, 1 east; the sight blocker fills the doorway.</summary>
    static void Door(GameObject render, string name, Vector2 at, int side)
    {
        GameObject door = Box(render, name, "Interactable", at - new Vector2(0.6f, -1), new Vector2(1, 4)).gameObject;
        door.tag = "Door";
        door.AddComponent<SpriteRenderer>().sprite = Sprite.Create(name);
        ApproachDoorInFormation approach = Add<ApproachDoorInFormation>(door);
        Vector2[] slots = { new Vector2(2, 0), new Vector2(3, 1.5f), new Vector2(3, -1.5f), new Vector2(4.5f, 1.5f), new Vector2(4.5f, -1.5f) };
        for (int i = 0; i < slots.Length; i++)
        {
            Kit.Set(approach, "slot" + (i + 1), new Vector2(slots[i].x * side, slots[i].y));
        }
        Kit.Set(Add<Doors>(door), "sightBlocker", Box(door, name + " Sight Blocker", "Nonpassable", Vector2.zero, new Vector2(1, 4)).gameObject);
        Add<HighlightObjects>(door);
    }
}
