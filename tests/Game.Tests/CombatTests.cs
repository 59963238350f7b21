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
        session.Run("rclick 0 -7");
        session.Wait(4);
        Assert.True(states.GetCombat());
        GameObject tyranid = Assert.Single(tyranids);

        Vector3 at = tyranid.transform.position;
        session.Run(string.Format(CultureInfo.InvariantCulture, "rclick {0} {1}", at.x, at.y));
        session.Wait(10);

        string log = GameObject.Find("Combat Log").GetComponent<TMP_Text>().text;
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
        tyranid.GetComponent<Pathfinding.AIPath>().maxSpeed = 0;
        session.Wait(2);
        at = tyranid.transform.position;
        session.Run("key 1");
        session.Run("hold left shift");
        session.Run("click 0 0");
        session.Run("release left shift");
        session.Run(string.Format(CultureInfo.InvariantCulture, "rclick {0} {1}", at.x, at.y));
        session.Wait(10);
        Assert.Matches("Anarg </color=#ff4d4d>.* with Chainaxe", GameObject.Find("Combat Log").GetComponent<TMP_Text>().text);
    }
}
