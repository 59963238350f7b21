/*
 * Exercises Cernd's narthecium. Clicking him and pressing the first weapon option button arms it.
 * After that, a right-click on a wounded marine heals him and a right-click on a corpse collects
 * its geneseed. Damage comes from raising TakeDamageMarines_GE directly. Results are read from
 * health, the heal count mirrored in the loadout and the button label, the Combat Log text and the
 * AudioSource history.
 */
using System.IO;
using TMPro;
using UnityEngine;
using Xunit;

public class NartheciumTests
{
    static Session CerndWithNarthecium()
    {
        Session session = new Session(TextWriter.Null);
        session.Wait(8);
        session.Run("click 0 0");
        session.Run("button Weapon Option 1 Button");
        return session;
    }

    static string Log()
    {
        return GameObject.Find("Combat Log").GetComponent<TMP_Text>().text;
    }

    [Fact]
    public void CerndHealsAWoundedMarineTwiceThenCollectsAFallenMarinesGeneseed()
    {
        Session session = CerndWithNarthecium();
        Narthecium narthecium = GameObject.Find("Cernd").GetComponent<Narthecium>();
        GameObject adalon = GameObject.Find("Adalon");
        // Adalon takes 6 damage. One heal brings him back to 10 and spends one of three heals,
        // leaving 2.
        Kit.Asset<TakeDamageMarines_GE>().Raise(adalon, 6);

        session.Run("rclick 3 0");
        session.Wait(3);
        Assert.Equal(10, adalon.GetComponent<WhoAmI>().GetHealth());
        Assert.Equal(2, narthecium.GetHealsRemaining());
        // The Loadout's caWO1 tracks the same count, and the button label shows it.
        Assert.Equal(2, Kit.Get<int>(GameObject.Find("Cernd").GetComponentInChildren<Loadout>(), "caWO1"));
        Assert.Equal("2", GameObject.Find("Weapon Option 1 Button").GetComponentInChildren<TMP_Text>().text);
        Assert.Contains("heals <color=#ff4d4d>Adalon </color=#ff4d4d> and has 2 heals remaining.", Log());
        Assert.Contains("Healing_Marine", AudioSource.history);
        Assert.Contains(AudioSource.history, s => s.StartsWith("HealAck_"));
        Assert.Equal("health_half", GameObject.Find("Adalon Profile").transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().sprite.name);

        session.Run("rclick 3 0");
        session.Wait(3);
        Assert.Equal(12, adalon.GetComponent<WhoAmI>().GetHealth());
        // The second heal reaches 12. A third click on the unwounded Adalon spends nothing beyond
        // the second heal, leaving 1.
        session.Run("rclick 3 0");
        session.Wait(2);
        Assert.Equal(1, narthecium.GetHealsRemaining());

        GameObject tazok = GameObject.Find("Tazok");
        // 12 damage fells Tazok and leaves a corpse clone where he stood.
        Kit.Asset<TakeDamageMarines_GE>().Raise(tazok, 12);
        session.Wait(3);
        GameObject body = GameObject.Find("Tazok Corpse(Clone)");
        Assert.True(body.activeInHierarchy);
        session.Run("rclick -3 0");
        session.Wait(3);
        // Collecting adds one item and plays both sounds. It then ends collecting and turns off
        // the corpse collider, so a second click adds nothing.
        Assert.Equal("Tazok's Geneseed", Assert.Single(Kit.Asset<InventorySO>().itemList).itemName);
        Assert.Contains("<color=#ff4d4d>Cernd</color=#ff4d4d> has collected Tazok's geneseed.", Log());
        Assert.Contains("GeneseedAck", AudioSource.history);
        Assert.Contains("Geneseed_Extraction", AudioSource.history);
        Assert.False(narthecium.GetCollecting());
        Assert.False(body.GetComponent<Collider2D>().enabled);
        session.Run("rclick -3 0");
        Assert.Single(Kit.Asset<InventorySO>().itemList);

        // A heal given up as its marine falls gives Cernd his AI back.
        MarineStates cernd = GameObject.Find("Cernd").GetComponent<MarineStates>();
        // Marine AI is switched on first. The heal order turns it off, and Adalon falling to 12
        // more damage cancels the heal and restores it.
        cernd.SetMarineAITrue();
        Kit.Asset<TakeDamageMarines_GE>().Raise(adalon, 6);
        session.Run("rclick 3 0");
        Assert.False(cernd.GetMarineAI());
        Kit.Asset<TakeDamageMarines_GE>().Raise(adalon, 12);
        session.Wait(1);
        Assert.True(cernd.GetMarineAI());
    }

    [Fact]
    public void GrievousWoundsNoHealsLeftAndAGroundClickEachStopAHeal()
    {
        Session session = CerndWithNarthecium();
        Narthecium narthecium = GameObject.Find("Cernd").GetComponent<Narthecium>();
        // A chest wound of 2 on Anarg's MarineSO makes the heal refused with the grievous-wounds
        // line, and no heal is spent.
        Kit.Asset<MarineSO>("Anarg").chestWound = 2;
        Kit.Asset<TakeDamageMarines_GE>().Raise(GameObject.Find("Anarg"), 3);
        session.Run("rclick 0 3");
        session.Wait(2);
        Assert.Contains("<color=#ff4d4d>Anarg</color=#ff4d4d> has grevious wounds that cannot be healed with combat medicine!", Log());
        Assert.Equal(3, narthecium.GetHealsRemaining());

        GameObject gesen = GameObject.Find("Gesen");
        // Cernd first walks to 6,0. Gesen then takes 6 damage, and a heal ordered at 0,-3 is at
        // once overridden by a ground click at 6,2. His health stays 6 and the count stays 3.
        session.Run("rclick 6 0");
        session.Wait(3);
        Kit.Asset<TakeDamageMarines_GE>().Raise(gesen, 6);
        session.Run("rclick 0 -3");
        session.Run("rclick 6 2");
        session.Wait(4);
        Assert.Equal(6, gesen.GetComponent<WhoAmI>().GetHealth());
        Assert.Equal(3, narthecium.GetHealsRemaining());

        // With the count forced to zero, the next heal order only logs the out-of-supplies line
        // and heals nobody.
        Kit.Set(narthecium, "healsRemaining", 0);
        session.Run("rclick 0 -3");
        session.Wait(2);
        Assert.Contains("<color=#ff4d4d>Cernd</color=#ff4d4d> is out of combat medical supplies.", Log());
        Assert.Equal(6, gesen.GetComponent<WhoAmI>().GetHealth());
    }
}
