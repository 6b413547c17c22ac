// The start: does the engine's host part. Loads the Menu scene, then reads commands from standard
// input, one a line (see README.md), and prints what the game prints.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Host
{
    /// <summary>
    /// Begin must run first so that a scene exists; the loop then ends on the game's quit request,
    /// the end of standard input, or a command that returns false.
    /// </summary>
    public static void Main()
    {
        Begin();
        string line;
        while (!Engine.quitRequested && (line = Console.ReadLine()) != null)
            if (!Run(line)) break;
    }

    /// <summary>Starts the program: the Menu scene and its first frame, as a player first sees it.</summary>
    public static void Begin()
    {
        Engine.Start("Menu");
        Engine.Frame();
    }

    /// <summary>Carries out one command; false when the program should end.</summary>
    public static bool Run(string line)
    {
        // Runs of spaces and tabs count as one separator, so a blank line does nothing.
        string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return true;
        switch (words[0])
        {
            case "quit":
                return false;
            case "wait":
                // The argument is in seconds and defaults to 1; Engine.Run turns it into frames of
                // 1/60 s, so wait 0.5 runs 30 frames.
                Engine.Run(words.Length > 1 ? Number(words[1]) : 1);
                break;
            case "touch":
                Touch(words);
                break;
            case "tilt":
                // Only x is set and no frame runs; the tilt stays in Input.acceleration until the
                // next tilt command or an Engine.Reset.
                Engine.Tilt(new Vector3(Number(words[1]), 0, 0));
                break;
            case "key":
                if (words.Length > 1 && Enum.TryParse(words[1], out KeyCode key))
                {
                    // The key goes into the pending set, and the frame that follows moves it to
                    // where GetKeyDown reads it, so it is down for that frame only.
                    Engine.PressKey(key);
                    Engine.Frame();
                }
                else Console.WriteLine("unknown key: " + string.Join(" ", words.Skip(1)));
                break;
            case "screen":
                Screen();
                break;
            case "prefs":
                foreach (var kv in Engine.StoredPrefs) Console.WriteLine(kv.Key + "=" + kv.Value);
                break;
            default:
                Tap(words);
                break;
        }
        // A command may have made the game call Application.Quit.
        return !Engine.quitRequested;
    }

    /// <summary>
    /// Invariant culture makes 0.5 parse the same whatever the machine's locale.
    /// </summary>
    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    /// <summary>Calls the public method of that name on the first active behaviour that has it,
    /// then runs one frame.</summary>
    static void Tap(string[] words)
    {
        bool withArgument = words.Length > 1;
        // Behaviours come in scene order, depth first, from active objects only, so when two
        // scripts share a method name the earlier object wins.
        foreach (MonoBehaviour b in Engine.Active<MonoBehaviour>())
        {
            if (!b.enabled) continue;
            MethodInfo m = b.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
                .FirstOrDefault(x => x.Name == words[0] && !x.DeclaringType.IsAssignableFrom(typeof(MonoBehaviour))
                    && x.GetParameters().Length == (withArgument ? 1 : 0));
            if (m == null) continue;
            object[] args = null;
            if (withArgument)
            {
                Type p = m.GetParameters()[0].ParameterType;
                args = new[] { p == typeof(int) ? (object)int.Parse(words[1], CultureInfo.InvariantCulture) : Number(words[1]) };
            }
            // Running in the frame's input step calls the method after Start and before
            // FixedUpdate; DoNotWrapExceptions lets a throw surface as itself.
            Engine.Frame(() => m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null));
            return;
        }
        Console.WriteLine("unknown command or method: " + words[0]);
    }

    /// <summary>Whether the touch has been dragged since it went down.</summary>
    static bool dragging;

    /// <summary>touch down|drag|up x y: PointerDown, Drag, or PointerUp and then EndDrag after a
    /// drag, to the first active event trigger.</summary>
    static void Touch(string[] words)
    {
        EventTriggerType type;
        switch (words.Length == 4 ? words[1] : "")
        {
            case "down": type = EventTriggerType.PointerDown; break;
            case "drag": type = EventTriggerType.Drag; break;
            case "up": type = EventTriggerType.PointerUp; break;
            default:
                Console.WriteLine("usage: touch down|drag|up x y");
                return;
        }
        var data = new PointerEventData { position = new Vector2(Number(words[2]), Number(words[3])) };
        // The first active trigger in scene order gets every touch; the position travels in the
        // data but plays no part in choosing the trigger.
        EventTrigger trigger = Engine.Active<EventTrigger>().FirstOrDefault();
        if (trigger == null)
        {
            Console.WriteLine("nothing to touch");
            return;
        }
        // This reads dragging before the next line overwrites it: down, drag, up sends PointerUp
        // and then EndDrag, while down, up sends only PointerUp.
        bool endDrag = type == EventTriggerType.PointerUp && dragging;
        dragging = type == EventTriggerType.Drag;
        Engine.Frame(() =>
        {
            Send(trigger, type, data);
            if (endDrag) Send(trigger, EventTriggerType.EndDrag, data);
        });
    }

    static void Send(EventTrigger trigger, EventTriggerType type, PointerEventData data)
    {
        // Looping over a copy lets a callback add or remove entries; each entry with that event ID
        // is called, in list order.
        foreach (EventTrigger.Entry entry in trigger.triggers.ToArray())
            if (entry.eventID == type) entry.callback.Invoke(data);
    }

    /// <summary>Prints each visible UI element, then the active cameras.</summary>
    static void Screen()
    {
        foreach (GameObject go in Engine.Objects())
        {
            Graphic g = go.GetComponent<Graphic>();
            if (g == null || !go.activeInHierarchy || !g.enabled || g.canvasRenderer.GetAlpha() <= 0 || !Visible(go.transform)) continue;
            // A line reads like Canvas/Menu/Title "Play" #FF0000FF scale (2, 2, 1); colour and
            // scale appear only when they differ from white and one.
            string line = Path(go.transform);
            if (g is Text t) line += " \"" + t.text.Replace("\n", "\\n") + "\"";
            if (g is Image i && i.sprite != null) line += " [" + i.sprite.name + "]";
            if (g.color != Color.white) line += " " + g.color;
            if (go.transform.localScale != Vector3.one) line += " scale " + go.transform.localScale;
            Console.WriteLine(line);
        }
        foreach (Camera c in Engine.Active<Camera>())
            if (c.enabled) Console.WriteLine("camera: " + Path(c.transform));
    }

    static bool Visible(Transform t)
    {
        bool canvas = false;
        for (; t != null; t = t.parent)
        {
            CanvasGroup group = t.GetComponent<CanvasGroup>();
            // A CanvasGroup at zero alpha on the object or any ancestor hides it, and some Canvas
            // must lie up the chain, else the element is not listed.
            if (group != null && group.alpha <= 0) return false;
            canvas |= t.GetComponent<Canvas>() != null;
        }
        return canvas;
    }

    /// <summary>
    /// Joins names from the root down, for example Canvas/Menu/Play.
    /// </summary>
    static string Path(Transform t) => t.parent == null ? t.name : Path(t.parent) + "/" + t.name;
}
