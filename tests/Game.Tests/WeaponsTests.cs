/*
 * Exercises marine weapon switching, grenade throws and range disks by driving a Session with text
 * commands and then reading scene state. The static helpers look objects up by name and report a
 * marine's loadout type, which highlight buttons are lit, a button's shown ammo count and a disk's
 * renderer. Each test builds its own Session and waits before issuing commands.
 * TwoTermagantsTogether stacks two tyranids so that one grenade can hit both.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WeaponsTests
{
    static string Weapon(string marine)
    {
        // Reads the loadout type from the first Loadout on the named marine or its children.
        return GameObject.Find(marine).GetComponentInChildren<Loadout>().GetLoadoutType();
    }

    static string[] Lit()
    {
        // Lists the highlight buttons whose Image is enabled, so the order follows
        // GetComponentsInChildren.
        return GameObject.Find("UI_Buttons").GetComponentsInChildren<LoadoutHighlightButton>().Where(b => b.GetComponent<Image>().enabled)
            .Select(b => b.name).ToArray();
    }

    static string Ammo(string button)
    {
        TMP_Text text = GameObject.Find(button).GetComponentInChildren<TMP_Text>();
        // A hidden count returns null rather than stale text, so a test can tell 'no ammo shown'
        // from '0'.
        return text.enabled ? text.text : null;
    }

    static SpriteRenderer Disk(string name)
    {
        return GameObject.Find(name).GetComponent<SpriteRenderer>();
    }

    static void RightClick(Session session, GameObject at)
    {
        // Invariant culture always prints the world coordinates with a period as the decimal
        // separator, whatever the machine's locale.
        session.Run(string.Format(CultureInfo.InvariantCulture, "rclick {0} {1}", at.transform.position.x, at.transform.position.y));
    }

    // Two termagants from one spawn point with the same random draws pick the same marine and stand on the same spot.
    static GameObject[] TwoTermagantsTogether(Session session)
    {
        GameObject em = GameObject.Find("Encounter Manager");
        for (int i = 0; i < 2; i++)
        {
            // The reseed sits inside the loop, so the second spawn repeats the first spawn's draws
            // rather than continuing them.
            Random.InitState(1);
            em.GetComponent<CargoBayPool>().SpawnTyranid(2, em.transform.GetChild(4).gameObject);
        }
        session.Wait(8);
        return new[] { GameObject.Find("Termagant_0"), GameObject.Find("Termagant_1") };
    }

    [Fact]
    public void KrakGrenadeAmongTwoTyranidsHyperfragAndRangeDisks()
    {
        StringWriter output = new StringWriter();
        Session session = new Session(output);
        session.Wait(8);
        GameObject[] termagants = TwoTermagantsTogether(session);
        Assert.True(Kit.Asset<GameStatesSO>().GetCombat());

        session.Run("click 3 0");
        session.Run("button Grenade Button");
        Assert.Equal("Grenade", Weapon("Adalon"));
        Assert.Equal(new[] { "grenadeBackground" }, Lit());
        Assert.Equal("2", Ammo("Grenade Button"));
        // The blast disk should be centred on the clicked termagant with a local x scale of 2.
        RightClick(session, termagants[0]);
        SpriteRenderer blast = Disk("Adalon Blast Radius");
        Assert.True(blast.enabled);
        Assert.True(Vector3.Distance(termagants[0].transform.position, blast.transform.position) < 0.01f);
        Assert.Equal(2f, blast.transform.localScale.x);
        // Once the wait is over the throw has resolved: ammo drops from 2 to 1 and the blast disk
        // is hidden again.
        session.Wait(4);
        Assert.Equal("1", Ammo("Grenade Button"));
        Assert.False(blast.enabled);
        // Takes the latest sound that is either a grenade or Clank, so a Clank played after the
        // throw would fail this check.
        Assert.Equal("Krak_Grenade", AudioSource.history.Last(s => s.EndsWith("_Grenade") || s == "Clank"));
        Assert.DoesNotContain("Exception", output.ToString());
        string log = GameObject.Find("Combat Log").GetComponent<TMP_Text>().text;
        // Both termagants stand on one spot, so the log must name each of them as hit by the
        // single Krak Grenade.
        Assert.All(termagants, t => Assert.Matches("with Krak Grenade for .* damage against <color=#00b100>" + t.name, log));

        session.Run("click 0 -3");
        session.Run("button Weapon Option 2 Button");
        Assert.Equal(new[] { "rifleBackground", "wo2Background" }, Lit());
        // One termagant may have been deactivated by the grenade; First throws if neither is still
        // active.
        GameObject target = termagants.First(t => t.activeSelf);
        RightClick(session, target);
        SpriteRenderer hyperfrag = Disk("Gesen Blast Radius");
        Assert.True(hyperfrag.enabled);
        Assert.True(Vector3.Distance(target.transform.position, hyperfrag.transform.position) < 0.01f);

        // Space toggles range disks: the first press shows Gesen's at scale 20 and leaves Adalon's
        // hidden, and the second press hides it.
        session.Run("key space");
        SpriteRenderer range = Disk("Gesen Range Disk");
        Assert.True(range.enabled);
        Assert.Equal(20f, range.transform.localScale.x);
        Assert.False(Disk("Adalon Range Disk").enabled);
        session.Run("key space");
        Assert.False(range.enabled);
    }

    [Fact]
    public void EachMarineSwitchesByItsOwnRulesOnceItsAttackEnds()
    {
        Session session = new Session(TextWriter.Null);
        session.Wait(8);
        (string at, string button, string weapon, string[] lit)[] cases =
        {
            ("0 0", "Rifle", "Pistol", new[] { "pistolBackground" }),
            ("0 3", "Pistol", "Melee", new[] { "meleeBackground" }),
            ("-3 0", "Weapon Option 1", "Rifle", new[] { "rifleBackground" }),
            ("0 -3", "Rifle", "WO1", new[] { "rifleBackground", "wo1Background" }),
            ("3 0", "Weapon Option 1", "WO1", new[] { "rifleBackground", "wo1Background" }),
        };
        // Each case selects the marine at a spot, presses a button and checks the resulting
        // loadout and lit buttons; for example, the marine at 0 0 pressing Rifle ends up on
        // Pistol.
        foreach ((string at, string button, string weapon, string[] lit) in cases)
        {
            session.Run("click " + at);
            session.Run("button " + button + " Button");
            // Single throws unless exactly one unit is selected.
            Assert.Equal(weapon, Weapon(Kit.Asset<ListSO>("unitsSelected").gameObjectList.Single().name));
            Assert.Equal(lit, Lit());
        }
        Assert.Equal("30", Ammo("Rifle Button"));
        Assert.Null(Ammo("Weapon Option 2 Button"));

        session.Run("click 0 0");
        Assert.Equal("3", Ammo("Weapon Option 1 Button"));
        session.Run("button Melee Button");
        MarineStates adalon = GameObject.Find("Adalon").GetComponent<MarineStates>();
        // Adalon is marked as attacking, so the Rifle press changes Cernd at once but leaves
        // Adalon on WO1 until the attack ends.
        adalon.SetAttackingTrue();
        session.Run("hold left shift");
        session.Run("click 3 0");
        session.Run("release left shift");
        session.Run("button Rifle Button");
        Assert.Equal("Pistol", Weapon("Cernd"));
        Assert.Equal("WO1", Weapon("Adalon"));
        adalon.SetAttackingFalse();
        session.Wait(0.1f);
        Assert.Equal("Rifle", Weapon("Adalon"));
    }

    [Fact]
    public void GrenadeDestroysABodysGeneseedAndNoneIsThrownOnceTheyRunOut()
    {
        Session session = new Session(TextWriter.Null);
        session.Wait(8);
        TwoTermagantsTogether(session);
        // The corpse looked up below must exist after this damage and the wait that follows.
        Kit.Asset<TakeDamageMarines_GE>().Raise(GameObject.Find("Tazok"), 12);
        session.Wait(3);
        Geneseed body = GameObject.Find("Tazok Corpse(Clone)").GetComponent<Geneseed>();

        session.Run("click 3 0");
        session.Run("button Grenade Button");
        RightClick(session, body.gameObject);
        session.Wait(4);
        Assert.False(body.HasGeneseed());
        Assert.Contains("destroys Tazok's geneseed!", GameObject.Find("Combat Log").GetComponent<TMP_Text>().text);

        // This second throw spends the last grenade, so ammo reads 0.
        session.Run("rclick 3 -5");
        session.Wait(4);
        Assert.Equal("0", Ammo("Grenade Button"));
        // The sound count is taken before a throw with no ammo, which must show no blast disk and
        // add no sound.
        int sounds = AudioSource.history.Count(s => s == "Krak_Grenade" || s == "Clank");
        session.Run("rclick 3 -5");
        Assert.False(Disk("Adalon Blast Radius").enabled);
        session.Wait(4);
        Assert.Equal(sounds, AudioSource.history.Count(s => s == "Krak_Grenade" || s == "Clank"));
        Assert.Equal("0", Ammo("Grenade Button"));
    }
}
