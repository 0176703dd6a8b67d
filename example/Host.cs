// The host's part: runs the typed commands (clicks, keys, waits) through the engine stand-in's frame loop,
// and reads off what the screen shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Turns typed commands into simulated clicks, keys, waits, method calls and collisions on the
/// scene that Engine holds, and reads that scene back as one text line per object. Run splits each
/// line into a verb and an argument, and so do find and nth. Clicks, calls and collisions are sent
/// straight to an object's scripts. Keys go through press, which spends one frame with them down
/// and one with them up. After every command, and once after Start, settle runs five idle frames of
/// 1/64 second so that follow-up Start and Update effects land before screen is read.
/// </summary>
public static class Host
{
    /// <summary>
    /// 1/64 is exact in binary, so repeated frames add up without drift in Time.deltaTime.
    /// </summary>
    private const float frameTime = 1f / 64;
    private const int settleFrames = 5;

    // Builds the scene and runs its first frames.
    public static void Start()
    {
        Scene.Build();
        settle();
    }

    // Runs commands, one a line, each followed by frames until its effects settle.
    public static void Run(params string[] lines)
    {
        foreach (string line in lines)
        {
            // The limit of 2 keeps everything after the first space as one argument, so "type
            // hello world" also types its inner space.
            string[] words = line.Trim().Split(' ', 2);
            string argument = words.Length > 1 ? words[1] : string.Empty;
            // With no argument, parts is a single empty string, so a bare "click" looks for an
            // object named "" and find throws.
            string[] parts = argument.Split(' ');
            switch (words[0])
            {
                case "click":
                    // "click encodeButton 2" targets the second active object of that name; the
                    // frame between down and up lets Update run while the button is held.
                    GameObject target = find(parts[0], nth(parts));
                    Engine.Send(target, "OnMouseDown");
                    frame();
                    Engine.Send(target, "OnMouseUpAsButton");
                    break;
                case "type":
                    // Each character costs two frames, and an uppercase letter puts LeftShift down
                    // in the same frame as the letter.
                    foreach (char c in argument)
                    {
                        press(keysOf(c));
                    }
                    break;
                case "key":
                    // The argument must be a KeyCode member name written exactly, such as
                    // "Return"; any other text makes Enum.Parse throw ArgumentException.
                    press(Enum.Parse<KeyCode>(argument));
                    break;
                case "wait":
                    // The invariant culture makes "0.5" parse with a dot whatever the machine's
                    // locale.
                    double seconds = double.Parse(argument, CultureInfo.InvariantCulture);
                    // For "wait 0.1", 0.1 / 0.015625 = 6.4, which rounds up to 7 frames before
                    // settle adds its 5; zero or negative seconds run no frames.
                    for (int i = 0; i < Math.Ceiling(seconds / frameTime); i++)
                    {
                        frame();
                    }
                    break;
                case "call":
                    // Unlike click, call also reaches inactive objects but always takes the first
                    // of the name; a missing method word throws IndexOutOfRangeException.
                    Engine.Send(find(parts[0], 1, false), parts[1]);
                    break;
                case "collide":
                    // Engine passes the argument only to methods that declare parameters, so a
                    // parameterless OnCollisionEnter2D is still called.
                    Engine.Send(find(parts[0], nth(parts)), "OnCollisionEnter2D", new Collision2D());
                    break;
                default:
                    throw new ArgumentException("unknown command: " + line);
            }
            // Settling after every command, including key and type, is what lets Program compare
            // screens in a stable state.
            settle();
        }
    }

    // The Nth object of that name in the scene, among the active ones unless activeOnly is false.
    public static GameObject find(string name, int n = 1, bool activeOnly = true)
    {
        // The count starts at 1 and follows Engine.scene order; n of 0 or below, or past the last
        // match, gives null and so the exception.
        GameObject found = Engine.scene.Where(g => g.name == name && (g.activeInHierarchy || !activeOnly)).ElementAtOrDefault(n - 1);
        return found ?? throw new ArgumentException("no " + (activeOnly ? "active " : string.Empty) + "object " + name + " #" + n);
    }

    // What the screen shows of each object, keyed by its name.
    public static Dictionary<string, string> screen()
    {
        Dictionary<string, string> lines = new Dictionary<string, string>();
        foreach (GameObject gameObject in Engine.scene)
        {
            List<string> shown = new List<string>();
            // This checks activeSelf, so a child under a hidden parent is not itself marked
            // hidden.
            if (!gameObject.activeSelf)
            {
                shown.Add("hidden");
            }
            Text text = gameObject.GetComponent<Text>();
            if (text != null)
            {
                // Escaping newlines keeps each object's entry on one output line.
                shown.Add("\"" + text.text.Replace("\n", "\\n") + "\"");
            }
            SpriteRenderer renderer = gameObject.GetComponent<SpriteRenderer>();
            if (renderer != null)
            {
                // The nulls added here and below stand for nothing to show and are dropped before
                // joining.
                shown.Add(renderer.sprite == null ? null : renderer.sprite.name);
                shown.Add(renderer.enabled ? null : "off");
            }
            Canvas canvas = gameObject.GetComponent<Canvas>();
            if (canvas != null)
            {
                shown.Add(canvas.enabled ? "on" : "off");
            }
            Rigidbody2D body = gameObject.GetComponent<Rigidbody2D>();
            // Positions are shown only for cameras and physics bodies; for cam this reads "at (0,
            // 0, -10)".
            if (gameObject.GetComponent<Camera>() != null || body != null)
            {
                Vector3 p = gameObject.transform.position;
                shown.Add("at " + vector(p.x, p.y, p.z));
            }
            if (body != null)
            {
                shown.Add("moving " + vector(body.velocity.x, body.velocity.y));
            }
            shown.RemoveAll(s => s == null);
            string key = gameObject.name;
            // Repeated names get suffixes in scene order, so a second "bean(Clone)" is keyed
            // "bean(Clone) 2", and removing an earlier one shifts the keys of later ones.
            for (int i = 2; lines.ContainsKey(key); i++)
            {
                key = gameObject.name + " " + i;
            }
            // An object with nothing to report is keyed as "shown", which Program treats as the
            // default.
            lines[key] = shown.Count > 0 ? string.Join(", ", shown) : "shown";
        }
        return lines;
    }

    private static int nth(string[] parts)
    {
        // A non-numeric index throws FormatException, which Program reports.
        return parts.Length > 1 ? int.Parse(parts[1]) : 1;
    }

    private static string vector(params float[] values)
    {
        // Values are rounded to two places and printed with the invariant culture, so -10f prints
        // as "-10" and 0.456f as "0.46".
        return "(" + string.Join(", ", values.Select(v => Math.Round(v, 2).ToString(CultureInfo.InvariantCulture))) + ")";
    }

    private static KeyCode[] keysOf(char c)
    {
        if (char.IsDigit(c))
        {
            // '7' becomes Alpha7; a digit or letter with no KeyCode name, such as a non-Latin one,
            // makes Enum.Parse throw.
            return new[] { Enum.Parse<KeyCode>("Alpha" + c) };
        }
        if (char.IsLetter(c))
        {
            KeyCode letter = Enum.Parse<KeyCode>(char.ToUpperInvariant(c).ToString());
            // 'A' gives LeftShift and A together, while 'a' gives A alone.
            return char.IsUpper(c) ? new[] { KeyCode.LeftShift, letter } : new[] { letter };
        }
        switch (c)
        {
            case ' ': return new[] { KeyCode.Space };
            case '-': return new[] { KeyCode.Minus };
            case '_': return new[] { KeyCode.LeftShift, KeyCode.Minus };
            case '.': return new[] { KeyCode.Period };
            default: throw new ArgumentException("no key types " + c);
        }
    }

    // One frame with the keys pressed, then one with them released.
    private static void press(params KeyCode[] keys)
    {
        // Engine adds these keys to the held set in the first frame and removes them in the
        // second.
        Engine.Frame(frameTime, keys);
        Engine.Frame(frameTime, null, keys);
    }

    private static void frame()
    {
        // Keys already held stay held across these frames.
        Engine.Frame(frameTime);
    }

    private static void settle()
    {
        for (int i = 0; i < settleFrames; i++)
        {
            frame();
        }
    }
}
