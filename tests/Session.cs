// A fresh first launch of the game through the example's host, and lookups into its scene.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// MainData, PlayerPrefs and the scene are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public sealed class Session
{
    public readonly StringWriter output = new StringWriter();
    public readonly Host host;

    // The game's static fields as a new process has them, read before any test runs the game.
    static readonly Dictionary<FieldInfo, object> initial = typeof(MainData).Assembly.GetTypes()
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));

    public Session()
    {
        PlayerPrefs.DeleteAll();
        foreach (var field in initial)
        {
            field.Key.SetValue(null, field.Value);
        }
        host = new Host(output);
    }

    public Session Run(params string[] lines)
    {
        foreach (var line in lines)
        {
            host.Run(line);
        }
        return this;
    }

    /// <summary>From the menu to the play scene's new-run screen.</summary>
    public Session ToPlay() => Run("click optionsButton", "click optionsBack", "click playButton", "frames 4");

    public Session NewRun() => ToPlay().Run("click newRunButton", "frames 1");

    public static GameObject Find(string name) => Engine.Objects.First(g => g.name == name);

    public static string Text(string name) => Find(name).GetComponent<Text>().text;

    public static bool Shown(string name) => Find(name).activeInHierarchy;

    public static bool Playing(string name) => Find(name).GetComponent<AudioSource>().isPlaying;

    public static int Count(string tag) => Engine.Objects.Count(g => g.tag == tag);

    public static GameObject Hero => Find("Player");

    public static Vector2 Velocity => Hero.GetComponent<Rigidbody2D>().velocity;

    public static bool Flag(string name) => Hero.GetComponent<Animator>().GetBool(name);

    /// <summary>A copy of one of the floor's own prefabs, as FloorController spawns them.</summary>
    public static GameObject Spawn(Func<FloorController, GameObject> prefab, float x, float y) =>
        UnityEngine.Object.Instantiate(prefab(Find("FloorSpawn0").GetComponent<FloorController>()), new Vector3(x, y, 0), new Quaternion());
}
