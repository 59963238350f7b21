using UnityEngine;

/// <summary>
/// Fog of war. FirstLevelLoad lays the fog tiles under "Cargo Bay FOW", which FOW_BuilderSO finds by name, so
/// the level render is active from the start; its art ("Cargo Bay") starts off and TurnOnLevelRender, raised once every
/// tile exists, turns it on. The mesh fog and FogOfWarAdjuster are not in Level One: nothing in the scene refers to them.
/// </summary>
public static partial class LevelOne
{
    static void BuildFow(GameObject render)
    {
        GameObject art = Part(render, "Cargo Bay", Vector2.zero);
        art.AddComponent<SpriteRenderer>().sprite = Sprite.Create("Cargo Bay");
        art.SetActive(false);
        Add<FirstLevelLoad_GE_Listener>(render).loadingResponse.AddListener(Asset<FOW_BuilderSO>().BuildFOW_LV1CargoBay);
        Add<TurnOnLevelRender_GE_Listener>(render).loadingResponse.AddListener(art, "SetActive", true);
    }
}
