/*
 * Fills the cargo bay with one fog sprite per unit square, parented to this object.
 */
using UnityEngine;

public class FOW_CargoBay_GridBuild : MonoBehaviour
{
    [SerializeField]
    private FOW_SpriteBehavior fogOfWar;

    public void BuildFOW()
    {
        var origin = new Vector2(-60, -30);
        
            // There are 61 rows (i from 0 to 60) and 122 columns (j from 1 to 122), so 7,442
            // sprites. Example: j = 1, i = 0 lands at (-59, -30), and j = 122, i = 60 lands at
            // (62, 30).
            for (int i = 0; i <= 60; i++)
            {
                for (int j = 1; j <= 122; j++)
                {
                    Vector2 localPos = new Vector2(j, i);
                    Vector2 worldPos = origin + localPos;
                    var fog = Instantiate(fogOfWar, worldPos, Quaternion.identity, transform);
                    fog.name = "Fog_X" + j + "Y" + i;
                }
            }
        
    }
}
