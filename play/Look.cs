/*
 * Prints what `look` reports. First come the true flags of the GameStatesSO asset (or "-") and the
 * cursor. Then comes either one object found by name, or every listed marine and tyranid followed
 * by the visible HUD. Describe builds each object line from whichever components the object has,
 * and drops the parts that come out empty. Flags reads bool fields by reflection, so any state
 * component can be printed without naming its fields.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>`look`: the game state, then one object, or the marines, the tyranids and the shown HUD.</summary>
public partial class Session
{
    private void Look(string name)
    {
        output.WriteLine("game: " + (Flags(Kit.Asset<GameStatesSO>()) is string f && f != "" ? f : "-") + (Cursor.current != null ? ", cursor " + Cursor.current : ""));
        // With a name, only that object is described; the unit lists and the HUD are skipped.
        if (name != "")
        {
            GameObject go = GameObject.Find(name);
            output.WriteLine(go == null ? "no object " + name : Describe(go));
            return;
        }
        int marine = LayerMask.NameToLayer("Marine");
        // Marines are listed even when inactive, and Describe then says so; tyranids must be
        // active in the hierarchy. Entries equal to null are skipped.
        foreach (GameObject go in Kit.Asset<ListSO>("unitList").gameObjectList.Where(g => g != null && g.CompareTag("Circle") && g.layer == marine)
            .Concat(Kit.Asset<ListSO>("tyranidList").gameObjectList.Where(g => g != null && g.CompareTag("Tyranid") && g.activeInHierarchy)))
        {
            output.WriteLine(Describe(go));
        }
        GameObject hud = GameObject.Find(Hud);
        if (hud != null)
        {
            ShowUI(hud.transform);
        }
    }

    private string Describe(GameObject go)
    {
        var parts = new List<string> { go.name, $"({go.transform.position.x:0.00}, {go.transform.position.y:0.00})", go.activeInHierarchy ? "active" : "inactive" };
        SpriteRenderer sr = go.GetComponent<SpriteRenderer>();
        if (sr != null)
        {
            parts.Add((sr.enabled ? "" : "hidden ") + (sr.sprite != null ? sr.sprite.name + " " : "") + Colour(sr.color));
        }
        WhoAmI who = go.GetComponent<WhoAmI>();
        if (who != null)
        {
            parts.Add($"health {who.GetHealth()}");
        }
        BioformType bio = go.GetComponent<BioformType>();
        NonSynapse_Behavior nsb = go.GetComponentInChildren<NonSynapse_Behavior>();
        if (bio != null)
        {
            // With a NonSynapse_Behavior below the object, this reads like "health 3/5": that
            // component's health field read through Kit.Get, then bio.GetHealth().
            parts.Add($"health {(nsb != null ? Kit.Get<int>(nsb, "health") + "/" : "")}{bio.GetHealth()}");
        }
        parts.Add(Flags(go.GetComponent<MarineStates>()));
        parts.Add(Flags(go.GetComponent<Tyranid_States>()));
        Animator body = go.GetComponentInChildren<Animator>();
        if (body != null && !string.IsNullOrEmpty(body.CurrentState))
        {
            parts.Add("anim " + body.CurrentState);
        }
        if (Kit.Asset<ListSO>("unitsSelected").gameObjectList.Contains(go))
        {
            parts.Add("selected");
        }
        // Empty parts are dropped, so missing components or an empty flag list leave no doubled
        // spaces.
        return string.Join(" ", parts.Where(p => p != ""));
    }

    /// <summary>A portrait's parts are named after their profile ("Anarg Profile Head").</summary>
    private void ShowUI(Transform t, string owner = "")
    {
        // An inactive object hides its whole subtree, so nothing under it is printed.
        if (!t.gameObject.activeInHierarchy)
        {
            return;
        }
        TMP_Text text = t.GetComponent<TMP_Text>();
        Image image = t.GetComponent<Image>();
        string shown = (text != null && text.enabled && !string.IsNullOrEmpty(text.text) ? " \"" + Flat(text.text) + "\"" : "")
            + (image != null && image.enabled && image.sprite != null ? " [" + image.sprite.name + "]" : "");
        if (shown != "")
        {
            output.WriteLine("ui " + owner + t.name + ":" + shown);
        }
        for (int i = 0; i < t.childCount; i++)
        {
            // A child of an object named "... Profile" gets that name as its prefix and passes it
            // down, until another profile object replaces it.
            ShowUI(t.GetChild(i), t.name.EndsWith(" Profile") ? t.name + " " : owner);
        }
    }

    private static string Colour(Color c)
    {
        // Each channel has at most two decimals, with trailing zeros dropped: (1, 0.5, 0.333, 1)
        // gives rgba(1,0.5,0.33,1).
        return $"rgba({c.r:0.##},{c.g:0.##},{c.b:0.##},{c.a:0.##})";
    }

    private static string Flags(object states)
    {
        // Only true bool fields declared on the object's own type count, public or not. A null or
        // destroyed Unity object gives "".
        return states == null || (states is Object o && o == null) ? "" : string.Join(" ", states.GetType()
            .GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
            .Where(f => f.FieldType == typeof(bool) && (bool)f.GetValue(states)).Select(f => f.Name));
    }
}
