using UnityEngine;

/// <summary>Pause, hiding the UI, highlighting and cursors: the marines' cursor change (the rest is wired with the HUD and managers).</summary>
public static partial class LevelOne
{
    static void BuildPause()
    {
        foreach (GameObject marine in marinePrefabs)
        {
            Add<MarineCursorChange>(marine, ("narthecium", Texture2D.Create("narthecium")), ("powerFist", Texture2D.Create("powerFist")));
        }
    }
}
