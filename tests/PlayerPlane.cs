/*
 * Covers the player's side: FireAuto, FireAutoRandom and FireYaobaiNew firing and swinging,
 * Eq1LvControllerOfC16 and Eq1LvControllerOfC17 switching fire points by power level, and
 * CharacterStateProperty reacting to hits, death and ItemGet pickups. Contacts are made by calling
 * OnTriggerEnter2D directly with a collider on a tagged object, since nothing here detects
 * collisions. Power level lives in G_V_C.equiment1Lv, which the tests both set and read.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayerPlane : Play
{
    /// <summary>
    /// The gun is turned 180° so that the bullets' expected 180° angle shows they take the gun's
    /// rotation. numAdd and noAddLv feed the bullet-count rule checked below.
    /// </summary>
    static FireAuto Gun(int numAdd = 1, int noAddLv = 5)
    {
        GameObject g = Obj("Gun");
        g.transform.rotation = Quaternion.Euler(0, 0, 180);
        FireAuto f = g.AddComponent<FireAuto>();
        f.delay = 0.5f;
        f.rate = 0.05f;
        f.numAdd = numAdd;
        f.noAddLv = noAddLv;
        f.cBulletObj = Prefab("Bullet");
        return f;
    }

    [Fact]
    public void GunFiresWavesGrowingWithPowerWithAFlashFollowingIt()
    {
        G_V_C.isShoot = true;
        G_V_C.equiment1Lv = 3;
        FireAuto gun = Gun();
        gun.kaihuoObj = Prefab("Flash");
        // 0.45 s is before the 0.5 s delay; by 0.95 s the first wave is out.
        Run(0.45f);
        Assert.Equal(0, Count("Bullet"));
        Run(0.5f);
        GameObject[] bullets = GameObject.FindGameObjectsWithTag("Bullet");
        Assert.Equal(4, bullets.Length); // num 2 + numAdd 1 * (level 3 - addLv 1)
        Assert.All(bullets, b => Assert.Equal(180, b.transform.eulerAngles.z, 3));
        Assert.Equal(1, Count("Flash"));
        gun.transform.position = new Vector3(2, 1, 0);
        Host.Step(1 / 60f);
        // One frame after the gun moves, the flash is at the gun's new x, so it follows the gun.
        Assert.Equal(2, GameObject.FindWithTag("Flash").transform.position.x);
    }

    [Fact]
    public void BulletCountRateUpAndNoFireWithoutShooting()
    {
        // The cases fit 2 + numAdd × (min(level, noAddLv) − 1): level 1 gives 2, level 5 capped at
        // 4 gives 5, and level 7 capped at 5 gives 6.
        foreach (var (level, noAddLv, expected) in new[] { (1, 5, 2), (5, 4, 5), (7, 5, 6) })
        {
            Host.Reset();
            G_V_C.isShoot = true;
            G_V_C.equiment1Lv = level;
            Gun(1, noAddLv);
            Run(0.95f);
            Assert.Equal(expected, Count("Bullet"));
        }
        Host.Reset();
        G_V_C.isRateUp = true;
        Gun().isRateUp = true;
        // Run(0.4f) is 24 frames, just past the shortened 0.375 s delay, while the normal 0.5 s
        // delay would give no bullet yet.
        Run(0.4f); // delay 0.5 * 0.75
        Assert.Equal(1, Count("Bullet"));
        Host.Reset();
        G_V_C.isShoot = false;
        Gun();
        Run(2);
        Assert.Equal(0, Count("Bullet"));
    }

    [Fact]
    public void RandomGunFiresRandomKindsAndGunsSwing()
    {
        G_V_C.isShoot = true;
        FireAutoRandom r = Obj().AddComponent<FireAutoRandom>();
        r.cBulletObj = new[] { Prefab("A"), Prefab("B") };
        r.num = 30;
        r.rate = 0.01f;
        FireYaobaiNew swing = Obj().AddComponent<FireYaobaiNew>();
        swing.isYaobai = true;
        swing.rotateSpeed = 10;
        Run(4);
        // Thirty bullets are split between two kinds. All of one kind has a chance of 2 in 2^30,
        // so expecting both kinds is near-certain.
        Assert.Equal(30, Count("A") + Count("B"));
        Assert.True(Count("A") > 0 && Count("B") > 0);
        // DeltaAngle maps the stored 0–360 z into −180..180. At rotateSpeed 10 the swing is back
        // near 0 at 4 s and at −10 one second later.
        Assert.Equal(0, Mathf.DeltaAngle(0, swing.transform.eulerAngles.z), 0.5f);
        Run(1);
        Assert.Equal(-10, Mathf.DeltaAngle(0, swing.transform.eulerAngles.z), 0.5f);
    }

    static GameObject[] Guns(int n, GameObject plane) => Enumerable.Range(0, n).Select(_ => Obj(parent: plane)).ToArray();

    [Fact]
    public void PowerLevelSwitchesFirePointsOnAndOff()
    {
        GameObject plane = Obj();
        GameObject[] c16 = plane.AddComponent<Eq1LvControllerOfC16>().gameObjFires = Guns(10, plane);
        GameObject[] c17 = plane.AddComponent<Eq1LvControllerOfC17>().gameObjFires = Guns(6, plane);
        // The levels go up and then down (5, 4, 2), so points must switch off as well as on. The
        // C16 set has 2 × level points on, always the first ones, while the C17 set has 2 on at
        // levels 1–3 and 6 at levels 4 and 5.
        foreach (var (level, on16, on17) in new[] { (1, 2, 2), (3, 6, 2), (5, 10, 6), (4, 8, 6), (2, 4, 2) })
        {
            G_V_C.equiment1Lv = level;
            Host.Step(1 / 60f);
            Assert.Equal(on16, c16.Count(g => g.activeSelf));
            Assert.True(c16.Take(on16).All(g => g.activeSelf));
            Assert.Equal(on17, c17.Count(g => g.activeSelf));
        }
    }

    /// <summary>
    /// Delivers a contact the way a collision would: a new collider on an object with the given tag
    /// goes straight to the trigger handler.
    /// </summary>
    static void Hit(CharacterStateProperty player, string tag) => player.OnTriggerEnter2D(Obj(tag).AddComponent<Collider2D>());

    [Fact]
    public void EnemyHitFlashesShakesDropsPowerAndBlinks()
    {
        Controller();
        CharacterStateProperty player = Player();
        G_V_C.equiment1Lv = 3;
        Host.Step(1 / 60f);
        GameObject cam = GameObject.FindWithTag("MainCamera");
        SpriteRenderer sprite = player.GetComponent<SpriteRenderer>();
        Hit(player, "Enemys");
        Assert.Equal(2, G_V_C.equiment1Lv);
        Assert.Equal(1, Count("LostPower"));
        Host.Step(1 / 60f);
        // One frame after the hit the sprite's material uses "GUI/Text Shader" for the flash, and
        // the camera is off its origin from the shake.
        Assert.Equal("GUI/Text Shader", sprite.material.shader.name);
        Assert.NotEqual(0, cam.transform.position.x);
        Run(0.1f);
        Assert.Equal("Sprites/Default", sprite.material.shader.name);
        Assert.Equal(0, sprite.color.a);
        // This hit comes during the blink that follows the first one and costs no power.
        Hit(player, "Enemys");
        Assert.Equal(2, G_V_C.equiment1Lv);
        Run(0.85f); // 0.8 s from the second hit
        // The comparison is by ToString, rounded to two places, so the shake only has to end
        // within 0.005 of the origin.
        Assert.Equal(new Vector3(0, 0, 0).ToString(), cam.transform.position.ToString());
        Run(2.15f);
        Assert.Equal(1, sprite.color.a);
        // Once the sprite is opaque again the next hit lowers power to 1, and a hit straight after
        // it changes nothing.
        Hit(player, "Enemys");
        Assert.Equal(1, G_V_C.equiment1Lv);
        Hit(player, "Enemys");
        Run(4);
        Assert.Equal(1, G_V_C.equiment1Lv);
        Assert.Equal(2, Count("LostPower"));
        Assert.Equal(1, sprite.color.a);
    }

    [Fact]
    public void DeathExplodesShowsTheEndPanelAndPauses()
    {
        GameController controller = Controller();
        CharacterStateProperty player = Player();
        Host.Step(1 / 60f);
        G_V_C.CharacterHp = 0;
        // Setting the shared HP to 0 is enough: on the next frame the player explodes into one
        // Boom and is no longer registered as the character.
        Host.Step(1 / 60f);
        Assert.Equal(1, Count("Boom"));
        Assert.True(G_V_C.gameObjCharacter == null);
        Run(0.9f);
        Assert.False(controller.endPanel.activeSelf);
        // The end panel appears between 0.9 and 1.1 s after the explosion. Time stops (timeScale
        // 0) only later, within the next 0.5 s.
        Run(0.2f);
        Assert.True(controller.endPanel.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Run(0.5f);
        Assert.Equal(0, Time.timeScale);
    }

    static ItemGet Item(ItemGet.ItemStyle style)
    {
        GameObject g = Obj("Items");
        g.AddComponent<Collider2D>();
        ItemGet item = g.AddComponent<ItemGet>();
        item.itemStyle = style;
        item.ziPowerUpCn = item.ziPowerUpEn = Prefab("PowerUp");
        item.gasUI = Prefab("GasUI");
        return item;
    }

    /// <summary>
    /// The frame before lets the new objects start. The frame after lets Destroy finish, so each
    /// item that was picked up then compares equal to null.
    /// </summary>
    static void Pick(CharacterStateProperty player, params ItemGet[] items)
    {
        Host.Step(1 / 60f);
        foreach (ItemGet i in items) player.OnTriggerEnter2D(i.GetComponent<Collider2D>());
        Host.Step(1 / 60f);
        Assert.All(items, i => Assert.True(i == null));
    }

    [Fact]
    public void PickupsGivePowerGemsBombsAndWeapons()
    {
        GameController controller = Controller();
        CharacterStateProperty player = Player();
        Pick(player, Item(ItemGet.ItemStyle.powerAdd), Item(ItemGet.ItemStyle.gasAdd), Item(ItemGet.ItemStyle.gasAdd5),
            Item(ItemGet.ItemStyle.boomAdd), Item(ItemGet.ItemStyle.boomAdd), Item(ItemGet.ItemStyle.item3));
        // From these totals, gasAdd gives 1 and gasAdd5 gives 5, hence 6 gems and two GasUI. The
        // two boomAdd give "2", and item3 sets the second weapon to kind 3 with rate 6.5 / 1.05
        // and time 16.
        Assert.Equal(2, G_V_C.equiment1Lv);
        Assert.Equal(1, Count("PowerUp"));
        Assert.Equal(6, G_V_C.gemOneceV);
        Assert.Equal(6, G_V_C.gasV);
        Assert.Equal("6", controller.gemText.text);
        Assert.Equal(2, Count("GasUI"));
        Assert.Equal("2", controller.boomText.text);
        Assert.Equal(3, G_V_C.equiment2Lv);
        Assert.Equal(6.5f / 1.05f, G_V_C.skillRate, 4);
        Assert.Equal(16, G_V_C.skillTime);
    }

    [Fact]
    public void PowerAtTopLevelGivesHpOnlyFromFullHp()
    {
        Controller();
        CharacterStateProperty player = Player();
        G_V_C.equiment1Lv = 5;
        Pick(player, Item(ItemGet.ItemStyle.powerAdd));
        // At the top level a power pickup raises no level and shows no PowerUp text. HP reaches 2
        // and a second pickup leaves it at 2.
        Assert.Equal(2, G_V_C.CharacterHp);
        Pick(player, Item(ItemGet.ItemStyle.powerAdd));
        Assert.Equal(2, G_V_C.CharacterHp);
        Assert.Equal(5, G_V_C.equiment1Lv);
        Assert.Equal(0, Count("PowerUp"));
    }

    [Fact]
    public void RandomWeaponSetsItsKindAndRate()
    {
        // The expected rate for each weapon kind, indexed by equiment2Lv from 1 to 13; index 0 is
        // never drawn.
        float[] rates = { 0, 4, 4, 6, 3, 1, 4, 7, 2, 3.5f, 0.7f, 5, 5, 1.5f };
        Controller();
        CharacterStateProperty player = Player();
        for (int n = 0; n < 20; n++)
        {
            Pick(player, Item(ItemGet.ItemStyle.randomItem));
            Assert.InRange(G_V_C.equiment2Lv, 1, 13);
            Assert.Equal(rates[G_V_C.equiment2Lv], G_V_C.skillRate);
        }
        Assert.Equal(200, G_V_C.skillTime);
    }
}
