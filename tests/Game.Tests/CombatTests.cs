/*
 * Drives combat through a Session. A right-click order brings a tyranid into view and starts
 * combat, and the test checks the combat log, the GameStatesSO states and the tyranid list as
 * kills happen. Kit.Asset fetches shared assets, and Kit.Get and Kit.Set reach fields by the names
 * given, which lets the test pin a tyranid's health. TearsCombatSO's NormalHit and GrenadeDamage
 * are then called directly to check damage against armour.
 */
using System.Globalization;
using System.IO;
using TMPro;
using UnityEngine;
using Xunit;

public class CombatTests
{
    [Fact]
    public void TyranidInViewStartsCombatAndKillingTheLastReturnsToExplore()
    {
        Session session = new Session(TextWriter.Null);
        session.Wait(8);
        GameStatesSO states = Kit.Asset<GameStatesSO>();
        var tyranids = Kit.Asset<ListSO>("tyranidList").gameObjectList;

        session.Run("key 5");
        // Key 5 picks the marine that the log later names, Gesen, and the right click at (0, -7)
        // sends him toward where a tyranid comes into view.
        session.Run("rclick 0 -7");
        session.Wait(4);
        Assert.True(states.GetCombat());
        // Assert.Single also returns the one tyranid, kept so it can be checked after it leaves
        // the list.
        GameObject tyranid = Assert.Single(tyranids);

        Vector3 at = tyranid.transform.position;
        // InvariantCulture writes the coordinates with a dot as the decimal point whatever the
        // machine's culture.
        session.Run(string.Format(CultureInfo.InvariantCulture, "rclick {0} {1}", at.x, at.y));
        session.Wait(10);

        string log = GameObject.Find("Combat Log").GetComponent<TMP_Text>().text;
        // The log holds the attacker's name, a colour tag and then the roll, as plain text.
        Assert.Contains("Gesen </color=#ff4d4d>Attack Roll", log);
        Assert.Contains("destroyed it!", log);
        Assert.Empty(tyranids);
        Assert.False(tyranid.activeSelf);
        Assert.True(states.GetExplore());
        Assert.Equal(14, Kit.Get<int>(GameObject.Find("Gesen").GetComponentInChildren<Loadout>(), "caWO1"));

        // Anarg goes with Cernd onto a tyranid that stands still: his melee takes him round it, within his reach.
        GameObject em = GameObject.Find("Encounter Manager");
        em.GetComponent<CargoBayPool>().SpawnTyranid(2, em.transform.GetChild(2).gameObject);
        tyranid = Assert.Single(tyranids);
        // With maxSpeed 0 the tyranid stays at the point the right click below targets.
        tyranid.GetComponent<Pathfinding.AIPath>().maxSpeed = 0;
        Kit.Set(tyranid.GetComponentInChildren<NonSynapse_Behavior>(), "health", 30);
        session.Wait(2);
        at = tyranid.transform.position;
        // Key 1 picks Anarg, and the shift-click at (0, 0) adds Cernd, so both go at the tyranid.
        session.Run("key 1");
        session.Run("hold left shift");
        session.Run("click 0 0");
        session.Run("release left shift");
        session.Run(string.Format(CultureInfo.InvariantCulture, "rclick {0} {1}", at.x, at.y));
        session.Wait(10);
        // The .* lets any attack wording stand between Anarg's colour tag and the weapon name.
        Assert.Matches("Anarg </color=#ff4d4d>.* with Chainaxe", GameObject.Find("Combat Log").GetComponent<TMP_Text>().text);

        // Damage left after the armour hurts, from a shot or a grenade: 5 against a warrior's armour 3 deals 2.
        em.GetComponent<CargoBayPool>().SpawnTyranid(3, em.transform.GetChild(2).gameObject);
        GameObject warrior = GameObject.Find("Warrior_0");
        NonSynapse_Behavior bug = warrior.GetComponentInChildren<NonSynapse_Behavior>();
        TearsCombatSO tears = Kit.Asset<TearsCombatSO>();
        tears.NormalHit(GameObject.Find("Gesen"), warrior, 10, 5, 0, "Bolt Pistol", 0, 0);
        Assert.Equal(10, Kit.Get<int>(bug, "health"));
        // The grenade's 5 against armour 3 also deals 2, taking health from 10 to 8.
        tears.GrenadeDamage(GameObject.Find("Tazok"), warrior, 10, 5, 0, 1, "Frag Grenade", 0);
        Assert.Equal(8, Kit.Get<int>(bug, "health"));
        Assert.Contains("for <color=#add8e6>2</color=#add8e6> damage against <color=#00b100>Warrior_0", GameObject.Find("Combat Log").GetComponent<TMP_Text>().text);
    }
}
