/*
 * Plays the game through a Session: commands such as key, button, hover, unhover and click go in
 * as text, and Wait lets steps pass. The tests then check the character sheet, the marine AI
 * toggle, the tooltip and the lore panel by reading objects found by name. Each test starts its
 * own Session and waits three steps before its first command. The first test also keeps the
 * session's output and checks at the end that it never mentions an exception.
 */
using System.Collections.Generic;
using System.IO;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CharsheetTests
{
    static string Text(string name) => GameObject.Find(name).GetComponent<TMP_Text>().text;

    [Fact]
    public void SheetSwitchesMarineTogglesAIShowsTooltipAndLore()
    {
        StringWriter output = new StringWriter();
        Session session = new Session(output);
        session.Wait(3);
        // Key 1 must come before key c: the second test shows that key c with no marine selected
        // only logs a message and leaves the sheet closed.
        session.Run("key 1");
        session.Run("key c");
        Image sheet = GameObject.Find("Character Sheet").GetComponent<Image>();
        Assert.True(sheet.enabled);
        Assert.Equal("Anarg", Text("Name Plate"));

        // Profile 1 switches the sheet to Cernd, and the lore text changes with it, starting with
        // his name and a comma.
        session.Run("button CS Profile 1");
        Assert.Equal("Cernd", Text("Name Plate"));
        Assert.StartsWith("Cernd,", Text("Lore Text"));
        MarineStates cernd = GameObject.Find("Cernd").GetComponent<MarineStates>();
        // Two presses check both directions: the AI goes on, then back off.
        session.Run("button Marine AI Toggle");
        Assert.True(cernd.GetMarineAI());
        session.Run("button Marine AI Toggle");
        Assert.False(cernd.GetMarineAI());

        // The tooltip is taken from the HUD's system before the second TooltipSystem is made, so
        // the checks below are on the first system's tooltip.
        GameObject tooltip = GameObject.Find("HUD").GetComponent<TooltipSystem>().tooltip.gameObject;
        // A second TooltipSystem waking is destroyed, and the tooltips stay on the first.
        new GameObject("Second Tooltip System").AddComponent<TooltipSystem>();
        session.Run("hover Inventory Slot 1");
        // The tooltip shows only after hovering through a wait; the second test leaves before any
        // wait and finds it hidden.
        session.Wait(1);
        Assert.True(tooltip.activeSelf);
        Assert.Equal("Empty Slot", Text("Tooltip Text"));
        session.Run("unhover");
        Assert.False(tooltip.activeSelf);

        // The link "squad" starts at character 31 of the lore text; the stand-in lays text out 0.1 x 0.2 units a character.
        Vector3 at = GameObject.Find("Lore Text").transform.position + new Vector3(-3 + 3.15f, 0.8f);
        // The -3 + 3.15 offset puts x at the middle of character 31: 31 × 0.1 + 0.05 = 3.15 units
        // from the point 3 units left of the text's position.
        session.Run($"click {at.x} {at.y}");
        Assert.Equal("The Squad", Text("Lore Name"));
        session.Run("button Close Button");
        // After the close button, Find no longer returns the panel.
        Assert.Null(GameObject.Find("Lore Panel"));

        session.Run("key c");
        Assert.False(sheet.enabled);

        // Gesen's death empties slot 5: its collider is off, so a press on it does nothing.
        Kit.Asset<TakeDamageMarines_GE>().Raise(GameObject.Find("Gesen"), 13);
        // The two waits let Gesen's death take effect before the sheet is opened again.
        session.Wait(2);
        session.Run("key c");
        session.Run("button CS Profile 5");
        // The press on the empty slot 5 changes nothing, so the name plate stays on Anarg.
        Assert.Equal("Anarg", Text("Name Plate"));
        // Across the whole run, the session's output must not mention Exception.
        Assert.DoesNotContain("Exception", output.ToString());
    }

    [Fact]
    public void NoSelectionOnlyLogsAndEarlyLeaveShowsNoTooltip()
    {
        Session session = new Session(TextWriter.Null);
        session.Wait(3);
        GameObject holder = new GameObject("Log");
        // The holder stays inactive while the listener is added and wired. It is first enabled
        // with combatDialogue and the log listener already in place.
        holder.SetActive(false);
        CombatDialogue_GE_Listener listener = holder.AddComponent<CombatDialogue_GE_Listener>();
        listener.combatDialogue = Kit.Asset<CombatDialogue_GE>();
        List<string> log = new List<string>();
        listener.combatDialogueResponse.AddListener(log.Add);
        holder.SetActive(true);

        session.Run("key c");
        // Exactly one message, with its trailing newline, reached the listener.
        Assert.Equal(new[] { "Must have at least one marine selected to open character sheet.\n" }, log);
        Assert.False(GameObject.Find("Character Sheet").GetComponent<Image>().enabled);

        session.Run("hover Melee Button");
        // Unhover comes straight after hover, before any wait, so the tooltip never appears.
        session.Run("unhover");
        session.Wait(1);
        Assert.False(GameObject.Find("HUD").GetComponent<TooltipSystem>().tooltip.gameObject.activeSelf);
    }
}
