/*
 * Builds the level, then steps the engine frame by frame, and after each step compares readings
 * with those kept from before: new analytics screens, sources that began playing, objects added to
 * or gone from the scene, the bat's height, and every tenth frame the miner's x and hook rotation.
 * The loop stops once the clock is paused at zero, and the result and saved preferences follow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Runs one level at 30 frames a second, as the engine would, with a tap in the upper screen at
/// second 2 and a lower one at second 4, and prints what a player sees and hears. The optional
/// argument is the money collected (by default the gold's worth), set as the score at second 30.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        Level.Build();
        // Without an argument, the default adds up getMoney of each scene object that has a
        // StarForGold; objects without one give null and are dropped. A non-numeric argument makes
        // int.Parse throw.
        int money = args.Length > 0 ? int.Parse(args[0]) : Engine.scene.Select(o => o.GetComponent<StarForGold>()).Where(g => g != null).Sum(g => g.getMoney());
        Transform man = GameObject.Find("man").transform, hook = GameObject.Find("Hook_main").transform, bat = GameObject.Find("bat").transform;
        AudioSource[] sources = SoundsEffect.Instance.GetComponents<AudioSource>();
        bool[] playing = new bool[sources.Length];
        List<GameObject> seen = Engine.scene.ToList();
        int screens = 0;
        float manX = man.position.x, hookZ = hook.rotation.z, batY = bat.position.y;
        for (int frame = 1; ; frame++)
        {
            // A tap lasts only for the next Step. At (250, 400) it falls in the upper part of the
            // 480-pixel-high screen, since input y runs up.
            if (frame == 60) Engine.Tap(250, 400);
            if (frame == 120) Engine.Tap(400, 100);
            // Set before the Step, so the level scripts see the new score in this very frame.
            if (frame == 900)
            {
                Score.score = money;
                Console.WriteLine("collected " + money + " $");
            }
            Engine.Step(Level.Frame);
            string at = (frame * Level.Frame).ToString("F2") + "s ";
            // screens persists across frames, so only names logged since the last frame are
            // printed.
            for (; screens < GoogleAnalytics.screens.Count; screens++)
                Console.WriteLine(at + "screen logged: " + GoogleAnalytics.screens[screens]);
            for (int i = 0; i < sources.Length; i++)
            {
                if (sources[i].isPlaying && !playing[i]) Console.WriteLine(at + "sound " + i + " starts");
                playing[i] = sources[i].isPlaying;
            }
            foreach (GameObject o in Engine.scene.Except(seen)) Console.WriteLine(at + "appears: " + o.name + " at " + o.transform.position);
            foreach (GameObject o in seen.Except(Engine.scene)) Console.WriteLine(at + "goes: " + o.name);
            seen = Engine.scene.ToList();
            if (bat.position.y != batY) Console.WriteLine(at + "bat wraps to " + bat.position);
            batY = bat.position.y;
            bool over = TimeScript.paused && TimeScript.Instance.getTime() == 0;
            // Compared with the last printed values, not the previous frame's, so slow drift still
            // shows up.
            if (frame % 10 == 0 && (man.position.x != manX || hook.rotation.z != hookZ))
            {
                manX = man.position.x;
                hookZ = hook.rotation.z;
                Console.WriteLine(at + "miner x " + manX.ToString("F2") + ", hook rotation.z " + hookZ.ToString("F2"));
            }
            if (frame % 30 == 0 || over)
                Console.WriteLine(at + "drawn: " + string.Join(" | ", Engine.drawn.Select(d => d.text).Where(t => t != "")));
            if (over) break;
        }
        Console.WriteLine(TimeScript.isWin ? "result: win" : "result: loss");
        foreach (string key in new[] { "Score", "Level", "Resume", "LevelHighest", "ScoreHighest", "Sound" })
            Console.WriteLine("saved " + key + " = " + PlayerPrefs.GetInt(key));
    }
}
