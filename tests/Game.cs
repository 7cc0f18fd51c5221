using System;
using System.Linq;
using System.Reflection;
using Stubs;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics, so no two tests may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the example's levels on the engine stand-in, each test from a fresh start.</summary>
static class Game
{
    // The scripts' statics as a new process has them, put back before each test.
    static readonly (FieldInfo field, object value)[] initial = typeof(iniciojs).Assembly.GetTypes()
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly)
        .Select(f => (f, f.GetValue(null))).ToArray();

    /// <summary>The score server and portal that WWW reaches.</summary>
    public static ScoreServer Server { get; private set; }

    /// <summary>A fresh start, with an empty score server unless told to keep it, then the level loaded
    /// and its first frame run; setup runs before the load.</summary>
    public static void Load(string level, Action setup = null, bool sameServer = false)
    {
        foreach ((FieldInfo field, object value) in initial) field.SetValue(null, value);
        Engine.Reset();
        if (!sameServer)
        {
            Server?.Dispose();
            Server = new ScoreServer();
            Engine.ServerBase = Server.BaseAddress;
        }
        Scenes.Register();
        setup?.Invoke();
        Go(level);
    }

    /// <summary>Loads a level as the scripts do, keeping every static, and runs its first frame.</summary>
    public static void Go(string level)
    {
        Application.LoadLevel(level);
        Engine.Frame();
    }

    public static string Level => Application.loadedLevelName;

    public static GameObject Find(string name) => GameObject.Find(name);

    public static string Text(string name) => Find(name).guiText.text;

    public static void Click(string name)
    {
        Engine.Click(Find(name));
        Engine.Frames(3);
    }

    public static void Button(string text)
    {
        Engine.PressButton(text);
        Engine.Frames(2);
    }

    public static void Key(string key)
    {
        Engine.PressKey(key);
        Engine.Frames(2);
    }

    public static void Touch(string a, string b)
    {
        Engine.Touch(Find(a), Find(b));
        Engine.Frame();
    }
}
