/*
 * Raises TakeDamageMarines_GE on marines and checks what a hit does: health, the pips on the
 * marine's profile, sounds in AudioSource.history, combat log lines, wounds and the view cone's
 * scale. The first test kills Anarg and then every marine left, until the game-over panel shows
 * and time stops. The second test adds wounds directly with WhoAmI.GainWound and by raising the
 * counters on the marine's MarineSO asset.
 */
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DamageTests
{
    [Fact]
    public void HitsWoundAndKillAMarineAndTheLastDeathEndsTheGame()
    {
        Session session = new Session(TextWriter.Null);
        session.Wait(8);
        TakeDamageMarines_GE hit = Kit.Asset<TakeDamageMarines_GE>();
        TMP_Text log = GameObject.Find("Combat Log").GetComponent<TMP_Text>();
        GameObject anarg = GameObject.Find("Anarg");
        Transform profile = anarg.GetComponent<SpawnProfiles>().GetProfile().transform;

        // A 4-point hit leaves Anarg at 8, and the first of his three pips turns to health_gone.
        hit.Raise(anarg, 4);
        Assert.Equal(8, anarg.GetComponent<WhoAmI>().GetHealth());
        Assert.Equal(new[] { "health_gone", "health_full", "health_full" }, Enumerable.Range(0, 3).Select(i => profile.GetChild(i).GetComponent<Image>().sprite.name));
        Assert.Equal("Anarg_getHit", AudioSource.history.Last());
        Assert.Contains("Anarg </color=#ff4d4d> is wounded in the head!", log.text);
        Assert.Equal(0.77f, anarg.GetComponentInChildren<FoV_Enemy_Detector>().transform.localScale.x, 3);

        hit.Raise(anarg, 8);
        // The 8-point hit takes him to 0, and the 1-point hit after it must not repeat his death:
        // the death sound and the rage line each appear once.
        hit.Raise(anarg, 1);
        session.Wait(2);
        Assert.Equal(0, anarg.GetComponent<WhoAmI>().GetHealth());
        Assert.Single(AudioSource.history, "Anarg_Death");
        Assert.Single(log.text.Split("\n"), line => line.Contains("Anarg</color=#ff4d4d>: The Rage takes me... for Sanguinius!"));
        Assert.Contains("Anarg</color=#ff4d4d> has joined his soul to the Angel.", log.text);
        Assert.Equal(Color.gray, profile.GetChild(4).GetComponent<Image>().color);
        Assert.True(profile.GetChild(4).GetChild(0).GetComponent<Image>().enabled);
        Assert.DoesNotContain(anarg, Kit.Asset<ListSO>("unitList").gameObjectList);
        Assert.Equal(new[] { anarg }, Kit.Asset<ListSO>("withSanguinius").gameObjectList);
        // The four marines left move up, so Cernd now holds slot 1 and Gesen slot 4.
        Assert.Equal(new[] { 1, 2, 3, 4 }, new[] { "Cernd", "Adalon", "Tazok", "Gesen" }.Select(n => GameObject.Find(n).GetComponent<WhoAmI>().SlotPosition()));
        Assert.False(anarg.activeSelf);
        // The corpse is a clone, so its name carries the (Clone) suffix that Instantiate adds.
        GameObject corpse = GameObject.Find("Anarg Corpse(Clone)");
        Assert.Equal("Deceased", corpse.tag);
        Assert.Equal("Anarg", Kit.Get<string>(corpse.GetComponent<Geneseed>(), "marineName"));

        // ToList takes a copy, because each death removes the marine from unitList while the loop
        // is walking it.
        foreach (GameObject marine in Kit.Asset<ListSO>("unitList").gameObjectList.ToList())
        {
            // Each marine gets 12 and then 1, the same totals Anarg took (4 + 8, then 1).
            hit.Raise(marine, 12);
            hit.Raise(marine, 1);
        }
        session.Wait(1);
        Assert.True(GameObject.Find("Game Over Panel").activeInHierarchy);
        Assert.True(Kit.Asset<GameStatesSO>().GetPause());
        // With timeScale at 0, Time.Advance gives a deltaTime of 0, so game time stands still.
        Assert.Equal(0f, Time.timeScale);
        // With every marine dead, the tyranid AI finds no one to attack and returns null.
        Assert.Null(Kit.Asset<TyranidAISO>().AttackRandomMarine());
    }

    [Fact]
    public void HeadWoundNarrowsTheViewAndThirdChestWoundAddsAHealthLossPerHit()
    {
        Session session = new Session(TextWriter.Null);
        session.Wait(8);
        GameObject gesen = GameObject.Find("Gesen");
        WhoAmI whoAmI = gesen.GetComponent<WhoAmI>();
        whoAmI.GainWound("head");
        // The head wound shrinks Gesen's view cone to a scale of 0.56 and gives him -1 to hit.
        Assert.Equal(0.56f, gesen.GetComponentInChildren<FoV_Enemy_Detector>().transform.localScale.x, 3);
        Assert.Equal(-1, whoAmI.GetToHitMod());

        for (int i = 0; i < 3; i++)
        {
            whoAmI.GainWound("chest");
        }
        Kit.Asset<TakeDamageMarines_GE>().Raise(gesen, 1);
        // After the third chest wound, the 1-point hit costs two health and leaves 10.
        Assert.Equal(10, whoAmI.GetHealth());

        // With three wounds in every part, a wound check that hits finds no part left to wound.
        MarineSO gesenSO = Kit.Asset<MarineSO>("Gesen");
        gesenSO.armWound = gesenSO.legWound = gesenSO.headWound = 3;
        Kit.Asset<TakeDamageMarines_GE>().Raise(gesen, 1);
        Kit.Asset<TakeDamageMarines_GE>().Raise(gesen, 1);
        // Each 1-point hit still costs two, so 10 - 2 - 2 = 6. headWound stays at 3 because no
        // part is left to wound.
        Assert.Equal(6, whoAmI.GetHealth());
        Assert.Equal(3, gesenSO.headWound);
    }
}
