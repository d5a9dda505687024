/*
 * Resets the engine, registers the prefabs that the level scripts load by path, then places the
 * named scene objects and attaches their behaviours. Engine.Clear runs first, because Prefab and
 * Place add to lists that the engine shares across runs.
 */
using UnityEngine;

/// <summary>
/// The engine editor's part: the prefabs that the scripts load by path and the level scene that
/// they look up by name.
/// </summary>
public static class Level
{
    /// <summary>
    /// LevelTest.Run steps Math.Round(seconds / Frame) frames, so one second gives 30 steps.
    /// </summary>
    public const float Frame = 1 / 30f;

    public static void Build()
    {
        Engine.Clear();
        GameObject sounds = Engine.Prefab("prefabs/SoundsEffect");
        // LevelTest.Sound picks these sources by index, so their count and the order they are
        // added fix what each index means.
        for (int i = 0; i < 25; i++)
            sounds.AddComponent<AudioSource>();
        sounds.AddComponent<SoundsEffect>();
        Engine.Prefab("prefabs/star1").AddComponent<Star>().transform.localScale = Vector3.zero;
        Engine.Prefab("prefabs/star2").AddComponent<Star2>().transform.localScale = Vector3.zero;
        // As the options screen saves it.
        PlayerPrefs.SetInt("Sound", 1);

        // The tag lets Camera.main find it. At the origin, screen centre (400, 240) maps to world
        // (0, 0).
        Place("Main Camera", 0, 0).AddComponent<Camera>().gameObject.tag = "MainCamera";
        GameObject man = Place("man", 2.5f, 2.3f);
        man.AddComponent<Animator>();
        man.AddComponent<StartMan>().speed = 2;
        // Parenting ties the hook's transform to the man's.
        Place("Hook_main", 2.5f, 2f).transform.parent = man.transform;
        Place("xxx", -3, 2);
        Place("big-gold", -2, -1.5f).AddComponent<StarForGold>();
        Place("normal-gold", 0.5f, -1).AddComponent<StarForGold>();
        Place("small-gold", 2.5f, -2).AddComponent<StarForGold>();
        Place("bat", 3, 0).AddComponent<batMenuController>();
        Place("Target", 0, 0).AddComponent<Target>();
        Place("Time", 0, 0).AddComponent<TimeScript>();
    }

    static GameObject Place(string name, float x, float y)
    {
        GameObject o = new GameObject(name);
        o.transform.position = new Vector3(x, y, 0);
        return o;
    }
}
