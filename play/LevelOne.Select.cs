using UnityEngine.EventSystems;

/// <summary>Selecting marines: a press on a portrait holds off the drag box until the button is let go.</summary>
public static partial class LevelOne
{
    static void BuildSelect()
    {
        EventTrigger trigger = profilePrefab.AddComponent<EventTrigger>();
        foreach (EventTriggerType id in new[] { EventTriggerType.PointerDown, EventTriggerType.PointerUp })
        {
            var entry = new EventTrigger.Entry { eventID = id };
            entry.callback.AddListener(Kit.Asset<DragStop_GE>(), "Raise", id == EventTriggerType.PointerDown);
            trigger.triggers.Add(entry);
        }
    }
}
