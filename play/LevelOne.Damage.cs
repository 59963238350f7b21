using UnityEngine;
using UnityEngine.UI;

/// <summary>Marines hurt, wounded and killed: the portrait's health pictures (TakingDamageSO) and a full-health profile at start.</summary>
public static partial class LevelOne
{
    static void BuildDamage()
    {
        TakingDamageSO takingDamage = Asset<TakingDamageSO>();
        foreach (string stage in new[] { "gone", "oneQ", "half", "threeQ", "full" })
        {
            Kit.Set(takingDamage, stage, Sprite.Create("health_" + stage));
        }
        for (int i = 0; i < 3; i++)
        {
            profilePrefab.transform.GetChild(i).GetComponent<Image>().sprite = Sprite.Create("health_full");
        }
    }
}
