using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a new run of the game: fresh preferences and statics, then the example's
/// level scene.
/// </summary>
public abstract class LevelTest
{
    // The statics as the game's scripts first load them.
    static readonly (FieldInfo field, object value)[] fresh = typeof(Score).Assembly.GetTypes()
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, f.GetValue(null))).ToArray();

    protected LevelTest()
    {
        PlayerPrefs.DeleteAll();
        foreach ((FieldInfo field, object value) in fresh)
            field.SetValue(null, value);
        Level.Build();
    }

    protected static void Run(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds / Level.Frame); i++)
            Engine.Step(Level.Frame);
    }

    protected static AudioSource Sound(int index)
    {
        return SoundsEffect.Instance.GetComponents<AudioSource>()[index];
    }

    protected static string[] Drawn()
    {
        return Engine.drawn.Select(d => d.text).ToArray();
    }
}
