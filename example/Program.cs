// The start: does the engine's part. It starts the score server stand-in and points WWW at it,
// builds the build's levels (Scenes.cs), loads level 0 as the engine's player does, then plays
// from commands read one a line until the input ends.
// After each command it prints the console; identical lines print once with their count.
using System;
using System.Globalization;
using System.Linq;
using Stubs;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Built as a static field, so the server is listening before Main reads BaseAddress.
    /// </summary>
    static readonly ScoreServer server = new ScoreServer();

    public static void Main()
    {
        // Set first, before any level is registered or loaded.
        Engine.ServerBase = server.BaseAddress;
        Scenes.Register();
        Application.LoadLevel(0);
        // The run starts on level 0 with one frame already played, and its console is printed
        // before any command is read.
        Engine.Frame();
        PrintConsole();
        string line;
        // ReadLine gives null only at the end of input, which ends the run; an empty line reaches
        // Run, which ignores it.
        while ((line = System.Console.ReadLine()) != null)
        {
            // A bad command throws: a missing word, a number that does not parse, or an unknown
            // name from Find. Its message is printed after "? ", the console is still printed, and
            // the loop goes on.
            try
            {
                Run(line.Trim());
            }
            catch (Exception e)
            {
                System.Console.WriteLine("? " + e.Message);
            }
            PrintConsole();
        }
    }

    static void Run(string line)
    {
        // Empty entries are dropped, so several spaces count as one. rest keeps everything after
        // the command word, inner spaces included, so "click Main Camera" finds "Main Camera";
        // touch, key and send take single words.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        string rest = line.Substring(words[0].Length).Trim();
        switch (words[0])
        {
            case "frames": Engine.Frames(int.Parse(words[1])); break;
            case "seconds": Engine.Seconds(float.Parse(words[1], CultureInfo.InvariantCulture)); break;
            case "click": Engine.Click(Find(rest)); Engine.Frames(2); break;
            case "button": Engine.PressButton(rest); Engine.Frame(); break;
            case "key": Engine.PressKey(words[1]); Engine.Frame(); break;
            case "axis": Engine.SetAxis(words[1], float.Parse(words[2], CultureInfo.InvariantCulture)); break;
            case "touch": Engine.Touch(Find(words[1]), Find(words[2])); Engine.Frame(); break;
            // The argument is every word after the method name, joined by single spaces: "send X M
            // a  b" passes "a b". With no words left it is null.
            case "send": Find(words[1]).SendMessage(words[2], words.Length > 3 ? string.Join(" ", words.Skip(3)) : null); break;
            case "stream": Engine.SetStreamProgress(words[1], float.Parse(words[2], CultureInfo.InvariantCulture)); break;
            case "load":
                // A number selects a build index, anything else a level name: "load 3" loads
                // Inicio, the fourth level added in Scenes.Register.
                if (int.TryParse(rest, out int index)) Application.LoadLevel(index);
                else Application.LoadLevel(rest);
                Engine.Frame();
                break;
            case "show": Show(); break;
            case "find":
                GameObject g = GameObject.Find(rest);
                // A destroyed object converts to false through Object's bool conversion, so it is
                // reported as not there.
                System.Console.WriteLine(g ? rest + " at " + g.transform.position : rest + " is not there");
                break;
            case "login": server.Login(int.Parse(words[1]), string.Join(" ", words.Skip(2))); break;
            case "objects": System.Console.WriteLine(string.Join(", ", Engine.Objects.Select(o => o.name))); break;
            default: System.Console.WriteLine("? commands: frames N, seconds S, click NAME, button TEXT, key NAME, axis NAME VALUE, touch A B, send NAME METHOD [ARG], stream LEVEL PROGRESS, load LEVEL, show, find NAME, objects, login UID NAME"); break;
        }
    }

    static GameObject Find(string name) => GameObject.Find(name) ?? throw new ArgumentException(name + " is not there");

    static void Show()
    {
        System.Console.WriteLine("level " + Application.loadedLevel + ": " + Application.loadedLevelName);
        foreach (string drawn in Engine.Drawn) System.Console.WriteLine("  gui " + drawn);
        foreach (GameObject g in Engine.Objects)
        {
            if (g.guiText) System.Console.WriteLine("  " + g.name + " text: " + g.guiText.text);
            // Texts print whether or not they are enabled, textures only while enabled; a
            // GUITexture with no texture prints an empty name.
            if (g.guiTexture && g.guiTexture.enabled) System.Console.WriteLine("  " + g.name + " texture: " + g.guiTexture.texture?.name);
        }
    }

    static void PrintConsole()
    {
        // GroupBy gathers equal lines even when they are apart, keeping the order of first
        // appearance: console lines "a", "b", "a" print as "a (x2)" and then "b".
        foreach (var line in Engine.Console.GroupBy(l => l))
            System.Console.WriteLine(line.Count() > 1 ? line.Key + " (x" + line.Count() + ")" : line.Key);
        // Clearing afterwards means each line is printed only once.
        Engine.Console.Clear();
    }
}
