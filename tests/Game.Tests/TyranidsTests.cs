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
        Assert.Contains("Warrior_0</color=#00b100>", log);
        Assert.Contains("Hormagaunt_0</color=#00b100>", log);

        DeathTyranid_GE death = Kit.Asset<DeathTyranid_GE>();
        death.Raise(hormagaunt, 1);
        session.Wait(2);
        Assert.False(hormagaunt.activeSelf);
        Assert.Equal(hormagaunt.transform.position, GameObject.Find("Hormagaunt_0 Corpse").transform.position);
        Assert.Empty(Kit.Asset<ListSO>("hormagaunts").gameObjectList);
        Assert.Equal(new[] { warrior }, Kit.Asset<ListSO>("tyranidList").gameObjectList);
        Assert.True(states.GetCombat());

        death.Raise(warrior, 3);
        session.Wait(2);
        Assert.False(warrior.activeSelf);
        Assert.True(states.GetExplore());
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

        Kit.Asset<TakeDamageMarines_GE>().Raise(first, 20);
        session.Wait(20);

        GameObject second = hormagaunt.GetTargetMarineObj();
        Assert.NotNull(second);
        Assert.NotSame(first, second);
        Assert.Contains("against <color=#ff4d4d>" + second.name, GameObject.Find("Combat Log").GetComponent<TMP_Text>().text);
    }

    [Fact]
    public void AWarriorsTurnSendsGauntsAroundTheLowestArmourMarineAndTheyFightToTheEndOfCombat()
    {
        Session session = new Session(TextWriter.Null);
        session.Wait(8);
        GameObject em = GameObject.Find("Encounter Manager");
        foreach (int type in new[] { 1, 2, 3 })
        {
            em.GetComponent<CargoBayPool>().SpawnTyranid(type, em.transform.GetChild(2).gameObject);
        }
        // The lowest-armour marine of the frame in which the warrior's GiveOrders_GE gives the orders.
        Tyranid_States hormagaunt = GameObject.Find("Hormagaunt_0").GetComponent<Tyranid_States>();
        GameObject lowest = null;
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
        for (int i = 0; i < 120 && !Kit.Asset<GameStatesSO>().GetExplore(); i++)
        {
            session.Wait(1);
        }
        Assert.True(Kit.Asset<GameStatesSO>().GetExplore());
    }
}
