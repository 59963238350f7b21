using UnityEngine;

/// <summary>
/// Cernd's narthecium (scene.md §2, §7): heal and geneseed orders with their voice acks, the Heal/CollectGeneseed clips,
/// and the portrait's health pictures a heal shows (HealingSO).
/// </summary>
public static partial class LevelOne
{
    static void BuildNarthecium(GameObject cernd, WhoAmI whoAmI, MarineStates states, Animator bodyAnim)
    {
        Narthecium narthecium = Add<Narthecium>(cernd, ("whoAmI", whoAmI), ("marineStates", states));
        // The acks sit on the root, out of the body Animator's reach, so they answer the order itself.
        var heal = Add<HealingCernd_GE_Listener>(cernd).healingCerndResponse;
        heal.AddListener(narthecium.StartHealing);
        heal.AddListener(narthecium, "HealingAck", null);
        var geneseed = Add<Geneseed_GE_Listener>(cernd).geneseedResponse;
        geneseed.AddListener(narthecium.StartCollectingGeneseed);
        geneseed.AddListener(narthecium, "GeneseedAck", null);

        // Cernd stops as the clip starts, and the stuck check idles a stopped marine within 0.2 s, so the flag events come first.
        foreach (string d in marineDirections)
        {
            bodyAnim.AddClip("Heal" + d, 1f, (0f, "SetHealingFalse"), (1f, "IdleCall"));
            bodyAnim.AddClip("CollectGeneseed" + d, 1.5f, (0f, "CollectGeneseedSound"), (0f, "SetCollectingFalse"), (1.5f, "IdleCall"));
        }

        foreach (string stage in new[] { "gone", "oneQ", "half", "threeQ", "full" })
        {
            Kit.Set(Asset<HealingSO>(), stage, Sprite.Create("health_" + stage));
        }
    }
}
