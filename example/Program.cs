// Does the engine's part to start the game: the battle scene "EterFighter" is registered with the engine
// stand-in (the objects the scripts look for, their inspector values set here; art and sound are blank
// placeholders), the first scene's Loading object loads it, and 90 s of game time are stepped.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    static void Main()
    {
        // Registered before anything can ask for it: Engine.Load throws InvalidOperationException
        // for a scene name that is not registered.
        Host.RegisterScene("EterFighter", EterFighter.Build);
        // Made before the first Step, outside any frame, so its Awake runs here at once and its
        // Start runs in the first frame.
        new GameObject("Loading").AddComponent<Loading>();
        G_V_C.isShoot = true;
        Text waveText = null;
        // 5400 frames of 1/60 s each, 90 s of real time; after Time.timeScale becomes 0, the
        // frames still run but game time stops.
        for (int frame = 1; frame <= 90 * 60; frame++)
        {
            Host.Step(1f / 60);
            // Looked up each frame until the battle scene's GameController exists, then kept; the
            // ?. covers the frames before the load.
            waveText ??= GameObject.FindWithTag("GameController")?.GetComponent<GameController>().waveText;
            if (frame % 60 == 0)
            {
                // Enemy bullets carry the Enemys tag too, so planes are told apart by having
                // EnemyMoveAI, and the rest are counted as bullets.
                GameObject[] enemys = GameObject.FindGameObjectsWithTag("Enemys");
                int planes = enemys.Count(e => e.GetComponent<EnemyMoveAI>() != null);
                Console.WriteLine($"t={Time.time,5:F1}s wave={G_V_C.waveCount} enemies={planes} " +
                    $"playerBullets={GameObject.FindGameObjectsWithTag("PlaneBullets").Length} enemyBullets={enemys.Length - planes} " +
                    $"power={G_V_C.equiment1Lv} waveText=\"{waveText?.text}\"");
            }
        }
    }
}

/// <summary>The battle scene's objects, as the scene file would hold them.</summary>
static class EterFighter
{
    /// <summary>
    /// A prefab stays outside the scene with its scripts idle until Instantiate copies it in;
    /// otherwise the object is live at once.
    /// </summary>
    static GameObject Thing(string name, string tag, bool prefab)
    {
        GameObject g = prefab ? Host.Prefab(name) : new GameObject(name);
        g.tag = tag;
        g.AddComponent<SpriteRenderer>().sprite = new Sprite(name);
        return g;
    }

    /// <summary>A prefab that flies with MoveDown and is gone after its lifetime.</summary>
    static GameObject Flyer(string name, string tag, float speed, float life)
    {
        GameObject g = Thing(name, tag, true);
        MoveDown m = g.AddComponent<MoveDown>();
        m.speed = speed;
        m.isTimeLimit = true;
        m.timeLimit = life;
        return g;
    }

    static GameObject Enemy(string name, int bullets, bool aim, bool face, float life, int path = 0)
    {
        GameObject g = Flyer(name, "Enemys", 0, life);
        g.AddComponent<EnemyMoveAI>().movingAI = path;
        EnemyShoot s = g.AddComponent<EnemyShoot>();
        // Each enemy gets its own bullet prefab, tagged Enemys like the planes.
        s.enemyBullets = new[] { Flyer("EnemyBullet", "Enemys", 5, 4) };
        s.num = bullets;
        s.isMiaozhun = aim;
        if (face) g.AddComponent<Enemychaoxiang>();
        return g;
    }

    static Text Label(string name, GameObject parent)
    {
        var g = new GameObject(name);
        g.transform.parent = parent.transform;
        return g.AddComponent<Text>();
    }

    /// <summary>
    /// Runs inside Engine.Load, which holds every Awake back until this returns, so fields set
    /// after AddComponent are in place before Awake, as inspector values would be.
    /// </summary>
    public static void Build()
    {
        // Made first so that its Awake runs before the other scene behaviours' Awake: the
        // held-back Awakes run in the order the components were added.
        new GameObject("G_V_C").AddComponent<G_V_C>();

        var gc = new GameObject("GameController") { tag = "GameController" };
        var end = new GameObject("EndPanel");
        end.transform.parent = gc.transform;
        end.SetActive(false);
        GameController controller = gc.AddComponent<GameController>();
        controller.waveText = Label("WaveText", gc);
        controller.gemText = Label("GemText", gc);
        controller.boomText = Label("BoomText", gc);
        controller.endPanel = end;

        var music = new GameObject("Music") { tag = "Music" };
        music.AddComponent<AudioSource>();
        music.AddComponent<MusicController>().bgm = new[] { new AudioClip("battle"), new AudioClip("boss") };

        var cam = new GameObject("Main Camera") { tag = "MainCamera" };
        // Set before the first frame, because ShakeCamera's Start saves this as the rest position
        // it returns to after a shake.
        cam.transform.position = new Vector3(0, 0, -10);
        cam.AddComponent<Camera>();
        cam.AddComponent<ShakeCamera>();

        GameObject player = Thing("Player", "Player", false);
        player.transform.position = new Vector3(0, -3.5f, 0);
        var fires = new GameObject[10];
        GameObject bullet = Flyer("PlayerBullet", "PlaneBullets", 12, 1.2f);
        for (int n = 0; n < 10; n++)
        {
            fires[n] = new GameObject("Fire" + n);
            fires[n].transform.parent = player.transform;
            // guns point up: the bullets' "down" is the gun's up
            fires[n].transform.rotation = Quaternion.Euler(0, 0, 180);
            // x goes from -0.45 (n = 0) to 0.45 (n = 9); it is set after parenting, as a world
            // position.
            fires[n].transform.position = new Vector3(-0.45f + n * 0.1f, -3.2f, 0);
            if (n == 0)
            {
                FireAutoRandom r = fires[n].AddComponent<FireAutoRandom>();
                r.cBulletObj = new[] { bullet, Flyer("PlayerBullet2", "PlaneBullets", 9, 1.5f) };
                r.delay = 0.5f;
            }
            else
            {
                FireAuto f = fires[n].AddComponent<FireAuto>();
                f.cBulletObj = bullet;
                f.delay = 0.4f;
                f.numAdd = 1;
            }
        }
        player.AddComponent<Eq1LvControllerOfC16>().gameObjFires = fires;
        CharacterStateProperty state = player.AddComponent<CharacterStateProperty>();
        state.isGobleHp = true;
        state.isGetHurt = true;
        state.hurtObj = player;
        state.gaoliangObj = player;
        state.siwangBaozhaObj = Flyer("Explosion", "Untagged", 0, 1);
        state.ziLostPowerCn = state.ziLostPowerEn = Flyer("LostPower", "Untagged", 0, 1);

        Shuaguai spawner = new GameObject("Shuaguai").AddComponent<Shuaguai>();
        // Shuaguai takes index k % 2 for code sk, so odd positions in a wave bring Small1 and even
        // ones bring Small0.
        spawner.enemySmall = new[] { Enemy("Small0", 2, false, false, 9), Enemy("Small1", 3, true, false, 9) };
        // With one kind, every p code brings the Meteor.
        spawner.enemySpecail = new[] { Enemy("Meteor", 0, false, false, 8) };
        spawner.enemyMid = new[] { Enemy("Mid", 4, true, true, 12) };
        // no physics here: the boss leaves after 12 s, as if shot down
        spawner.enemyBoss = new[] { Enemy("Boss", 6, true, false, 12, 34) };
        spawner.warningObj = Thing("Warning", "Untagged", true);
    }
}
