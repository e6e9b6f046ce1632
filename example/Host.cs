using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Does the engine's part for the game: starts it at the intro with the level table, feeds keys
/// and mouse, runs the frames a command needs and reports what happened.
/// </summary>
public class Host
{
    public Host()
    {
        Engine.Reset();
        Engine.LevelBuilder = Levels.Build;
        Engine.LoadLevel("Intro");
    }

    // A key press and its release, a frame each.
    public void Key(KeyCode key, char character = '\0')
    {
        Engine.Key(key, EventType.KeyDown, character);
        Engine.Frame();
        Engine.Key(key, EventType.KeyUp, character);
        Engine.Frame();
    }

    public void Type(string text)
    {
        foreach (char c in text)
            Key(char.IsLetterOrDigit(c) || c == ' ' ? (KeyCode)char.ToLowerInvariant(c) : KeyCode.None, c);
    }

    public void Mouse(float x, float y)
    {
        Engine.MoveMouse(x, y);
        Engine.Frame();
    }

    public void Click()
    {
        Engine.Mouse(EventType.MouseDown);
        Engine.Frame();
        Engine.Mouse(EventType.MouseUp);
        Engine.Frame();
    }

    public void Wait(float seconds) => Engine.Frames(seconds);

    public void Move(float x, float y, float z)
    {
        GameObject.FindWithTag("Player").transform.position = new Vector3(x, y, z);
        Engine.Frame();
    }

    public IEnumerable<string> Show() => Engine.Drawn.Select(d => d.ToString()).ToList();

    /// <summary>
    /// Runs one command line and returns what it printed: the lines of `show`, or what happened
    /// (levels loaded, sounds played, log lines, quit), repeats folded into one line.
    /// </summary>
    public IEnumerable<string> Run(string line)
    {
        string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return Enumerable.Empty<string>();
        string rest = words.Length > 1 ? words[1] : "";
        float[] numbers = words[0] == "mouse" || words[0] == "wait" || words[0] == "move"
            ? rest.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(n => float.Parse(n, CultureInfo.InvariantCulture)).ToArray()
            : null;
        switch (words[0])
        {
            case "key": Key(Enum.Parse<KeyCode>(rest, true)); break;
            case "type": Type(rest); break;
            case "mouse": Mouse(numbers[0], numbers[1]); break;
            case "click": Click(); break;
            case "wait": Wait(numbers[0]); break;
            case "move": Move(numbers[0], numbers[1], numbers[2]); break;
            case "show": return Show();
            default: return new[] { "unknown command: " + words[0] };
        }
        // After a level load, one more frame, so that `show` shows the new level.
        if (Engine.Happenings.Any(h => h.StartsWith("level: "))) Engine.Frame();
        return Happened();
    }

    public IEnumerable<string> Happened()
    {
        var lines = new List<string>();
        for (int i = 0; i < Engine.Happenings.Count;)
        {
            int n = 1;
            while (i + n < Engine.Happenings.Count && Engine.Happenings[i + n] == Engine.Happenings[i]) n++;
            lines.Add(n > 1 ? $"{Engine.Happenings[i]} (x{n})" : Engine.Happenings[i]);
            i += n;
        }
        Engine.Happenings.Clear();
        return lines;
    }
}
