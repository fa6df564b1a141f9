/*
 * Checks the touch joystick, the moving and sprite-swapping effect components, and the diagnostic
 * components by stepping frames and reading positions, colours, sprites and statics. Rect and At
 * build the UI transforms and pointer events the joystick takes, and SpriteChanges counts sprite
 * swaps frame by frame. Several tests set G_V_C statics such as caozuoLingmingdu, gameObjCharacter
 * and isMoveUp before running time.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class TouchAndEffects : Play
{
    static RectTransform Rect(GameObject parent = null) => Obj(parent: parent).AddComponent<RectTransform>();

    static PointerEventData At(float x, float y) => new PointerEventData { position = new Vector2(x, y) };

    [Fact]
    public void JoystickFollowsTheFingerAndSetsTheMoveValues()
    {
        // The doubled screen is expected to double the sizes: width 150 becomes a sizeDelta of
        // 300, and a maxDis of 100 becomes a reach of 200.
        Screen.width = 1280;
        Screen.height = 2272; // twice the standard 640 x 1136
        G_V_C.caozuoLingmingdu = 3;
        JoyStick stick = null;
        RectTransform knob = null;
        Scene(() =>
        {
            RectTransform root = Rect();
            knob = Rect(root.gameObject);
            stick = root.gameObject.AddComponent<JoyStick>();
            stick.firstChild = knob.gameObject;
            stick.secondChild = Rect(root.gameObject).gameObject;
            stick.width = stick.height = 150;
            stick.maxDis = 100;
            stick.DoDis = 10;
        });
        Host.Step(1 / 60f);
        Assert.Equal(300, stick.GetComponent<RectTransform>().sizeDelta.x);
        Assert.False(knob.gameObject.activeSelf);
        // Holding the mouse at (500, 400) shows the knob and moves the stick there. Releasing it
        // hides the knob again.
        Input.mousePosition = new Vector3(500, 400, 0);
        Input.SetMouseButton(true);
        Host.Step(1 / 60f);
        Assert.True(knob.gameObject.activeSelf && stick.secondChild.activeSelf);
        Assert.Equal(500, stick.transform.position.x);

        stick.OnBeginDrag(At(510, 400));
        // A 10-unit move, equal to DoDis, still leaves gvc_h at 0.
        stick.OnDrag(At(510, 410));
        Assert.Equal(0, JoyStick.gvc_h);
        // The values fit an offset taken from the stick at (500, 400) and divided by the 200
        // reach. A drag to (600, 400) gives 100 / 200 = 0.5. A drag to (500, 1000) is 600 up,
        // clamped to 200, so gvc_v is 1.
        stick.OnDrag(At(600, 400));
        Assert.Equal(0.5f, JoyStick.gvc_h, 4);
        Assert.Equal(0, JoyStick.gvc_v, 4);
        stick.OnDrag(At(500, 1000));
        Assert.Equal(200, knob.anchoredPosition.y, 3);
        Assert.Equal(1, JoyStick.gvc_v, 4);

        // After release gvc_v eases back: it is partway at 0.1 s, and both it and the knob reach
        // exactly 0 by 0.25 s.
        stick.OnEndDrag(At(500, 1000));
        Run(0.1f);
        Assert.InRange(JoyStick.gvc_v, 0.05f, 0.95f);
        Run(0.15f);
        Assert.Equal(0, JoyStick.gvc_v);
        Assert.Equal(0, knob.anchoredPosition.y);
        Input.SetMouseButton(false);
        Host.Step(1 / 60f);
        Assert.False(knob.gameObject.activeSelf);
    }

    /// <summary>
    /// Runs seconds * 60 frames and counts those on which the sprite reference changed. For 1
    /// second that is 60 frames.
    /// </summary>
    static int SpriteChanges(SpriteRenderer r, float seconds)
    {
        int changes = 0;
        for (int n = (int)(seconds * 60); n > 0; n--)
        {
            Sprite before = r.sprite;
            Host.Step(1 / 60f);
            if (r.sprite != before) changes++;
        }
        return changes;
    }

    [Fact]
    public void TargetClimbsAndAnimatesFasterWhenHit()
    {
        // Before any hit, the target climbs from y -2 to -0.6 in 1 s. A hit from "PlaneBullets"
        // sets red to 0.5 and speeds frame swaps to about 48 per second, and the target later
        // climbs 0.6 per second up to y 5. A second hit sets blue to 0.5, which is back to 1
        // within 10.1 s, with swaps at about 10 per second.
        GameObject target = Obj("Target", 0, -2);
        SpriteRenderer r = target.AddComponent<SpriteRenderer>();
        target.AddComponent<ZhenDonghua>().zhenSprites = Enumerable.Range(0, 4).Select(n => new Sprite("f" + n)).ToArray();
        HitMoveUp hit = target.AddComponent<HitMoveUp>();
        Run(1);
        Assert.Equal(-0.6f, target.transform.position.y, 0.05f);
        Collider2D bullet = Obj("PlaneBullets").AddComponent<Collider2D>();
        hit.OnTriggerEnter2D(bullet);
        Assert.Equal(0.5f, r.color.r);
        Assert.InRange(SpriteChanges(r, 1), 45, 51);
        Run(3);
        float y = target.transform.position.y;
        Assert.InRange(y, 3.2f, 4);
        Run(1);
        Assert.Equal(y + 0.6f, target.transform.position.y, 0.05f);
        Run(5);
        Assert.Equal(5, target.transform.position.y);
        hit.OnTriggerEnter2D(bullet);
        Assert.Equal(0.5f, r.color.b);
        Run(10.1f);
        Assert.Equal(1, r.color.b);
        Assert.InRange(SpriteChanges(r, 1), 9, 11);
        Assert.Equal(5, target.transform.position.y);
    }

    [Fact]
    public void MoveDownWaitsAcceleratesClampsAndExpires()
    {
        // m stays at 0 through its 0.5 s yanchi, then speeds up to the speedMax clamp of 5 and is
        // destroyed after its 2 s timeLimit. With equiment1Lv 3, level moves 6 per second. random
        // gets a speed between 5 and 20.
        MoveDown m = Obj("A", 0, 0).AddComponent<MoveDown>();
        m.speed = 2;
        m.yanchi = 0.5f;
        m.speedAv = 4;
        m.speedMax = 5;
        m.isTimeLimit = true;
        m.timeLimit = 2;
        G_V_C.equiment1Lv = 3;
        MoveDown level = Obj("B", 0, 0).AddComponent<MoveDown>();
        level.isLevel = true;
        MoveDown random = Obj("C", 0, 0).AddComponent<MoveDown>();
        random.isRandomSpeed = true;
        Run(0.45f);
        Assert.Equal(0, m.transform.position.y);
        Run(1);
        Assert.InRange(m.speed, 4.9f, 5);
        Assert.Equal(-6 * 1.45f, level.transform.position.y, 0.01f);
        Assert.InRange(random.speed, 5, 20);
        Run(0.6f);
        Assert.True(m == null);
        Assert.False(level == null);
    }

    [Fact]
    public void MoversAndEffectsFollowTheirRules()
    {
        GameObject player = Obj("Player", 1, -2);
        G_V_C.gameObjCharacter = player;
        MoveGas gas = Obj("Gas", 0, 0).AddComponent<MoveGas>();
        gas.isRotateRandom = true;
        MoveGasUI ui = Obj("GasUI", 3, 0).AddComponent<MoveGasUI>();
        ui.speed = 2;
        Transform up = Obj("Up", 0, 0).AddComponent<MoveupWithCharacter>().transform;
        Transform beside = Obj("Beside").AddComponent<MoveWithCharactor>().transform;
        GotoCharacter magnet = Obj("Magnet", 1, 3).AddComponent<GotoCharacter>();
        Transform drift = Obj("Drift", 0, 0).AddComponent<RandomMove>().transform;
        Transform spin = Obj("Spin").AddComponent<RotateSelf>().transform;
        spin.GetComponent<RotateSelf>().rotationV = 90;
        Transform grow = Obj("Grow").AddComponent<ScaleChange>().transform;
        ParticleSystem particles = Obj("Fx").AddComponent<ParticleSystem>();
        particles.gameObject.AddComponent<ParticleSizeSet>();
        SpriteRenderer look = Obj("Look").AddComponent<SpriteRenderer>();
        look.gameObject.AddComponent<RandomSprite>().imgSprite = new[] { new Sprite("a"), new Sprite("b") };

        Run(0.5f);
        Assert.InRange(Vector3.Distance(gas.transform.position, Vector3.zero), 0.01f, 4.3f);
        Assert.NotEqual(0, gas.transform.eulerAngles.z);
        Assert.Equal(1, ui.transform.position.y, 0.05f);
        // After 0.5 s the expected state is: up takes the player's x and sits at y 6; beside keeps
        // the player's y with x at 1 - 0.12; magnet has not moved; spin has turned 90 × 0.5 = 45
        // degrees.
        Assert.Equal(1, up.position.x);
        Assert.Equal(6, up.position.y, 0.05f);
        Assert.Equal(0.88f, beside.position.x, 3);
        Assert.Equal(-2, beside.position.y);
        Assert.Equal(3, magnet.transform.position.y);
        Assert.NotEqual(Vector3.zero.ToString(), drift.position.ToString());
        Assert.Equal(45, spin.eulerAngles.z, 0.1f);
        Assert.InRange(grow.localScale.x, 1.5f, 5.9f);
        Assert.Equal(0.8f, particles.startSize);
        Assert.Contains(look.sprite.name, new[] { "a", "b" });

        // A trigger from "Citie" starts the magnet moving down 2.5 in 0.5 s, which is 5 per
        // second. isMoveUp is expected to push grow to scale 6 and the particle size to 1.8.
        // Destroying the player removes beside.
        magnet.OnTriggerEnter2D(Obj("Citie").AddComponent<Collider2D>());
        G_V_C.isMoveUp = true;
        Run(0.5f);
        Assert.Equal(3 - 2.5f, magnet.transform.position.y, 0.05f);
        Assert.Equal(6, grow.localScale.x);
        Assert.Equal(1.8f, particles.startSize);
        UnityEngine.Object.Destroy(player);
        Run(0.1f);
        Assert.True(beside == null);
    }

    [Fact]
    public void DiagnosticsCountFramesDrawLabelsAndLogDigits()
    {
        // After 2.5 s the private fps field, read by reflection, must be within one of 60.
        Scene(() => Obj().AddComponent<FPS>());
        Assert.Equal(60, Application.targetFrameRate);
        GUIDemo demo = Obj().AddComponent<GUIDemo>();
        demo.value = 42;
        demo.mPonit = new Vector2(10, 20);
        Run(2.5f);
        var fps = GameObject.FindWithTag("Untagged").GetComponent<FPS>();
        Assert.InRange((int)typeof(FPS).GetField("fps", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(fps), 59, 61);
        var label = Host.labels.Single();
        Assert.Equal("42", label.text);
        Assert.Equal(20, label.place.y);

        // Console output is captured for one frame of RandomNum. Its sorted lines must be exactly
        // "0" to "9", so each digit is written once, in any order.
        var log = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(log);
        Obj().AddComponent<RandomNum>();
        Host.Step(1 / 60f);
        Console.SetOut(console);
        string[] digits = log.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
        Assert.Equal(Enumerable.Range(0, 10).Select(n => n.ToString()), digits.OrderBy(d => d));
    }
}
