/*
 * Drives the engine from text: Start resets it with a prefs file, sends its log to the writer,
 * installs Scenes.Build as the scene builder, boots from GameManager's assembly and runs two
 * frames. Run turns one command into pointer, key or time input, or prints the active hierarchy or
 * the stored prefs, then advances one frame. Replies and errors go to the same writer as the
 * engine log.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

/// <summary>The engine's part: starts the game at the Init scene and runs one command a line.</summary>
public class Game
{
    readonly TextWriter output;
    readonly string prefsPath;

    public Game(TextWriter output, string prefsPath = "PlayerPrefs.txt")
    {
        this.output = output;
        this.prefsPath = prefsPath;
    }

    public void Start()
    {
        Engine.Reset(prefsPath);
        Engine.Log = output.WriteLine;
        Engine.SceneBuilder = Scenes.Build;
        Engine.Boot(typeof(GameManager).Assembly);
        // Init asks for StartGame while it wakes: one frame loads it, the next starts its scripts.
        Engine.Frame();
        Engine.Frame();
    }

    /// <summary>Runs one command, then one frame (wait runs its seconds instead).</summary>
    public void Run(string line)
    {
        // Runs of spaces collapse, so "click  Start" gives two words; a blank line returns before
        // any frame runs.
        var args = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (args.Length == 0)
        {
            return;
        }
        var arg = args.Length > 1 ? args[1] : null;
        switch (args[0])
        {
            // A command without its required word fails its when guard and reaches the usage line;
            // "show" with a name skips the first show case and takes the second.
            case "click" when arg != null:
                Pointer(arg, Engine.Click);
                break;
            case "enter" when arg != null:
                Pointer(arg, Engine.Enter);
                break;
            // drag needs three words; the target is checked first, so a missing target prints its
            // error and the source is never looked up.
            case "drag" when args.Length > 2:
                var to = Find(args[2]);
                if (to != null)
                {
                    Pointer(arg, from => Engine.Drag(from, to));
                }
                break;
            case "key" when arg != null:
                // Parsing ignores case, so "space" gives KeyCode.Space.
                if (Enum.TryParse(arg, true, out KeyCode key))
                {
                    Engine.KeyDown(key);
                }
                else
                {
                    output.WriteLine("no such key: " + arg);
                }
                break;
            case "wait" when arg != null:
                // Invariant culture makes "0.5" parse on any locale; the early return means a
                // valid wait runs no extra frame, while an invalid one falls through to it.
                if (float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
                {
                    Engine.Run(seconds);
                    return;
                }
                output.WriteLine("not a number: " + arg);
                break;
            case "show" when arg == null:
                foreach (var root in Engine.Roots)
                {
                    if (root.activeSelf)
                    {
                        Show(root.transform, 0);
                    }
                }
                break;
            case "show":
                var go = Find(arg);
                if (go != null)
                {
                    Show(go.transform, 0);
                }
                break;
            case "prefs":
                foreach (var pref in PlayerPrefs.All)
                {
                    output.WriteLine(pref.Key + "=" + pref.Value);
                }
                break;
            // Unknown or malformed commands print the usage line and still advance a frame.
            default:
                output.WriteLine("commands: click NAME | drag FROM TO | enter NAME | key K | wait S | show [NAME] | prefs");
                break;
        }
        Engine.Frame();
    }

    GameObject Find(string name)
    {
        var go = Engine.Find(name);
        if (go == null)
        {
            output.WriteLine("no such object: " + name);
        }
        return go;
    }

    void Pointer(string name, Func<GameObject, bool> input)
    {
        var go = Find(name);
        // Only an input call that returns false prints "not clickable"; a missing object gets only
        // Find's message.
        if (go != null && !input(go))
        {
            output.WriteLine("not clickable: " + name);
        }
    }

    /// <summary>
    /// Writes one line per object, indented two spaces per depth, adding its Text in quotes and its
    /// sprite name in brackets; a Text child at depth 1 prints as two spaces, its name and the
    /// quoted text. Inactive children are skipped along with their whole subtrees.
    /// </summary>
    void Show(Transform t, int depth)
    {
        var line = new string(' ', depth * 2) + t.name;
        var text = t.GetComponent<Text>();
        if (text != null)
        {
            line += " \"" + text.text + "\"";
        }
        var image = t.GetComponent<Image>();
        if (image != null && image.sprite != null)
        {
            line += " [" + image.sprite.name + "]";
        }
        output.WriteLine(line);
        for (int i = 0; i < t.childCount; i++)
        {
            if (t.GetChild(i).gameObject.activeSelf)
            {
                Show(t.GetChild(i), depth + 1);
            }
        }
    }
}
