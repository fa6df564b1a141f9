/*
 * Drives the enemy side of the game frame by frame: spawn waves and the boss, the numbered
 * movement paths of EnemyMoveAI, and EnemyShoot's firing. Each test checks tag counts, positions
 * and G_V_C values after Play.Run has advanced game time, and starts from a reset host and
 * restored statics, so the times in the asserts count from zero. Prefab objects are templates the
 * game copies, and Count finds only the copies, which is why no Small is counted at 5.9 s though
 * its template exists.
 */
using UnityEngine;
using Xunit;

public class Battle : Play
{
    /// <summary>
    /// A template enemy with its EnemyMoveAI path preset; the boss template gets path 34, the one
    /// BossPathComesDownStopsAndSwingsSideToSide checks.
    /// </summary>
    static GameObject Enemy(string tag, int path = 0)
    {
        GameObject e = Prefab(tag);
        e.AddComponent<EnemyMoveAI>().movingAI = path;
        return e;
    }

    [Fact]
    public void WavesSpawnThenTheBossThenTheNextWave()
    {
        GameController controller = Controller();
        GameObject music = Obj("Music");
        AudioSource source = music.AddComponent<AudioSource>();
        music.AddComponent<MusicController>().bgm = new[] { new AudioClip("battle"), new AudioClip("boss") };
        Obj("MainCamera");
        Shuaguai spawner = Obj().AddComponent<Shuaguai>();
        spawner.enemySmall = new[] { Enemy("Small") };
        spawner.enemySpecail = new[] { Enemy("Special") };
        spawner.enemyMid = new[] { Enemy("Mid") };
        spawner.enemyBoss = new[] { Enemy("Boss", 34) };
        spawner.warningObj = Prefab("Warning");

        // The wave text is set before any spawn. The first Small then comes between 5.9 and 6.1 s,
        // near y 6, and later spawns follow 2.4 s apart, so the tenth comes at 6.1 + 9 × 2.4 =
        // 27.7 s, before the 30.5 s reached by the 22 s run below.
        Run(5.9f);
        Assert.Equal(0, Count("Small"));
        Assert.Equal("WAVE 1", controller.waveText.text);
        Run(0.2f);
        GameObject first = GameObject.FindWithTag("Small");
        Assert.InRange(first.GetComponent<EnemyMoveAI>().movingAI, 0, 3);
        Assert.Equal(6, first.transform.position.y, 0.2f);
        Run(2.4f);
        Assert.Equal(2, Count("Small"));

        Run(22f); // ten spawns 2.4 s apart (shuaRate 4 * 0.6), then the warning
        Assert.Equal(10, Count("Small") + Count("Special") + Count("Mid"));
        Assert.Equal(1, Count("Warning"));
        Assert.Equal(0, Count("Boss"));
        // Three seconds after the warning, the warning is gone, the boss is in and the music has
        // switched to the second clip. The minion count still being ten after ten more seconds
        // shows that nothing spawns while the boss lives.
        Run(3);
        GameObject boss = GameObject.FindWithTag("Boss");
        Assert.Equal(0, Count("Warning"));
        Assert.Equal("boss", source.clip.name);
        Run(10);
        Assert.Equal(10, Count("Small") + Count("Special") + Count("Mid"));

        // Destroying the boss ends wave 1: within a second the wave count and its text move on,
        // the first clip plays again and the first spawn of wave 2 is already in.
        Object.Destroy(boss);
        Run(1);
        Assert.Equal(2, G_V_C.waveCount);
        Assert.Equal("WAVE 2", controller.waveText.text);
        Assert.Equal("battle", source.clip.name);
        Assert.Equal(11, Count("Small") + Count("Special") + Count("Mid"));
        Run(34); // the second wave is longer: fifteen before its boss
        Assert.Equal(25, Count("Small") + Count("Special") + Count("Mid"));
        Assert.Equal(0, Count("Warning"));
        Run(1.5f);
        Assert.Equal(1, Count("Warning"));
    }

    [Fact]
    public void StraightPathEntersAtTheTopAndFlies()
    {
        EnemyMoveAI ai = Obj().AddComponent<EnemyMoveAI>();
        Host.Step(1 / 60f);
        Vector3 entry = ai.transform.position;
        Assert.InRange(entry.x, -3, 3);
        // With path 0 and no custom point, the enemy appears at y 6 and falls 1 unit a second, so
        // after one frame it is 1/60 below y 6. It keeps its random x, which lies within ±3.
        Assert.Equal(6 - 1 / 60f, entry.y, 3);
        Run(2);
        Assert.Equal(entry.x, ai.transform.position.x, 3);
        Assert.Equal(entry.y - 2, ai.transform.position.y, 2);
    }

    [Fact]
    public void AimingPathTurnsAwayFromThePlayerAndSlowsThenGoesOn()
    {
        Obj("Player", 4, -4);
        G_V_C.gameObjCharacter = GameObject.FindWithTag("Player");
        EnemyMoveAI ai = Obj().AddComponent<EnemyMoveAI>();
        ai.movingAI = 1;
        ai.isCustomV3 = true;
        ai.spwanV3 = new Vector3(0, 6, 0);
        Run(3.05f); // the aiming pause starts between 0.5 and 3 s and lasts 3 s
        // The player at (4, -4) is below and to the right of the spawn point at (0, 6), so an up
        // vector with negative x means the enemy points away from the player.
        Assert.True(ai.transform.up.x < -0.05f);
        Vector3 before = ai.transform.position;
        Run(0.3f);
        // During the aiming pause it creeps at 0.2 units a second, so 0.3 s moves it 0.06.
        Assert.Equal(0.3f * 0.2f, Vector3.Distance(before, ai.transform.position), 2);
        Run(3);
        // Once the pause ends it is upright again and falls at 1 unit a second.
        Assert.Equal(0, ai.transform.eulerAngles.z);
        before = ai.transform.position;
        Run(1);
        Assert.Equal(before.y - 1, ai.transform.position.y, 2);
    }

    [Fact]
    public void CurvePathEasesSidewaysWithTweens()
    {
        EnemyMoveAI ai = Obj().AddComponent<EnemyMoveAI>();
        ai.movingAI = 4;
        Host.Step(1 / 60f);
        float x0 = ai.transform.position.x;
        // Path 4 enters on either side at |x| 4.5, near y -5, and moves 1.8 units a second in its
        // first frame.
        Assert.Equal(4.5f, System.Math.Abs(x0));
        Assert.Equal(-5 - 1.8f / 60, ai.transform.position.y, 3);
        Run(5); // DOMoveX by 3.5 inwards over 3.5 / (1.8 * 0.4) s
        // Worked: from x 4.5, Clamp gives 1 and x ends at 1; from -4.5 it ends at -1. The tween
        // lasts 3.5 / 0.72 ≈ 4.86 s, inside the 5 s run, so x has reached its end value.
        Assert.Equal(x0 - Mathf.Clamp(x0, -1, 1) * 3.5f, ai.transform.position.x, 3);
        Assert.True(ai.transform.position.y > -2); // DOMoveY up to 1.3 - 2.5 over 8 s
    }

    static EnemyMoveAI FromCustomPoint(int path)
    {
        EnemyMoveAI ai = Obj().AddComponent<EnemyMoveAI>();
        ai.movingAI = path;
        ai.isCustomV3 = true;
        ai.spwanV3 = new Vector3(1, 2, 0);
        return ai;
    }

    [Fact]
    public void CustomSpawnPointStartsCurveFixedAndSidewaysPaths()
    {
        EnemyMoveAI curve = FromCustomPoint(4), fixedCurve = FromCustomPoint(12), sideways = FromCustomPoint(38);
        Host.Step(1 / 60f);
        // Each path starts at the custom point (1, 2). The curve keeps x 1 and falls 1.8 units a
        // second, path 12 falls 3 a second, exact to the float, and path 38 moves sideways at 1
        // unit a second, so 0.5 + 1/60 s gives 0.517.
        Assert.Equal(1, curve.transform.position.x, 3);
        Assert.Equal(2 - 1.8f / 60, curve.transform.position.y, 3);
        Assert.Equal(new Vector3(1, 2 - 3f / 60, 0), fixedCurve.transform.position);
        Run(0.5f);
        Assert.Equal(0.5f + 1 / 60f, System.Math.Abs(sideways.transform.position.x - 1), 3);
        Run(4.5f); // the curve eases sideways by 3.5
        // Clamp(1, -1, 1) is 1, so the whole 3.5 of the sideways tween shows, and the tween has
        // finished after its ≈4.86 s.
        Assert.Equal(3.5f, System.Math.Abs(curve.transform.position.x - 1), 3);
    }

    [Fact]
    public void BossPathComesDownStopsAndSwingsSideToSide()
    {
        EnemyMoveAI ai = Obj().AddComponent<EnemyMoveAI>();
        ai.movingAI = 34;
        Host.Step(1 / 60f);
        // Path 34 starts at x -0.75, reaches 0.75 by about 3.1 s and is back at -0.75 about 2.8 s
        // later, while y settles at 3 and stays there.
        Assert.Equal(-0.75f, ai.transform.position.x, 3);
        Run(3.1f);
        Assert.Equal(0.75f, ai.transform.position.x, 2);
        Run(2.8f);
        Assert.Equal(-0.75f, ai.transform.position.x, 0.01f);
        Run(1);
        Assert.Equal(3, ai.transform.position.y, 1);
        Run(1);
        Assert.Equal(3, ai.transform.position.y, 1);
    }

    /// <summary>
    /// A shooter tagged Enemy at (0, y) with one bullet template; y -3.5 places one near the bottom
    /// of the screen.
    /// </summary>
    static EnemyShoot Shooter(float y = 0)
    {
        EnemyShoot s = Obj("Enemy", 0, y).AddComponent<EnemyShoot>();
        s.enemyBullets = new[] { Prefab("Bullet") };
        return s;
    }

    [Fact]
    public void AimingEnemyFiresWavesTowardTheRegisteredPlayer()
    {
        Controller();
        CharacterStateProperty player = Player(3, -4);
        EnemyShoot s = Shooter();
        s.isMiaozhun = true;
        s.gameObject.AddComponent<Enemychaoxiang>();
        Run(1.4f); // delay 3 * 10 / (10 + enemyLevel 10)
        // By now Player() has registered its plane as the game's character, the object aiming
        // reads.
        Assert.Same(player.gameObject, G_V_C.gameObjCharacter);
        Assert.Equal(0, Count("Bullet"));
        Run(0.3f);
        GameObject[] bullets = GameObject.FindGameObjectsWithTag("Bullet");
        Assert.Equal(2, bullets.Length);
        // (-3, 4) runs from the player at (3, -4) to the shooter at the origin and has length 5,
        // so the unit vector is (-0.6, 0.8). Both bullets, and through Enemychaoxiang the shooter
        // itself, turn their up to it.
        Vector3 away = new Vector3(-3, 4, 0).normalized;
        foreach (GameObject b in bullets)
        {
            Assert.Equal(away.x, b.transform.up.x, 3);
            Assert.Equal(away.y, b.transform.up.y, 3);
        }
        Assert.Equal(away.x, s.transform.up.x, 3);
        Run(1.5f);
        // Two bullets a wave, so the wave after another 1.5 s brings the count to 4.
        Assert.Equal(4, Count("Bullet"));
    }

    [Fact]
    public void EnemyFireScalesWithLevelStopsLowAndWarnsFirst()
    {
        G_V_C.enemyLevel = 5;
        EnemyShoot s = Shooter();
        s.isGlobalNum = true;
        s.isYupan = true;
        s.yupandeng = Prefab("Light");
        Shooter(-3.5f);
        Run(2.05f); // delay 3 * 10 / 15
        Assert.Equal(1, Count("Light"));
        Assert.Equal(0, Count("Bullet"));
        // The shooter is moved after its warning light has appeared, so the check below shows the
        // light following it to x 1.
        s.transform.position = new Vector3(1, 0, 0);
        Run(0.1f);
        Assert.Equal(1, GameObject.FindWithTag("Light").transform.position.x);
        Run(1.4f);
        Assert.Equal(6, Count("Bullet")); // num 2 + enemyLevel 5 - 1, rate 0.1 * 10 / 15; none from the low one
    }
}
