/*
 * Base of every test. Each construction resets the host and writes back every static field of the
 * game's assembly to the value it had when Play was first used, so no state carries from test to
 * test. Tests still run one at a time, as the assembly attribute sets, because the host and those
 * statics are global. Run advances game time in frames of 1/60 s, and the helpers build tagged
 * objects, templates, and the controller and player setups the scripts look for.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test is a new run of the player: no objects, time 0, the game's statics as at start.</summary>
public abstract class Play
{
    /// <summary>
    /// Captured once, when Play's type is first initialized. Compiler-generated types such as
    /// lambda closures are skipped, and constants are left out because they cannot be set.
    /// </summary>
    static readonly (FieldInfo field, object value)[] statics = typeof(G_V_C).Assembly.GetTypes()
        .Where(t => t.GetCustomAttribute<CompilerGeneratedAttribute>() == null)
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral).Select(f => (f, f.GetValue(null))).ToArray();

    protected Play()
    {
        Host.Reset();
        // Arrays are restored as copies, so a test writing into an element leaves the saved array
        // as it was; the copy is shallow.
        foreach (var (field, value) in statics) field.SetValue(null, value is Array a ? a.Clone() : value);
    }

    protected static void Run(float seconds)
    {
        // Seconds are rounded to whole frames: Run(0.45f) is 27 frames and Run(2.05f) is 123.
        for (int n = (int)Math.Round(seconds * 60); n > 0; n--) Host.Step(1 / 60f);
    }

    /// <summary>Builds a scene as a scene file would: Awake runs once build has set the fields.</summary>
    protected static void Scene(Action build)
    {
        Host.RegisterScene("test", build);
        SceneManager.LoadSceneAsync("test");
    }

    protected static GameObject Obj(string tag = "Untagged", float x = 0, float y = 0, GameObject parent = null)
    {
        var g = new GameObject(tag) { tag = tag };
        g.transform.position = new Vector3(x, y, 0);
        if (parent != null) g.transform.parent = parent.transform;
        return g;
    }

    protected static GameObject Prefab(string tag)
    {
        GameObject g = Host.Prefab(tag);
        g.tag = tag;
        g.AddComponent<SpriteRenderer>();
        return g;
    }

    protected static int Count(string tag) => GameObject.FindGameObjectsWithTag(tag).Length;

    /// <summary>The object tagged GameController with its texts and hidden end panel.</summary>
    protected static GameController Controller()
    {
        GameObject g = Obj("GameController");
        GameController c = g.AddComponent<GameController>();
        c.waveText = Obj(parent: g).AddComponent<Text>();
        c.gemText = Obj(parent: g).AddComponent<Text>();
        c.boomText = Obj(parent: g).AddComponent<Text>();
        c.endPanel = Obj("EndPanel", parent: g);
        c.endPanel.SetActive(false);
        return c;
    }

    /// <summary>The main camera with ShakeCamera, and the player plane with CharacterStateProperty.</summary>
    protected static CharacterStateProperty Player(float x = 0, float y = -4)
    {
        GameObject cam = Obj("MainCamera", 0, 0);
        cam.AddComponent<Camera>();
        cam.AddComponent<ShakeCamera>();
        GameObject p = Obj("Player", x, y);
        p.AddComponent<SpriteRenderer>();
        CharacterStateProperty s = p.AddComponent<CharacterStateProperty>();
        s.isGobleHp = true;
        s.isGetHurt = true;
        s.hurtObj = s.gaoliangObj = p;
        s.siwangBaozhaObj = Prefab("Boom");
        s.ziLostPowerCn = s.ziLostPowerEn = Prefab("LostPower");
        return s;
    }
}
