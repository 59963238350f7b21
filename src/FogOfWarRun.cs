/*
 * Builds a 120 × 60 FogOfWarGrid anchored at (-60, -30) and hands it to the visual.
 */
using UnityEngine;

public class FogOfWarRun : MonoBehaviour
{
    private FogOfWarGrid blackFog;
    [SerializeField]
    private FogOfWarVisual fogOfWarVisual;

    private void Start()
    {
        blackFog = new FogOfWarGrid(120, 60, 1f, new Vector3(-60, -30));
        fogOfWarVisual.SetFoW(blackFog);
    }
}
