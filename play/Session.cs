/*
 * Each command is echoed, turned into simulated input or direct handler calls, and followed by a
 * few fixed frames so the game can react; after that, new AudioSource.history entries are printed.
 * A text is printed when it is set and again when its object's visibility changes, with tags
 * stripped and its lines joined by " | ". Command coordinates are world units, turned into screen
 * pixels through the main camera. Exceptions from handlers become log lines, so one failing call
 * does not end the run.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The Unity player's part for Level One: builds the scene, runs frames of a fixed length, turns typed commands
/// into input and prints what the screen would show.
/// </summary>
public partial class Session
{
    /// <summary>
    /// At 0.02 s per frame, "wait 1" runs 50 frames.
    /// </summary>
    public const float FrameLength = 0.02f;
    /// <summary>
    /// Five frames (0.1 s) run after each input, so its effects show before the next command.
    /// </summary>
    private const int Settle = 5;
    private const string Hud = "HUD";
    private readonly TextWriter output;
    private bool running = true;
    private int heard;
    /// <summary>
    /// The object last sent pointer-enter; unhover sends pointer-exit to it.
    /// </summary>
    private GameObject hovered;
    // Every text set so far, and whether it was shown (its object active) when last seen.
    private readonly Dictionary<TMP_Text, bool> texts = new Dictionary<TMP_Text, bool>();
    /// <summary>
    /// The last printed text of each TMP_Text, kept to spot appended lines.
    /// </summary>
    private readonly Dictionary<TMP_Text, string> shown = new Dictionary<TMP_Text, string>();

    public Session(TextWriter output)
    {
        this.output = output;
        // The invariant culture keeps '.' as the decimal point in every printed number.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Debug.output = line => output.WriteLine("log: " + line);
        // Hooked before LevelOne.Build, so texts set while the level is built are printed too.
        TMP_Text.textChanged = ShowText;
        // A fixed seed makes runs repeatable.
        UnityEngine.Random.InitState(1);
        LevelOne.Build();
        // The level settles before the first command is read.
        Frames(Settle);
        Sounds();
    }

    /// <summary>Runs one typed command; false once the game has ended (quit, Escape, end of input).</summary>
    public bool Run(string line)
    {
        if (line == null)
        {
            return running = false;
        }
        line = line.Trim();
        // Blank lines and lines starting with # are ignored and not echoed.
        if (line.Length == 0 || line.StartsWith("#"))
        {
            return running;
        }
        output.WriteLine("> " + line);
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Everything after the command word, with inner spaces kept, so object names containing
        // spaces work.
        string rest = line.Substring(w[0].Length).Trim();
        // Words that are not numbers become NaN, so "click 1 a" fails the xy test and falls to the
        // "?" default.
        float[] n = w.Skip(1).Select(s => float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : float.NaN).ToArray();
        bool xy = n.Length == 2 && !n.Any(float.IsNaN), xyxy = n.Length == 4 && !n.Any(float.IsNaN);
        switch (w[0])
        {
            case "key" when rest != "":
                // The key is down for exactly one frame, then released.
                Input.SetKey(rest, true);
                Frames(1);
                Input.SetKey(rest, false);
                Frames(Settle);
                break;
            case "hold" when rest != "":
            case "release" when rest != "":
                Input.SetKey(rest, w[0] == "hold");
                Frames(Settle);
                break;
            case "click" when xy:
            case "rclick" when xy:
                Click(w[0] == "click" ? 0 : 1, n[0], n[1]);
                Frames(Settle);
                break;
            case "dblclick" when xy:
                Click(0, n[0], n[1]);
                // From the first release to the second press is five frames (0.1 s): one at the
                // end of the first click, three here and one before the second press.
                Frames(3);
                Click(0, n[0], n[1]);
                Frames(Settle);
                break;
            case "drag" when xyxy:
            case "rdrag" when xyxy:
                Drag(w[0] == "drag" ? 0 : 1, n);
                Frames(Settle);
                break;
            case "hover" when rest != "":
                Hover(rest);
                break;
            case "unhover":
                if (hovered != null)
                {
                    foreach (IPointerExitHandler h in On<IPointerExitHandler>(hovered))
                    {
                        Safe(() => h.OnPointerExit(Pointer()));
                    }
                }
                hovered = null;
                Input.SetMousePosition(new Vector3(-100, -100, 0));
                Frames(Settle);
                break;
            case "button" when rest != "":
                Button button = GameObject.Find(rest)?.GetComponent<Button>();
                if (button == null)
                {
                    output.WriteLine("no button " + rest);
                    break;
                }
                // As in the game, the pointer reaches a button through its collider: a disabled one (an emptied or hidden slot) takes no press.
                if (button.GetComponentInChildren<Collider2D>()?.enabled != false)
                {
                    // No Collider2D gives null, which also counts as pressable. onClick is invoked
                    // directly, without any pointer event.
                    Safe(button.onClick.Invoke);
                }
                Frames(Settle);
                break;
            case "wait" when n.Length == 1 && !float.IsNaN(n[0]):
                Wait(n[0]);
                break;
            case "look":
                Look(rest);
                break;
            case "quit":
                running = false;
                break;
            default:
                output.WriteLine("? " + line);
                break;
        }
        Sounds();
        // &= keeps false once it is set; a quit requested by game code also ends the session.
        return running &= !Application.quitRequested;
    }

    public void Frames(int n)
    {
        for (int i = 0; i < n; i++)
        {
            Engine.Step(FrameLength);
            // The keys are copied because ShowText writes into texts during the loop.
            foreach (TMP_Text text in texts.Keys.ToArray())
            {
                if (text.gameObject.activeInHierarchy != texts[text])
                {
                    ShowText(text);
                }
            }
        }
    }

    public void Wait(float seconds)
    {
        // Math.Round sends halves to even: 0.03 s is 1.5 frames and runs 2, while 0.01 s is 0.5
        // frames and runs none.
        Frames((int)Math.Round(seconds / FrameLength));
    }

    private void ShowText(TMP_Text text)
    {
        // The assignment records visibility. A hidden text is not printed, but Frames prints it
        // once its object shows again.
        if (texts[text] = text.gameObject.activeInHierarchy)
        {
            // Rich-text tags are drawn, not shown; a text that grows by lines (the combat log) prints only the new lines.
            string now = Flat(Regex.Replace(text.text ?? "", "<[^>]*>", ""));
            string before = shown.GetValueOrDefault(text, "");
            shown[text] = now;
            // Before "A" and now "A | B" prints "+ B", with the 3 skipping " | ". Any other change
            // prints the whole text.
            bool grew = before.Length > 0 && now.StartsWith(before + " | ");
            output.WriteLine("text " + text.gameObject.name + ": " + (grew ? "+ " + now.Substring(before.Length + 3) : now));
        }
    }

    private static string Flat(string text)
    {
        // CR and LF both split the text and empty lines vanish: "a\r\n\r\nb" becomes "a | b".
        return string.Join(" | ", (text ?? "").Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
    }

    private void Sounds()
    {
        for (; heard < AudioSource.history.Count; heard++)
        {
            output.WriteLine("sound: " + AudioSource.history[heard]);
        }
    }

    private static void Mouse(float x, float y)
    {
        // Commands give world coordinates; the main camera turns them into screen pixels.
        Input.SetMousePosition(Camera.main.WorldToScreenPoint(new Vector3(x, y, 0)));
    }

    private void Click(int button, float x, float y)
    {
        Mouse(x, y);
        Frames(1);
        Input.SetMouseButton(button, true);
        Frames(1);
        Input.SetMouseButton(button, false);
        if (button == 0)
        {
            // Only left clicks reach the HUD click handlers.
            PointerClick(new Vector3(x, y));
        }
        Frames(1);
    }

    // Unity's EventSystem: a left click goes to the IPointerClickHandlers on shown HUD graphics under the pointer.
    private void PointerClick(Vector3 at)
    {
        foreach (IPointerClickHandler h in GameObject.Find(Hud).GetComponentsInChildren<IPointerClickHandler>())
        {
            var r = (RectTransform)((Component)h).transform;
            // d is the point's offset from the rect's centre, because position sits at the pivot.
            // With pivot (0,0) and size (4,2) at the origin, the centre is (2,1), so (1,1) gives d
            // = (-1,0), inside the half-size (2,1).
            Vector3 d = at - r.position + new Vector3((r.pivot.x - 0.5f) * r.sizeDelta.x, (r.pivot.y - 0.5f) * r.sizeDelta.y);
            if (r.GetComponent<Graphic>() is Graphic g && g.enabled && Math.Abs(d.x) <= r.sizeDelta.x / 2 && Math.Abs(d.y) <= r.sizeDelta.y / 2)
            {
                Safe(() => h.OnPointerClick(Pointer()));
            }
        }
    }

    // Like the engine's messages: an exception in a handler is logged and the run goes on.
    private void Safe(Action call)
    {
        try
        {
            call();
        }
        catch (Exception e)
        {
            output.WriteLine($"log: Exception: {e.GetType().Name}: {e.Message} {e.StackTrace?.Split('\n')[0].Trim()}");
        }
    }

    private void Drag(int button, float[] n)
    {
        Mouse(n[0], n[1]);
        Frames(1);
        Input.SetMouseButton(button, true);
        Frames(1);
        for (int i = 1; i <= 10; i++)
        {
            // Ten equal steps of one frame each end exactly on the end point: drag 0 0 10 0 visits
            // x = 1, 2 ... 10. The caller's frames then process the release.
            Mouse(n[0] + (n[2] - n[0]) * i / 10, n[1] + (n[3] - n[1]) * i / 10);
            Frames(1);
        }
        Input.SetMouseButton(button, false);
    }

    private static PointerEventData Pointer()
    {
        return new PointerEventData(EventSystem.current) { button = PointerEventData.InputButton.Left };
    }

    private static T[] On<T>(GameObject go)
    {
        // Handlers on children are excluded; only components on go itself answer.
        return go.GetComponentsInChildren<T>().Where(h => ((Component)(object)h).gameObject == go).ToArray();
    }

    private void Hover(string name)
    {
        // A name that is not found leaves hovered null, so a later unhover sends no exit.
        hovered = GameObject.Find(name);
        if (hovered == null)
        {
            output.WriteLine("no object " + name);
            return;
        }
        Mouse(hovered.transform.position.x, hovered.transform.position.y);
        foreach (IPointerEnterHandler h in On<IPointerEnterHandler>(hovered))
        {
            Safe(() => h.OnPointerEnter(Pointer()));
        }
        Frames(Settle);
    }
}
