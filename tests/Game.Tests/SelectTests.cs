/*
 * Checks marine selection from every input: clicks, shift-clicks, number keys, q for the squad,
 * drag boxes and portrait buttons. Selected returns the sorted names in unitsSelected, so
 * comparisons do not depend on list order. A selected marine's sprite and profile frame turn
 * green, and deselected ones go to the dim colour.
 */
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SelectTests
{
    /// <summary>
    /// This is the colour a deselected marine's sprite and frame return to.
    /// </summary>
    static readonly Color dim = new Color(0.23f, 0.376f, 0.239f, 1);

    static string[] Selected()
    {
        return Kit.Asset<ListSO>("unitsSelected").gameObjectList.Select(m => m.name).OrderBy(n => n).ToArray();
    }

    static Color Frame(string marine)
    {
        // Child 3 of a profile is the frame whose colour follows selection.
        return GameObject.Find(marine + " Profile").transform.GetChild(3).GetComponent<Image>().color;
    }

    [Fact]
    public void ClicksKeysDragAndPortraitSelectMarines()
    {
        Session session = new Session(TextWriter.Null);
        session.Wait(8);
        TMP_Text ammo = GameObject.Find("Rifle Button").GetComponentInChildren<TMP_Text>();

        session.Run("click 0 3");
        Assert.Equal(new[] { "Anarg" }, Selected());
        Assert.Equal(Color.green, GameObject.Find("Anarg").GetComponent<SpriteRenderer>().color);
        Assert.Equal(Color.green, Frame("Anarg"));
        Assert.Contains("Anarg_ack", AudioSource.history.Last());

        // Holding shift adds Tazok, and with two marines selected the rifle's ammo text is hidden.
        // Shift-clicking Anarg again removes him, and with one marine left the ammo text shows
        // again.
        session.Run("hold left shift");
        session.Run("click -3 0");
        Assert.Equal(new[] { "Anarg", "Tazok" }, Selected());
        Assert.False(ammo.enabled);
        session.Run("click 0 3");
        session.Run("release left shift");
        Assert.Equal(new[] { "Tazok" }, Selected());
        Assert.Equal(dim, GameObject.Find("Anarg").GetComponent<SpriteRenderer>().color);
        Assert.Equal(dim, Frame("Anarg"));
        Assert.True(ammo.enabled);

        // A click on empty ground clears the selection, and a second one keeps it empty. A
        // shift-click from empty then selects Anarg alone.
        session.Run("click 6 6");
        Assert.Empty(Selected());
        session.Run("click 6 6");
        Assert.Empty(Selected());
        session.Run("hold left shift");
        session.Run("click 0 3");
        session.Run("release left shift");
        Assert.Equal(new[] { "Anarg" }, Selected());

        session.Run("key q");
        Assert.Equal(5, Selected().Length);
        Assert.Equal(Color.green, Frame("Gesen"));
        session.Run("key 3");
        Assert.Equal(new[] { "Cernd" }, Selected());
        // Key 7 selects Adalon and Gesen together.
        session.Run("key 7");
        Assert.Equal(new[] { "Adalon", "Gesen" }, Selected());

        // The box from -4,-1 to 1,1 catches Cernd and Tazok and replaces the earlier selection.
        session.Run("drag -4 -1 1 1");
        Assert.Equal(new[] { "Cernd", "Tazok" }, Selected());
        session.Run("button Anarg Profile");
        Assert.Equal(new[] { "Anarg" }, Selected());
    }

    [Fact]
    public void PressOnPortraitStartsNoDragBox()
    {
        Session session = new Session(TextWriter.Null);
        session.Wait(8);
        Vector3 portrait = GameObject.Find("Anarg Profile").transform.position;

        // A drag that starts on a portrait selects nobody, while the same box started elsewhere
        // still works.
        session.Run($"drag {portrait.x} {portrait.y} -5 -5");
        Assert.Empty(Selected());
        session.Run("drag -4 -1 1 1");
        Assert.Equal(new[] { "Cernd", "Tazok" }, Selected());
    }
}
