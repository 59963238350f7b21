/*
 * Spawns tyranids from the CargoBayPool on the Encounter Manager, at its child spawn points, and
 * checks how they fight. From the names found after each spawn, SpawnTyranid type 1 gives a
 * Hormagaunt, 2 a Termagant and 3 a Warrior. Deaths are raised through DeathTyranid_GE and marine
 * damage through TakeDamageMarines_GE. Results are read from GameStatesSO, the Combat Log and the
 * ListSO lists.
 */
using System.IO;
using TMPro;
using UnityEngine;
using Xunit;

public class TyranidsTests
{
    [Fact]
    public void HormagauntAndWarriorAttackThenDieBackToThePoolAndTheLastEndsCombat()
    {
        Session session = new Session(TextWriter.Null);
        session.Wait(8);
        GameObject em = GameObject.Find("Encounter Manager");
        CargoBayPool pool = em.GetComponent<CargoBayPool>();
        pool.SpawnTyranid(3, em.transform.GetChild(2).gameObject);
        pool.SpawnTyranid(1, em.transform.GetChild(2).gameObject);
        GameObject warrior = GameObject.Find("Warrior_0"), hormagaunt = GameObject.Find("Hormagaunt_0");
        session.Wait(12);

        GameStatesSO states = Kit.Asset<GameStatesSO>();
        Assert.True(states.GetCombat());
        Assert.True(states.GetSynapse());
        string log = GameObject.Find("Combat Log").GetComponent<TMP_Text>().text;
        // Both names appear in the log's green tag, showing both tyranids took part in combat.
        Assert.Contains("Warrior_0</color=#00b100>", log);
        Assert.Contains("Hormagaunt_0</color=#00b100>", log);

        // Killed while its weapon cools down, it comes back from the pool able to attack.
        while (hormagaunt.GetComponent<Tyranid_States>().GetStateCanAttack())
        {
            session.Frames(1);
        }
        DeathTyranid_GE death = Kit.Asset<DeathTyranid_GE>();
        // The death leaves a corpse at the same position, empties the hormagaunts list and drops
        // it from tyranidList. Combat goes on while the warrior lives.
        death.Raise(hormagaunt, 1);
        session.Wait(2);
        Assert.False(hormagaunt.activeSelf);
        Assert.Equal(hormagaunt.transform.position, GameObject.Find("Hormagaunt_0 Corpse").transform.position);
        Assert.Empty(Kit.Asset<ListSO>("hormagaunts").gameObjectList);
        Assert.Equal(new[] { warrior }, Kit.Asset<ListSO>("tyranidList").gameObjectList);
        Assert.True(states.GetCombat());
        // Spawning type 1 again brings back the same object. Only the log text after the earlier
        // length is searched, so the attack found must be a new one.
        pool.SpawnTyranid(1, em.transform.GetChild(2).gameObject);
        Assert.True(hormagaunt.activeSelf);
        int logged = log.Length;
        session.Wait(10);
        Assert.Contains("Hormagaunt_0</color=#00b100>", GameObject.Find("Combat Log").GetComponent<TMP_Text>().text.Substring(logged));
        death.Raise(warrior, 3);
        session.Wait(2);

        // Combat ends once, with the last body, though it was handed a turn as it died and a marine walks past it.
        GameObject holder = new GameObject("Ends");
        // The listener is added while its holder is inactive and then enabled. From here it counts
        // every CombatToExplore_GE raise.
        holder.SetActive(false);
        CombatToExplore_GE_Listener ends = holder.AddComponent<CombatToExplore_GE_Listener>();
        ends.cToE = Kit.Asset<CombatToExplore_GE>();
        int ended = 0;
        ends.cToEResponse.AddListener(() => ended++);
        holder.SetActive(true);
        GameObject tazok = GameObject.Find("Tazok");
        // Tazok is placed 15 units away while the dying hormagaunt is handed a turn, then moved
        // onto it. Combat still holds after 0.6 seconds and ends within 2 more, exactly once.
        tazok.transform.position = hormagaunt.transform.position + new Vector3(15, 0);
        death.Raise(hormagaunt, 1);
        Kit.Asset<TakeTurn_GE>().Raise(hormagaunt);
        session.Wait(0.4f);
        tazok.transform.position = hormagaunt.transform.position;
        session.Wait(0.2f);
        Assert.True(states.GetCombat());
        session.Wait(2);
        Assert.False(hormagaunt.activeSelf);
        Assert.True(states.GetExplore());
        Assert.Equal(1, ended);
    }

    [Fact]
    public void ATyranidWhoseTargetDiesAttacksAnotherMarine()
    {
        Session session = new Session(TextWriter.Null);
        session.Wait(8);
        GameObject em = GameObject.Find("Encounter Manager");
        em.GetComponent<CargoBayPool>().SpawnTyranid(1, em.transform.GetChild(2).gameObject);
        NonSynapse_Behavior hormagaunt = GameObject.Find("Hormagaunt_0").GetComponentInChildren<NonSynapse_Behavior>();
        session.Wait(6);
        GameObject first = hormagaunt.GetTargetMarineObj();

        // 20 damage kills the first target. Twenty seconds later the same hormagaunt has a
        // different marine, and the log names him.
        Kit.Asset<TakeDamageMarines_GE>().Raise(first, 20);
        session.Wait(20);

        GameObject second = hormagaunt.GetTargetMarineObj();
        Assert.NotNull(second);
        Assert.NotSame(first, second);
        Assert.Contains("against <color=#ff4d4d>" + second.name, GameObject.Find("Combat Log").GetComponent<TMP_Text>().text);
    }

    [Fact]
    public void TheSelectedMarineMarksTheTyranidInHisRangeAndOnePastTheWallDies()
    {
        Session session = new Session(TextWriter.Null);
        session.Wait(8);
        GameObject em = GameObject.Find("Encounter Manager");
        CargoBayPool pool = em.GetComponent<CargoBayPool>();
        pool.SpawnTyranid(1, em.transform.GetChild(0).gameObject);
        pool.SpawnTyranid(2, em.transform.GetChild(3).gameObject);
        GameObject near = GameObject.Find("Hormagaunt_0"), far = GameObject.Find("Termagant_0");
        // The hormagaunt is moved to 0,-7, while the termagant stays at child 3's spawn point.
        near.transform.position = new Vector3(0, -7);

        // Key 5 selects a marine whose range covers 0,-7. Only near enters targetList and shows
        // its child 2 marker.
        session.Run("key 5");
        session.Wait(0.5f);
        Assert.Equal(new[] { near }, Kit.Asset<ListSO>("targetList").gameObjectList);
        Assert.True(near.transform.GetChild(2).GetComponent<SpriteRenderer>().enabled);
        Assert.False(far.transform.GetChild(2).GetComponent<SpriteRenderer>().enabled);

        // Moved to 6.93,14, past the wall, the termagant dies within two seconds and leaves
        // tyranidList.
        far.transform.position = new Vector3(6.93f, 14);
        session.Wait(2);
        Assert.False(far.activeSelf);
        Assert.Equal(new[] { near }, Kit.Asset<ListSO>("tyranidList").gameObjectList);
    }

    [Fact]
    public void AWarriorsTurnSendsGauntsAroundTheLowestArmourMarineAndTheyFightToTheEndOfCombat()
    {
        Session session = new Session(TextWriter.Null);
        session.Wait(8);
        GameObject em = GameObject.Find("Encounter Manager");
        // All three kinds spawn at child 2's point.
        foreach (int type in new[] { 1, 2, 3 })
        {
            em.GetComponent<CargoBayPool>().SpawnTyranid(type, em.transform.GetChild(2).gameObject);
        }
        // The lowest-armour marine of the frame in which the warrior's GiveOrders_GE gives the orders.
        Tyranid_States hormagaunt = GameObject.Find("Hormagaunt_0").GetComponent<Tyranid_States>();
        GameObject lowest = null;
        // Each pass samples AttackLowArmorMarine before stepping a frame, capped at 1000 frames.
        // As a result, lowest holds the value from the frame in which orders arrived.
        for (int i = 0; i < 1000 && !hormagaunt.GetHasOrders(); i++)
        {
            lowest = Kit.Asset<TyranidAISO>().AttackLowArmorMarine();
            session.Frames(1);
        }
        foreach (string name in new[] { "Hormagaunt_0", "Termagant_0" })
        {
            GameObject gaunt = GameObject.Find(name);
            Assert.Equal("Low Armor Attack", gaunt.GetComponent<Tyranid_States>().GetOrders());
            Assert.Same(lowest, gaunt.GetComponentInChildren<NonSynapse_Behavior>().GetTargetMarineObj());
        }

        Kit.Asset<GameStatesSO>().SetMarineAI();
        foreach (GameObject marine in Kit.Asset<ListSO>("unitList").gameObjectList)
        {
            marine.GetComponent<MarineStates>().SetMarineAITrue();
        }
        // With every marine's AI on, combat gets up to 120 seconds to end in explore.
        for (int i = 0; i < 120 && !Kit.Asset<GameStatesSO>().GetExplore(); i++)
        {
            session.Wait(1);
        }
        Assert.True(Kit.Asset<GameStatesSO>().GetExplore());

        // The last marine standing is the one alone in the dark.
        var marines = Kit.Asset<ListSO>("unitList").gameObjectList;
        // Each raise of 13 damage must remove marines[0] from unitList, or this loop would never
        // end; it stops with one marine left.
        while (marines.Count > 1)
        {
            Kit.Asset<TakeDamageMarines_GE>().Raise(marines[0], 13);
        }
        Assert.Same(marines[0], Kit.Asset<TyranidAISO>().AloneInTheDark());
    }
}
