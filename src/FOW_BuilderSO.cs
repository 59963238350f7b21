/*
 * Fills the cargo bay with fog tiles, one per unit cell, parented under the "Cargo Bay FOW"
 * object, then raises an event that turns level rendering on.
 */
using UnityEngine;

[CreateAssetMenuAttribute(menuName = "Scriptable Objects/Fog of War/Fog of War SO")]
public class FOW_BuilderSO : ScriptableObject
{
    [SerializeField] FOW_SpriteBehavior fogOfWar;

    public TurnOnLevelRender_GE turnOnRender;

    public void BuildFOW_LV1CargoBay()
    {
        GameObject context = GameObject.Find("Cargo Bay FOW");
        Vector2 bottomLeftFOW = new Vector2(-60f, -30f);

        // Rows 0 to 60 and columns 1 to 122, both inclusive, give 61 × 122 = 7442 tiles; with the
        // (-60,-30) origin they span x -59 to 62 and y -30 to 30.
        for(int y = 0; y <= 60; y++)
        {
            for(int x = 1; x <= 122; x++)
            {
                Vector2 valueToAdd = new Vector2(x, y);
                Vector2 pos = bottomLeftFOW + valueToAdd;
                GameObject foggy =
                    Instantiate(fogOfWar, pos, Quaternion.identity, context.transform).gameObject;

                // Names hold grid indices, not world positions: x=1, y=0 sits at (-59,-30) and is
                // named Fog_X1Y0.
                foggy.name = "Fog_X" + x + "Y" + y;
            }
        }

        turnOnRender.Raise();
    }
}
