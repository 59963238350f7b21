using System.Linq;
using UnityEngine;

/// <summary>The lore the character sheet shows: one "(name)CS" entry per marine, plus the entry its link opens; the AI box's tooltip.</summary>
public static partial class LevelOne
{
    static void BuildCharsheet()
    {
        Kit.Asset<LoreManagerSO>().loreData = new[] { "Adalon", "Anarg", "Cernd", "Gesen", "Tazok" }
            .Select(n => Lore(n + "CS", n, n + ", a battle-brother of the <link=\"Squad\">squad</link>. Placeholder text."))
            .Append(Lore("Squad", "The Squad", "Five battle-brothers sent aboard the derelict ship. Placeholder text.")).ToArray();
        GameObject.Find("Marine AI Toggle").AddComponent<TooltipTrigger>().content = "Marine AI: the marine fights on its own";
    }

    static LoreData Lore(string key, string name, string description)
    {
        return new LoreData { Key = key, Name = name, Description = description, sprite = Sprite.Create("lore_" + key) };
    }
}
