/*
 * Moves one enemy along one of 39 scripted flight patterns, chosen by an integer set in the
 * Inspector or through SetAI. Each frame Update hands that number to UpdateAI. On the first frame,
 * UpdateAI places the enemy at its spawn point, and on every frame it applies the pattern's
 * motion. Many patterns also start a coroutine that runs DOTween tweens through TweenMove,
 * offsetting X, pulling Y to a height or rotating around Z. Because most movement uses
 * transform.Translate in local space, those rotations steer the enemy. The aiming patterns turn
 * the enemy so that its local down faces a smoothed copy of the position of
 * G_V_C.gameObjCharacter.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

/// <summary>
/// 敌人的AI行动面板脚本
/// </summary>
public class EnemyMoveAI : MonoBehaviour
{
    /// <summary>
    /// Pattern index read by Update every frame. Only 0 through 38 reach UpdateAI; any other value
    /// leaves the enemy untouched, with no movement and no spawn placement.
    /// </summary>
    [Tooltip("定义0,1,2,3,4……的各种AI行动路径序号认为0")]
    public int movingAI;

    /// <summary>
    /// Seconds spent in the current pattern, added to each frame by the timed patterns. Case 36 and
    /// Pmove set it back to zero to start their repeating cycles. Nothing else resets it, so
    /// changing patterns keeps the old count.
    /// </summary>
    float timer1;
    /// <summary>
    /// Countdown for repeating manoeuvres in cases 2, 34 and 35. It starts at 0, so the first
    /// manoeuvre fires on the first frame it is checked, and each one reloads it with the
    /// manoeuvre's full length.
    /// </summary>
    float timer2;

    /// <summary>
    /// Guards the one-time spawn setup in each case of UpdateAI. It is never cleared, so calling
    /// SetAI after the first frame skips the new pattern's spawn placement and coroutine.
    /// </summary>
    bool isRunOnce;

    /// <summary>
    /// When true, every case that places the enemy uses spwanV3 instead of its own built-in spawn
    /// point. Sided patterns still roll their random side for the coroutine choice.
    /// </summary>
    [Tooltip("是否自定义刷出点")]
    public bool isCustomV3;

    [Tooltip("设置刷出点)")]
    public Vector3 spwanV3;
    /// <summary>
    /// Smoothed aim point. Only its x and y are eased toward the target's position, so its z stays
    /// 0. It starts at the origin, so the first aim frames turn toward a point between the origin
    /// and the target.
    /// </summary>
    Vector3 miaozhunV3=new Vector3();
    /// <summary>
    /// Spawn position chosen during setup. Case 36 also uses it as the moving goal for MoveTowards,
    /// and AIMoveEverywhere replaces it there. The (0,8,0) initializer is overwritten by every
    /// case's setup before use.
    /// </summary>
    Vector3 initV3=new Vector3(0,8,0);

    /// <summary>
    /// Units per second for Translate. Cases that call SetSpeedAndAtt overwrite it every frame.
    /// Cases 3, 34, 35 and 37 change it as they run, and cases 0, 1, 3, 28, 29, 34, 35, 37 and 38
    /// otherwise keep the Inspector value.
    /// </summary>
    [Tooltip("设置敌人的移动速度")]
    public float MoveSpeed = 1f;

    /// <summary>
    /// Delay in seconds before the aim window opens in cases 1, 2, 26 and 27. Cases 1, 2, 34, 35
    /// and 36 reroll it to between 0.5 and 3 during setup. Cases 26 and 27 keep its current value,
    /// 3 unless something changed it.
    /// </summary>
    float moToAttTime = 3;

    /// <summary>
    /// Shared timing value: aim-window length, stop time, or length of coroutine tween steps,
    /// depending on the case. Case 38 reuses it as a 0/1 direction flag. SetSpeedAndAtt overwrites
    /// it every frame in many cases.
    /// </summary>
    [Tooltip("敌人待机攻击持续时间")]
    public float standbyAttackTime = 3f;

    /// <summary>
    /// Turns the aiming block on or off. When it is off, aiming cases never rotate toward the
    /// target, but the branches that reset rotation still run.
    /// </summary>
    [Tooltip("敌人待机时间能否瞄准")]
    public bool isMiaozhun = true;

    /// <summary>
    /// Per-frame Lerp fraction is Time.deltaTime times this value, clamped by Mathf.Lerp to at most
    /// 1. At 60 fps and 3 the aim point closes 5% of the gap each frame; at 60 or more it snaps to
    /// the target.
    /// </summary>
    [Tooltip("设置敌人待机瞄准的迟钝率，数值越大越快")]
    public float miaozhunTurnV = 3f;

    #region 设置当前敌人的AI，开启
    /// <summary>
    /// 设置当前敌人的AI
    /// </summary>
    public void SetAI(int n)
    {
        // Only the index changes. isRunOnce, timers and any running tweens or coroutines are left
        // as they are, so the new pattern continues from the current position and state.
        movingAI = n;
    }
    #endregion

    /// <summary>
    /// Runs the selected pattern once per frame. All motion is scaled by Time.deltaTime, apart from
    /// the per-frame speed change in case 3.
    /// </summary>
    void Update()
    {
        // Each case 0–38 calls UpdateAI with its own index, which is the same as passing movingAI.
        // Values outside that range match no case and do nothing.
        switch (movingAI)
        {
            case 0:
                UpdateAI(0);
                break;
            case 1:
                UpdateAI(1);
                break;
            case 2:
                UpdateAI(2);
                break;
            case 3:
                UpdateAI(3);
                break;
            case 4:
                UpdateAI(4);
                break;
            case 5:
                UpdateAI(5);
                break;
            case 6:
                UpdateAI(6);
                break;
            case 7:
                UpdateAI(7);
                break;
            case 8:
                UpdateAI(8);
                break;
            case 9:
                UpdateAI(9);
                break;

            case 10:
                UpdateAI(10);
                break;


            case 11:
                UpdateAI(11);
                break;


            case 12:
                UpdateAI(12);
                break;


            case 13:
                UpdateAI(13);
                break;


            case 14:
                UpdateAI(14);
                break;

            case 15:
                UpdateAI(15);
                break;


            case 16:
                UpdateAI(16);
                break;


            case 17:
                UpdateAI(17);
                break;


            case 18:
                UpdateAI(18);
                break;


            case 19:
                UpdateAI(19);
                break;


            case 20:
                UpdateAI(20);
                break;


            case 21:
                UpdateAI(21);
                break;


            case 22:
                UpdateAI(22);
                break;

            case 23:
                UpdateAI(23);
                break;


            case 24:
                UpdateAI(24);
                break;

            case 25:
                UpdateAI(25);
                break;


            case 26:
                UpdateAI(26);
                break;


            case 27:
                UpdateAI(27);
                break;


            case 28:
                UpdateAI(28);
                break;


            case 29:
                UpdateAI(29);
                break;


            case 30:
                UpdateAI(30);
                break;


            case 31:
                UpdateAI(31);
                break;


            case 32:
                UpdateAI(32);
                break;


            case 33:
                UpdateAI(33);
                break;


            case 34:
                UpdateAI(34);
                break;


            case 35:
                UpdateAI(35);
                break;


            case 36:
                UpdateAI(36);
                break;


            case 37:
                UpdateAI(37);
                break;
            case 38:
                UpdateAI(38);
                break;
        }
    }

    /// <summary>
    /// Each case does its one-time setup under isRunOnce (spawn point, random rolls, coroutine
    /// start), then its per-frame motion. The coroutine's tweens run alongside the Translate calls
    /// made here every frame.
    /// </summary>
    void UpdateAI(int n)
    {
        switch (n)
        {
            // Falls straight down at MoveSpeed from a random point along the top, or from spwanV3.
            case 0:
                if (isRunOnce == false)
                {
                    if (isCustomV3 == true)
                    {
                        initV3 = spwanV3;
                    }
                    else
                    {
                        // x is picked uniformly in [-3, 3] at height 6. z is 0 so the enemy stays
                        // on the gameplay plane.
                        initV3 = new Vector3(Random.Range(-3f, 3f), 6, 0);
                    }
                        
                    transform.position = initV3;
                    isRunOnce = true;
                }
                // Translate works in local space by default, so any Z rotation left on the
                // transform tilts this fall.
                transform.Translate(Vector3.down * Time.deltaTime * MoveSpeed);
                break;

            // Descends, then for standbyAttackTime seconds slows to a fifth of its speed while
            // turning toward the target. After that it resets its rotation and falls at full speed
            // again.
            case 1:
                if (isRunOnce == false)
                {
                    if (isCustomV3 == true)
                    {
                        initV3 = spwanV3;
                    }
                    else
                    {
                        initV3 = new Vector3(Random.Range(-3f, 3f), 6, 0);
                    }
                        
                    transform.position = initV3;
                    // Rolled once, so each spawned enemy opens its aim window at its own random
                    // moment.
                    moToAttTime = Random.Range(0.5f, 3f);
                    isRunOnce = true;
                }
                timer1 += Time.deltaTime;
                // Example: moToAttTime 1.2 and standbyAttackTime 3 give an aim window from 1.2 s
                // to just before 4.2 s of elapsed time. Outside it, the else branch runs.
                if (timer1 >= moToAttTime && timer1 < moToAttTime + standbyAttackTime)
                {
                    // Local down points at the aim point during this window, so this creeping
                    // movement carries the enemy slowly toward the target.
                    transform.Translate(Vector3.down * Time.deltaTime * MoveSpeed * 0.2f);
                    if(G_V_C.gameObjCharacter != null&&isMiaozhun==true)
                    {
                        // x and y are eased separately toward the target, so the aim lags behind a
                        // moving target instead of snapping to it.
                        miaozhunV3.x = Mathf.Lerp(miaozhunV3.x, G_V_C.gameObjCharacter.transform.position.x, Time.deltaTime * miaozhunTurnV);
                        miaozhunV3.y = Mathf.Lerp(miaozhunV3.y, G_V_C.gameObjCharacter.transform.position.y, Time.deltaTime * miaozhunTurnV);
                        // Points from the aim point to the enemy; z is removed so the rotation
                        // stays in the 2D plane before normalizing.
                        Vector3 miaozhunV3Z = transform.position - miaozhunV3;
                        miaozhunV3Z.z = 0;
                        miaozhunV3Z = miaozhunV3Z.normalized;
                        // Setting up away from the aim point makes the enemy's local down face the
                        // target.
                        transform.up = miaozhunV3Z;
                    }
                }
                else
                {
                    transform.Translate(Vector3.down * Time.deltaTime * MoveSpeed);
                    // Snaps back upright outside the window, so the full-speed Translate goes
                    // straight down in world space.
                    transform.rotation = Quaternion.identity;
                }
                break;

            // Fixed speed 1.5 and 8 s window. It spawns in a narrower band than case 1 and, while
            // aiming, weaves left and right instead of creeping.
            case 2:
                // Called every frame, so Inspector values and any earlier change to MoveSpeed or
                // standbyAttackTime are overwritten here.
                SetSpeedAndAtt(1.5f, 8f);
                if (isRunOnce == false)
                {
                    if (isCustomV3 == true)
                    {
                        initV3 = spwanV3;
                    }
                    else
                    {
                        initV3 = new Vector3(Random.Range(-1.5f, 1.5f), 6, 0);
                    }
                        
                    transform.position = initV3;
                    moToAttTime = Random.Range(0.5f, 3f);
                    isRunOnce = true;
                }
                timer1 += Time.deltaTime;
                if (timer1 >= moToAttTime && timer1 < moToAttTime + standbyAttackTime)
                {
                    if (G_V_C.gameObjCharacter != null && isMiaozhun == true)
                    {
                        miaozhunV3.x = Mathf.Lerp(miaozhunV3.x, G_V_C.gameObjCharacter.transform.position.x, Time.deltaTime * miaozhunTurnV);
                        miaozhunV3.y = Mathf.Lerp(miaozhunV3.y, G_V_C.gameObjCharacter.transform.position.y, Time.deltaTime * miaozhunTurnV);
                        Vector3 miaozhunV3Z = transform.position - miaozhunV3;
                        miaozhunV3Z.z = 0;
                        miaozhunV3Z = miaozhunV3Z.normalized;
                        transform.up = miaozhunV3Z;
                    }
                    // timer2 only counts down inside the aim window. The first weave starts on the
                    // window's first frame because timer2 starts at 0.
                    timer2 -= Time.deltaTime;
                    if (timer2 <= 0.0f)
                    {
                        StartCoroutine(LeftAndRight(2.2f));
                        // With MoveSpeed 1.5: each half of LeftAndRight(2.2) lasts 2.2 / 0.75 ≈
                        // 2.93 s, and 4.4 / 0.75 ≈ 5.87 s is exactly both halves, so a new weave
                        // starts just as the previous one ends.
                        timer2 = 4.4f / ( MoveSpeed * 0.5f);
                    }
                }
                else
                {
                    // Outside the window the enemy falls at full speed upright, so no sideways
                    // weave starts there because timer2 is not updated.
                    transform.Translate(Vector3.down * Time.deltaTime * MoveSpeed);
                    transform.rotation = Quaternion.identity;
                }
                break;

            // Falls in world space at MoveSpeed, then after standbyAttackTime keeps lowering the
            // speed until it turns negative, which sends the enemy back upward.
            case 3:
                if (isRunOnce == false)
                {
                    if (isCustomV3 == true)
                    {
                        initV3 = spwanV3;
                    }
                    else
                    {
                        initV3 = new Vector3(Random.Range(-2.6f, 2.6f), 6, 0);
                    }
                    transform.position = initV3;
                    isRunOnce = true;
                }
                timer1 += Time.deltaTime;
                if (timer1 >= standbyAttackTime)
                {
                    // Subtracted once per frame with no deltaTime scaling, so the rate depends on
                    // frame rate. At 60 fps a speed of 1 reaches 0 after 50 frames, about 0.83 s.
                    MoveSpeed -= 0.02f;
                }
                // Sets the world position directly with z 0, so rotation and local axes do not
                // affect this case.
                transform.position = new Vector3(transform.position.x, transform.position.y - MoveSpeed * Time.deltaTime, 0);
                break;

            // Enters from below the screen on a random side and drifts sideways with an eased
            // offset while a tween pulls it to a height.
            case 4:
                SetSpeedAndAtt(1.8f, 8f);
                if (isRunOnce == false)
                {
                    // The integer overload excludes its maximum, so rsNum is 0 or 1. It picks the
                    // side and the matching mirrored path.
                    int rsNum = Random.Range(0, 2);
                    if (isCustomV3 == true)
                    {
                        initV3 = spwanV3;
                        transform.position = initV3;
                        // With a custom spawn, the random roll still chooses between the rightward
                        // path 0 and the leftward path 1.
                        StartCoroutine(quxianAI(rsNum));
                    }
                    else if (rsNum == 0)
                    {
                        initV3 = new Vector3(-4.5f, -5, 0);
                        transform.position = initV3;
                        StartCoroutine(quxianAI(0));
                    }
                    else
                    {
                        initV3 = new Vector3(4.5f, -5, 0);
                        transform.position = initV3;
                        StartCoroutine(quxianAI(1));
                    }
                        
                    isRunOnce = true;
                }
                // Runs together with path 0/1, whose DOMoveY tween drives y toward an absolute
                // height of 1.3–2.5 over standbyAttackTime.
                transform.Translate(Vector3.down * Time.deltaTime * MoveSpeed);
                break;

            // Appears at the left or right edge at a random height. It flies along its local up
            // while path 2 or 3 rotates it through a turn.
            case 5:
                SetSpeedAndAtt(2f, 4f);
                if (isRunOnce == false)
                {
                    int rsNum = Random.Range(0, 2);
                    if (isCustomV3 == true)
                    {
                        initV3 = spwanV3;
                        transform.position = initV3;
                        StartCoroutine(quxianAI(2 + rsNum));
                    }
                    else if (rsNum == 0)
                    {
                        initV3 = new Vector3(-4f, Random.Range(-0.5f, 1f), 0);
                        transform.position = initV3;
                        StartCoroutine(quxianAI(2));
                    }
                    else
                    {
                        initV3 = new Vector3(4f, Random.Range(-0.5f, 1f), 0);
                        transform.position = initV3;
                        StartCoroutine(quxianAI(3));
                    }
                        
                    isRunOnce = true;
                }
                // Uses local up, unlike most cases. At angle θ the heading is (−sin θ, cos θ), so
                // −45 from the left edge heads up and to the right.
                transform.Translate(Vector3.up * Time.deltaTime * MoveSpeed);
                break;

            // Falls from the top, and after half of standbyAttackTime turns to ±75 degrees so it
            // peels off sideways.
            case 6:
                SetSpeedAndAtt(2.5f, 3f);
                if (isRunOnce == false)
                {
                    int rsNum = Random.Range(0, 2);
                    if (isCustomV3 == true)
                    {
                        initV3 = spwanV3;
                        transform.position = initV3;
                        StartCoroutine(quxianAI(4 + rsNum));
                    }
                    else if (rsNum == 0)
                    {
                        // Local down at angle θ points along (sin θ, −cos θ). Path 4 turns to −75,
                        // about (−0.97, −0.26), heading mostly left, so this side spawns right of
                        // centre. Path 5 mirrors it.
                        initV3 = new Vector3(Random.Range(-2f, 3f), 6, 0);
                        transform.position = initV3;
                        StartCoroutine(quxianAI(4));
                    }
                    else
                    {
                        initV3 = new Vector3(Random.Range(-3f, 2f), 6, 0);
                        transform.position = initV3;
                        StartCoroutine(quxianAI(5));
                    }
                        
                    isRunOnce = true;
                }
                transform.Translate(Vector3.down * Time.deltaTime * MoveSpeed);
                break;

            // Falls from the upper half while path 6 or 7 slides it 1–4 units right or left over
            // standbyAttackTime.
            case 7:
                SetSpeedAndAtt(3f, 4f);
                if (isRunOnce == false)
                {
                    int rsNum = Random.Range(0, 2);
                    if (isCustomV3 == true)
                    {
                        initV3 = spwanV3;
                        transform.position = initV3;
                        StartCoroutine(quxianAI(6 + rsNum));
                    }
                    else if (rsNum == 0)
                    {
                        initV3 = new Vector3(Random.Range(-4.5f, 0), 6, 0);
                        transform.position = initV3;
                        StartCoroutine(quxianAI(6));
                    }
                    else
                    {
                        initV3 = new Vector3(Random.Range(4.5f, 0), 6, 0);
                        transform.position = initV3;
                        StartCoroutine(quxianAI(7));
                    }
                        
                    isRunOnce = true;
                }
                transform.Translate(Vector3.down * Time.deltaTime * MoveSpeed);
                break;

            // Enters from the left or right edge high up. Paths 8 and 9 turn it through ±75 and
            // then ±160 degrees, curving it across and back upward.
            case 8:
                SetSpeedAndAtt(2f, 4f);
                if (isRunOnce == false)
                {
                    int rsNum = Random.Range(0, 2);
                    if (isCustomV3 == true)
                    {
                        initV3 = spwanV3;
                        transform.position = initV3;
                        StartCoroutine(quxianAI(8 + rsNum));
                    }
                    else if (rsNum == 0)
                    {
                        initV3 = new Vector3(-4.5f, Random.Range(0f, 6f), 0);
                        transform.position = initV3;
                        StartCoroutine(quxianAI(8));
                    }
                    else
                    {
                        initV3 = new Vector3(4.5f, Random.Range(0f, 6f), 0);
                        transform.position = initV3;
                        StartCoroutine(quxianAI(9));
                    }

                    isRunOnce = true;
                }
                transform.Translate(Vector3.down * Time.deltaTime * MoveSpeed);
                break;

            // Enters from an edge near the top and turns 45 degrees in half a second, so it
            // crosses diagonally downward.
            case 9:
                SetSpeedAndAtt(2.5f, 2.5f);
                if (isRunOnce == false)
                {
                    int rsNum = Random.Range(0, 2);
                    if (isCustomV3 == true)
                    {
                        initV3 = spwanV3;
                        transform.position = initV3;
                        StartCoroutine(quxianAI(10 + rsNum));
                    }
                    else if (rsNum == 0)
                    {
                        initV3 = new Vector3(-4.5f, Random.Range(3f, 7f), 0);
                        transform.position = initV3;
                        StartCoroutine(quxianAI(10));
                    }
                    else
                    {
                        initV3 = new Vector3(4.5f, Random.Range(3f, 7f), 0);
                        transform.position = initV3;
                        StartCoroutine(quxianAI(11));
                    }

                    isRunOnce = true;
                }
                transform.Translate(Vector3.down * Time.deltaTime * MoveSpeed);
                break;

            // Falls from the left or right of the top. After a quarter of standbyAttackTime it
            // turns to ±135, which reverses it into a diagonal climb.
            case 10:
                SetSpeedAndAtt(2f, 4f);
                if (isRunOnce == false)
                {
                    int rsNum = Random.Range(0, 2);
                    if (isCustomV3 == true)
                    {
                        initV3 = spwanV3;
                        transform.position = initV3;
                        StartCoroutine(quxianAI(12 + rsNum));
                    }
                    else if (rsNum == 0)
                    {
                        initV3 = new Vector3(Random.Range(-4f, -1f), 6, 0);
                        transform.position = initV3;
                        StartCoroutine(quxianAI(12));
                    }
                    else
                    {
                        initV3 = new Vector3(Random.Range(1f, 4f), 6, 0);
                        transform.position = initV3;
                        StartCoroutine(quxianAI(13));
                    }
                        
                    isRunOnce = true;
                }
                transform.Translate(Vector3.down * Time.deltaTime * MoveSpeed);
                break;

            // Slow fall from an edge. Paths 14 and 15 swing x inward by 4.5 and then back out by 6
            // with InOutCubic easing.
            case 11:
                SetSpeedAndAtt(0.5f, 12f);
                if (isRunOnce == false)
                {
                    int rsNum = Random.Range(0, 2);
                    if (isCustomV3 == true)
                    {
                        initV3 = spwanV3;
                        transform.position = initV3;
                        StartCoroutine(quxianAI(14 + rsNum));
                    }
                    else if (rsNum == 0)
                    {
                        initV3 = new Vector3(-4.5f, Random.Range(0f, 3), 0);
                        transform.position = initV3;
                        StartCoroutine(quxianAI(14));
                    }
                    else
                    {
                        initV3 = new Vector3(4.5f, Random.Range(0f, 3), 0);
                        transform.position = initV3;
                        StartCoroutine(quxianAI(15));
                    }

                    isRunOnce = true;
                }
                transform.Translate(Vector3.down * Time.deltaTime * MoveSpeed);
                break;

            // Falls from the upper left. Path 16's rotation targets of 180, 270, 360 and 45 turn
            // the heading up, left, down and then down-right, which loops the enemy.
            case 12:
                SetSpeedAndAtt(3f, 6f);
                if (isRunOnce == false)
                {
                    if (isCustomV3 == true)
                    {
                        initV3 = spwanV3;
                        transform.position = initV3;
                    }
                    else
                    {
                        initV3 = new Vector3(-2.5f, 6, 0);
                        transform.position = initV3;
                    }
                    StartCoroutine(quxianAI(16));
                    isRunOnce = true;
                }
                transform.Translate(Vector3.down * Time.deltaTime * MoveSpeed);
                break;

            // Mirror of case 12, spawning upper right and using the negated angles of path 17.
            case 13:
                SetSpeedAndAtt(3f, 6f);
                if (isRunOnce == false)
                {
                    if (isCustomV3 == true)
                    {
                        initV3 = spwanV3;
                        transform.position = initV3;
                    }
                    else
                    {
                        initV3 = new Vector3(2.5f, 6, 0);
                        transform.position = initV3;
                    }
                    StartCoroutine(quxianAI(17));
                    isRunOnce = true;
                }
                transform.Translate(Vector3.down * Time.deltaTime * MoveSpeed);
                break;

            // Spawns at the left edge. Path 18 turns it to 90 within 0.2 s so it travels right,
            // then down, left and finally up.
            case 14:
                SetSpeedAndAtt(2.5f, 6f);
                if (isRunOnce == false)
                {
                    if (isCustomV3 == true)
                    {
                        initV3 = spwanV3;
                        transform.position = initV3;
                    }
                    else
                    {
                        initV3 = new Vector3(-4.5f, 5, 0);
                        transform.position = initV3;
                    }
                    StartCoroutine(quxianAI(18));
                    isRunOnce = true;
                }
                transform.Translate(Vector3.down * Time.deltaTime * MoveSpeed);
                break;

            // Spawns upper right. Path 19 starts at −55, heading down-left, then steps the angle
            // through 90, 180 and 270.
            case 15:
                SetSpeedAndAtt(3f, 8f);
                if (isRunOnce == false)
                {
                    if (isCustomV3 == true)
                    {
                        initV3 = spwanV3;
                        transform.position = initV3;
                    }
                    else
                    {
                        initV3 = new Vector3(4.5f, 7, 0);
                        transform.position = initV3;
                    }
                    StartCoroutine(quxianAI(19));
                    isRunOnce = true;
                }
                transform.Translate(Vector3.down * Time.deltaTime * MoveSpeed);
                break;

            // Falls from the top centre. Path 20 turns it up after a third of standbyAttackTime,
            // then to 330 (down-left), then to 485, which is the same heading as 125 (up-right).
            case 16:
                SetSpeedAndAtt(2.5f, 3f);
                if (isRunOnce == false)
                {
                    if (isCustomV3 == true)
                    {
                        initV3 = spwanV3;
                        transform.position = initV3;
                    }
                    else
                    {
                        initV3 = new Vector3(0, 6, 0);
                        transform.position = initV3;
                    }
                    StartCoroutine(quxianAI(20));
                    isRunOnce = true;
                }
                transform.Translate(Vector3.down * Time.deltaTime * MoveSpeed);
                break;

            // Mirror of case 16 using path 21's negated angles.
            case 17:
                SetSpeedAndAtt(2.5f, 6f);
                if (isRunOnce == false)
                {
                    if (isCustomV3 == true)
                    {
                        initV3 = spwanV3;
                        transform.position = initV3;
                    }
                    else
                    {
                        initV3 = new Vector3(0, 6, 0);
                        transform.position = initV3;
                    }
                    StartCoroutine(quxianAI(21));
                    isRunOnce = true;
                }
                transform.Translate(Vector3.down * Time.deltaTime * MoveSpeed);
                break;

            // Spawns top right. Path 22 heads down-left at −45, then right at 90, then up-right at
            // −225 and up-left at −135.
            case 18:
                SetSpeedAndAtt(3f, 6f);
                if (isRunOnce == false)
                {
                    if (isCustomV3 == true)
                    {
                        initV3 = spwanV3;
                        transform.position = initV3;
                    }
                    else
                    {
                        initV3 = new Vector3(4.5f, 6, 0);
                        transform.position = initV3;
                    }
                    StartCoroutine(quxianAI(22));
                    isRunOnce = true;
                }
                transform.Translate(Vector3.down * Time.deltaTime * MoveSpeed);
                break;

            // Spawns top left. Path 23 heads down-right at 30, then right, left and finally
            // straight down at 360.
            case 19:
                SetSpeedAndAtt(3f, 8f);
                if (isRunOnce == false)
                {
                    if (isCustomV3 == true)
                    {
                        initV3 = spwanV3;
                        transform.position = initV3;
                    }
                    else
                    {
                        initV3 = new Vector3(-4.5f, 6, 0);
                        transform.position = initV3;
                    }
                    StartCoroutine(quxianAI(23));
                    isRunOnce = true;
                }
                transform.Translate(Vector3.down * Time.deltaTime * MoveSpeed);
                break;

            // Spawns at the left edge. Path 24 sets 90 almost at once (right), then 0 (down), then
            // 270 (left).
            case 20:
                SetSpeedAndAtt(2.5f, 6f);
                if (isRunOnce == false)
                {
                    if (isCustomV3 == true)
                    {
                        initV3 = spwanV3;
                        transform.position = initV3;
                    }
                    else
                    {
                        initV3 = new Vector3(-4.5f, 5, 0);
                        transform.position = initV3;
                    }
                    StartCoroutine(quxianAI(24));
                    isRunOnce = true;
                }
                transform.Translate(Vector3.down * Time.deltaTime * MoveSpeed);
                break;

            // Mirror of case 20 from the right edge with path 25's negated angles.
            case 21:
                SetSpeedAndAtt(2.5f, 6f);
                if (isRunOnce == false)
                {
                    if (isCustomV3 == true)
                    {
                        initV3 = spwanV3;
                        transform.position = initV3;
                    }
                    else
                    {
                        initV3 = new Vector3(4.5f, 5, 0);
                        transform.position = initV3;
                    }
                    StartCoroutine(quxianAI(25));
                    isRunOnce = true;
                }
                transform.Translate(Vector3.down * Time.deltaTime * MoveSpeed);
                break;

            // Spawns below the left of the screen. Path 26 turns it to 170 within 0.2 s so local
            // down points almost straight up, then 0 drops it, then −165 lifts it up and to the
            // left.
            case 22:
                SetSpeedAndAtt(3f, 10f);
                if (isRunOnce == false)
                {
                    if (isCustomV3 == true)
                    {
                        initV3 = spwanV3;
                        transform.position = initV3;
                    }
                    else
                    {
                        initV3 = new Vector3(-4.2f, -5, 0);
                        transform.position = initV3;
                    }
                    StartCoroutine(quxianAI(26));
                    isRunOnce = true;
                }
                transform.Translate(Vector3.down * Time.deltaTime * MoveSpeed);
                break;

            // Mirror of case 22 from below on the right, using 190 and 165 in path 27.
            case 23:
                SetSpeedAndAtt(3f, 10f);
                if (isRunOnce == false)
                {
                    if (isCustomV3 == true)
                    {
                        initV3 = spwanV3;
                        transform.position = initV3;
                    }
                    else
                    {
                        initV3 = new Vector3(4.2f, -5, 0);
                        transform.position = initV3;
                    }
                    StartCoroutine(quxianAI(27));
                    isRunOnce = true;
                }
                transform.Translate(Vector3.down * Time.deltaTime * MoveSpeed);
                break;

            // Rises slowly from the lower left along local up while path 28 zigzags x by +5, −3,
            // +6, −3. From −4.5 that visits 0.5, −2.5, 3.5 and back to 0.5.
            case 24:
                SetSpeedAndAtt(0.8f, 10f);
                if (isRunOnce == false)
                {
                    if (isCustomV3 == true)
                    {
                        initV3 = spwanV3;
                        transform.position = initV3;
                    }
                    else
                    {
                        initV3 = new Vector3(-4.5f, -4, 0);
                        transform.position = initV3;
                    }
                    StartCoroutine(quxianAI(28));
                    isRunOnce = true;
                }
                transform.Translate(Vector3.up * Time.deltaTime * MoveSpeed);
                break;

            // Mirror of case 24 from the lower right with path 29's opposite offsets.
            case 25:
                SetSpeedAndAtt(0.8f, 10f);
                if (isRunOnce == false)
                {
                    if (isCustomV3 == true)
                    {
                        initV3 = spwanV3;
                        transform.position = initV3;
                    }
                    else
                    {
                        initV3 = new Vector3(4.5f, -4, 0);
                        transform.position = initV3;
                    }
                    StartCoroutine(quxianAI(29));
                    isRunOnce = true;
                }
                transform.Translate(Vector3.up * Time.deltaTime * MoveSpeed);
                break;

            // Falls from upper left while path 30 shifts x by +3, −2, +5, −4. It aims at the
            // target during its window, and because it translates along local down, it moves
            // toward the target while aiming.
            case 26:
                SetSpeedAndAtt(0.8f, 8f);
                if (isRunOnce == false)
                {
                    if (isCustomV3 == true)
                    {
                        initV3 = spwanV3;
                        transform.position = initV3;
                    }
                    else
                    {
                        initV3 = new Vector3(-3.5f, 6, 0);
                        transform.position = initV3;
                    }
                    StartCoroutine(quxianAI(30));
                    isRunOnce = true;
                }
                // moToAttTime is not rolled here, so the window opens at its current value. With
                // the defaults it runs from 3 s to 11 s, since standbyAttackTime is 8.
                timer1 += Time.deltaTime;
                if (timer1 >= moToAttTime && timer1 < moToAttTime + standbyAttackTime)
                {
                    if (G_V_C.gameObjCharacter != null && isMiaozhun == true)
                    {
                        miaozhunV3.x = Mathf.Lerp(miaozhunV3.x, G_V_C.gameObjCharacter.transform.position.x, Time.deltaTime * miaozhunTurnV);
                        miaozhunV3.y = Mathf.Lerp(miaozhunV3.y, G_V_C.gameObjCharacter.transform.position.y, Time.deltaTime * miaozhunTurnV);
                        Vector3 miaozhunV3Z = transform.position - miaozhunV3;
                        miaozhunV3Z.z = 0;
                        miaozhunV3Z = miaozhunV3Z.normalized;
                        transform.up = miaozhunV3Z;
                    }
                }
                else
                {
                    transform.rotation = Quaternion.identity;
                }
                // Full-speed movement in every phase. Inside the window this follows the aim
                // direction; outside it goes straight down after the rotation reset.
                transform.Translate(Vector3.down * Time.deltaTime * MoveSpeed);
                break;

            // Mirror of case 26, spawning upper right with path 31's opposite x offsets.
            case 27:
                SetSpeedAndAtt(0.8f, 8f);
                if (isRunOnce == false)
                {
                    if (isCustomV3 == true)
                    {
                        initV3 = spwanV3;
                        transform.position = initV3;
                    }
                    else
                    {
                        initV3 = new Vector3(3.5f, 6, 0);
                        transform.position = initV3;
                    }
                    StartCoroutine(quxianAI(31));
                    isRunOnce = true;
                }
                timer1 += Time.deltaTime;
                if (timer1 >= moToAttTime && timer1 < moToAttTime + standbyAttackTime)
                {
                    if (G_V_C.gameObjCharacter != null && isMiaozhun == true)
                    {
                        miaozhunV3.x = Mathf.Lerp(miaozhunV3.x, G_V_C.gameObjCharacter.transform.position.x, Time.deltaTime * miaozhunTurnV);
                        miaozhunV3.y = Mathf.Lerp(miaozhunV3.y, G_V_C.gameObjCharacter.transform.position.y, Time.deltaTime * miaozhunTurnV);
                        Vector3 miaozhunV3Z = transform.position - miaozhunV3;
                        miaozhunV3Z.z = 0;
                        miaozhunV3Z = miaozhunV3Z.normalized;
                        transform.up = miaozhunV3Z;
                    }
                }
                else
                {
                    transform.rotation = Quaternion.identity;
                }
                transform.Translate(Vector3.down * Time.deltaTime * MoveSpeed);
                break;

            // Rises from the left edge at the Inspector speed. Path 32 tilts it to −60, heading
            // up-right, then eases to −30.
            case 28:
                if (isRunOnce == false)
                {
                    if (isCustomV3 == true)
                    {
                        initV3 = spwanV3;
                        transform.position = initV3;
                    }
                    else
                    {
                        initV3 = new Vector3(-4f, -0.5f, 0);
                        transform.position = initV3;
                    }
                    StartCoroutine(quxianAI(32));
                    isRunOnce = true;
                }
                transform.Translate(Vector3.up * Time.deltaTime * MoveSpeed);
                break;

            // Mirror of case 28 from the right edge with positive angles.
            case 29:
                if (isRunOnce == false)
                {
                    if (isCustomV3 == true)
                    {
                        initV3 = spwanV3;
                        transform.position = initV3;
                    }
                    else
                    {
                        initV3 = new Vector3(4f, -0.5f, 0);
                        transform.position = initV3;
                    }
                    StartCoroutine(quxianAI(33));
                    isRunOnce = true;
                }
                transform.Translate(Vector3.up * Time.deltaTime * MoveSpeed);
                break;

            // Slow fall from upper left while path 34 swings x by +3, −4, +5, −5 with InOutCubic,
            // each step a quarter of standbyAttackTime (2.5 s at 10).
            case 30:
                SetSpeedAndAtt(1f, 10f);
                if (isRunOnce == false)
                {
                    if (isCustomV3 == true)
                    {
                        initV3 = spwanV3;
                        transform.position = initV3;
                    }
                    else
                    {
                        initV3 = new Vector3(-2f, 6, 0);
                        transform.position = initV3;
                    }
                    StartCoroutine(quxianAI(34));
                    isRunOnce = true;
                }
                transform.Translate(Vector3.down * Time.deltaTime * MoveSpeed);
                break;

            // Mirror of case 30 from upper right with path 35's opposite swings.
            case 31:
                SetSpeedAndAtt(1f, 10f);
                if (isRunOnce == false)
                {
                    if (isCustomV3 == true)
                    {
                        initV3 = spwanV3;
                        transform.position = initV3;
                    }
                    else
                    {
                        initV3 = new Vector3(2f, 6, 0);
                        transform.position = initV3;
                    }
                    StartCoroutine(quxianAI(35));
                    isRunOnce = true;
                }
                transform.Translate(Vector3.down * Time.deltaTime * MoveSpeed);
                break;

            // Aims from the first frame until standbyAttackTime (8 s), moving toward the target,
            // then rights itself and falls. Path 36 slides x by +4 and then −6.
            case 32:
                SetSpeedAndAtt(1f, 8f);
                if (isRunOnce == false)
                {
                    if (isCustomV3 == true)
                    {
                        initV3 = spwanV3;
                        transform.position = initV3;
                    }
                    else
                    {
                        initV3 = new Vector3(-1.5f, 6, 0);
                        transform.position = initV3;
                    }
                    StartCoroutine(quxianAI(36));
                    isRunOnce = true;
                }
                timer1 += Time.deltaTime;
                // No start delay here, unlike cases 1 and 26: the window is [0,
                // standbyAttackTime).
                if (timer1 < standbyAttackTime)
                {
                    if (G_V_C.gameObjCharacter != null && isMiaozhun == true)
                    {
                        miaozhunV3.x = Mathf.Lerp(miaozhunV3.x, G_V_C.gameObjCharacter.transform.position.x, Time.deltaTime * miaozhunTurnV);
                        miaozhunV3.y = Mathf.Lerp(miaozhunV3.y, G_V_C.gameObjCharacter.transform.position.y, Time.deltaTime * miaozhunTurnV);
                        Vector3 miaozhunV3Z = transform.position - miaozhunV3;
                        miaozhunV3Z.z = 0;
                        miaozhunV3Z = miaozhunV3Z.normalized;
                        transform.up = miaozhunV3Z;
                    }
                }
                else
                {
                    transform.rotation = Quaternion.identity;
                }
                transform.Translate(Vector3.down * Time.deltaTime * MoveSpeed);
                break;

            // Mirror of case 32 from the right with path 37's opposite slides.
            case 33:
                SetSpeedAndAtt(1f, 8f);
                if (isRunOnce == false)
                {
                    if (isCustomV3 == true)
                    {
                        initV3 = spwanV3;
                        transform.position = initV3;
                    }
                    else
                    {
                        initV3 = new Vector3(1.5f, 6, 0);
                        transform.position = initV3;
                    }
                    StartCoroutine(quxianAI(37));
                    isRunOnce = true;
                }
                timer1 += Time.deltaTime;
                if (timer1 < standbyAttackTime)
                {
                    if (G_V_C.gameObjCharacter != null && isMiaozhun == true)
                    {
                        miaozhunV3.x = Mathf.Lerp(miaozhunV3.x, G_V_C.gameObjCharacter.transform.position.x, Time.deltaTime * miaozhunTurnV);
                        miaozhunV3.y = Mathf.Lerp(miaozhunV3.y, G_V_C.gameObjCharacter.transform.position.y, Time.deltaTime * miaozhunTurnV);
                        Vector3 miaozhunV3Z = transform.position - miaozhunV3;
                        miaozhunV3Z.z = 0;
                        miaozhunV3Z = miaozhunV3Z.normalized;
                        transform.up = miaozhunV3Z;
                    }
                }
                else
                {
                    transform.rotation = Quaternion.identity;
                }
                transform.Translate(Vector3.down * Time.deltaTime * MoveSpeed);
                break;

            // Descends for 5 s, then holds position. It aims every frame and repeats a left-right
            // sweep, with standbyAttackTime setting both the sweep width and its timing.
            case 34:
                if (isRunOnce == false)
                {
                    if (isCustomV3 == true)
                    {
                        initV3 = spwanV3;
                    }
                    else
                    {
                        // The start x of −standbyAttackTime/4 centres the sweep. With 3, it spawns
                        // at x −0.75, sweeps +1.5 to 0.75 and returns, so it stays symmetric about
                        // x = 0.
                        initV3 = new Vector3(standbyAttackTime * (-0.25f), 8, 0);
                    }
                    transform.position = initV3;
                    // Rolled but not read in this case.
                    moToAttTime = Random.Range(0.5f, 3f);
                    isRunOnce = true;
                }
                timer1 += Time.deltaTime;
                // Setting speed to 0 ends the descent for good. The Translate below then moves
                // nothing, and the tweens remain the only source of motion.
                if (timer1 > 5)
                {
                    MoveSpeed = 0;
                }
                transform.Translate(Vector3.down * Time.deltaTime * MoveSpeed);
                if (G_V_C.gameObjCharacter != null && isMiaozhun == true)
                {
                    miaozhunV3.x = Mathf.Lerp(miaozhunV3.x, G_V_C.gameObjCharacter.transform.position.x, Time.deltaTime * miaozhunTurnV);
                    miaozhunV3.y = Mathf.Lerp(miaozhunV3.y, G_V_C.gameObjCharacter.transform.position.y, Time.deltaTime * miaozhunTurnV);
                    Vector3 miaozhunV3Z = transform.position - miaozhunV3;
                    miaozhunV3Z.z = 0;
                    miaozhunV3Z = miaozhunV3Z.normalized;
                    transform.up = miaozhunV3Z;
                }
                // timer2 = 2 × standbyAttackTime matches the two tween halves of LeftAndRightBOSS,
                // each standbyAttackTime long, so sweeps run back to back.
                timer2 -= Time.deltaTime;
                if (timer2 <= 0.0f)
                {
                    StartCoroutine(LeftAndRightBOSS(standbyAttackTime / 2));
                    // The first sweep starts on frame one because timer2 starts at 0, while the
                    // enemy is still descending.
                    timer2 = 2f * standbyAttackTime;
                }
                break;

            // Like case 34, but it spawns at the top centre and repeats the four-step FourMoveBOSS
            // manoeuvre instead of a two-step sweep.
            case 35:
                if (isRunOnce == false)
                {
                    if (isCustomV3 == true)
                    {
                        initV3 = spwanV3;
                    }
                    else
                    {
                        initV3 = new Vector3(0, 6, 0);
                    }
                    transform.position = initV3;
                    moToAttTime = Random.Range(0.5f, 3f);
                    isRunOnce = true;
                }
                timer1 += Time.deltaTime;
                if (timer1 > 5)
                {
                    MoveSpeed = 0;
                }
                transform.Translate(Vector3.down * Time.deltaTime * MoveSpeed);
                if (G_V_C.gameObjCharacter != null && isMiaozhun == true)
                {
                    miaozhunV3.x = Mathf.Lerp(miaozhunV3.x, G_V_C.gameObjCharacter.transform.position.x, Time.deltaTime * miaozhunTurnV);
                    miaozhunV3.y = Mathf.Lerp(miaozhunV3.y, G_V_C.gameObjCharacter.transform.position.y, Time.deltaTime * miaozhunTurnV);
                    Vector3 miaozhunV3Z = transform.position - miaozhunV3;
                    miaozhunV3Z.z = 0;
                    miaozhunV3Z = miaozhunV3Z.normalized;
                    transform.up = miaozhunV3Z;
                }
                timer2 -= Time.deltaTime;
                if (timer2 <= 0.0f)
                {
                    StartCoroutine(FourMoveBOSS(standbyAttackTime / 2));
                    // Four steps of standbyAttackTime each give this period. The X offsets −py,
                    // +py, +py, −py sum to zero, so the enemy ends each cycle at its starting x.
                    timer2 = 4f * standbyAttackTime;
                }
                break;

            // Hovers between random points. Every standbyAttackTime (4 s) it picks a new goal in
            // initV3 and moves toward it in world space at 3 units per second, aiming at the
            // target throughout.
            case 36:
                SetSpeedAndAtt(3f, 4f);
                if (isRunOnce == false)
                {
                    if (isCustomV3 == true)
                    {
                        initV3 = spwanV3;
                    }
                    else
                    {
                        initV3 = new Vector3(0f, 6, 0);
                    }
                    transform.position = initV3;
                    moToAttTime = Random.Range(0.5f, 3f);
                    isRunOnce = true;
                }
                // MoveTowards stops exactly at initV3. The farthest pair of goals, about 9.3 units
                // apart, takes about 3.1 s, so each goal is reached before the next is picked.
                transform.position = Vector3.MoveTowards(transform.position, initV3, MoveSpeed * Time.deltaTime);
                if (G_V_C.gameObjCharacter != null && isMiaozhun == true)
                {
                    miaozhunV3.x = Mathf.Lerp(miaozhunV3.x, G_V_C.gameObjCharacter.transform.position.x, Time.deltaTime * miaozhunTurnV);
                    miaozhunV3.y = Mathf.Lerp(miaozhunV3.y, G_V_C.gameObjCharacter.transform.position.y, Time.deltaTime * miaozhunTurnV);
                    Vector3 miaozhunV3Z = transform.position - miaozhunV3;
                    miaozhunV3Z.z = 0;
                    miaozhunV3Z = miaozhunV3Z.normalized;
                    transform.up = miaozhunV3Z;
                }
                else
                {
                    // Unlike the other aiming cases, it turns upright whenever there is no target
                    // or aiming is off.
                    transform.rotation = Quaternion.identity;
                }
                timer1 += Time.deltaTime;
                // Resetting timer1 makes this a repeating cycle rather than a one-time window.
                if (timer1 >= standbyAttackTime)
                {
                    AIMoveEverywhere();
                    timer1 = 0;
                }
                break;

            // Falls until standbyAttackTime has passed, then stops in place for good. It uses the
            // Inspector values because it never calls SetSpeedAndAtt.
            case 37:
                if (isRunOnce == false)
                {
                    if (isCustomV3 == true)
                    {
                        initV3 = spwanV3;
                    }
                    else
                    {
                        initV3 = new Vector3(1, 8, 0);
                    }
                    transform.position = initV3;
                    isRunOnce = true;
                }
                timer1 += Time.deltaTime;
                if (timer1 > standbyAttackTime)
                {
                    MoveSpeed = 0;
                }
                transform.Translate(Vector3.down * Time.deltaTime * MoveSpeed);
                break;

            // Spawns on the left or right at height 2 and hands all per-frame motion to Pmove.
            // standbyAttackTime serves as the direction flag.
            case 38:
                if (isRunOnce == false)
                {
                    int rsNum = Random.Range(0, 2);
                    if (isCustomV3 == true)
                    {
                        initV3 = spwanV3;
                        transform.position = initV3;
                        // standbyAttackTime is overwritten with 0 or 1 here. Any Inspector timing
                        // value is lost, and Pmove reads it as a direction.
                        standbyAttackTime = rsNum;
                    }
                    else if (rsNum == 0)
                    {
                        initV3 = new Vector3(-3.6f, 2, 0);
                        transform.position = initV3;
                        standbyAttackTime = 0;
                    }
                    else
                    {
                        initV3 = new Vector3(3.6f, 2, 0);
                        transform.position = initV3;
                        standbyAttackTime = 1;
                    }

                    isRunOnce = true;
                }
                // Called every frame after setup. The left spawn (flag 0) moves right and the
                // right spawn (flag 1) moves left.
                Pmove(standbyAttackTime);
                break;
        }
    }
    /// <summary>
    /// 四选一的移动参数选择
    /// </summary>
    /// <param name="n">0:moveX(InOutQuad),1:moveX(InOutCubic),2:rotateZ,3:moveY</param>
    /// <param name="d">移动距离或旋转角度</param>
    /// <param name="s">持续时间</param>
    void TweenMove(int n,float d, float s)
    {
        // X moves use SetRelative, so d is an offset. The Y move and the rotation are absolute
        // targets: a world height and a local Z angle. Any n outside 0–3 does nothing, and tweens
        // already running are not stopped here.
        switch (n)
        {
            case 0:
                // InOutQuad eases the sideways offset in and out, so the enemy starts and stops
                // smoothly while Translate keeps running.
                transform.DOMoveX(d,s).SetEase(Ease.InOutQuad).SetRelative();
                break;
            case 1:
                transform.DOMoveX(d, s).SetEase(Ease.InOutCubic).SetRelative();
                break;
            case 2:
                // Sets the absolute Z angle, which steers every pattern that moves with Translate
                // along a local axis.
                transform.DOLocalRotate(new Vector3(0, 0, d), s);
                break;
            case 3:
                // Without SetRelative the enemy is pulled to world height d, whatever its current
                // y.
                transform.DOMoveY(d, s);
                break;
        }
    }

    /// <summary>
    /// Shifts right by py and then back by py, each half taking py / (MoveSpeed × 0.5) seconds. It
    /// is timed so that case 2's timer2 reload covers both halves.
    /// </summary>
    IEnumerator LeftAndRight(float py)
    {
        TweenMove(0, py, py / (MoveSpeed * 0.5f));
        yield return new WaitForSeconds(py / (MoveSpeed * 0.5f));
        TweenMove(0, -py, py / (MoveSpeed * 0.5f));
    }

    /// <summary>
    /// Shifts by py and back, each half standbyAttackTime long. Case 34 passes standbyAttackTime/2,
    /// so width and timing both scale with that one value.
    /// </summary>
    IEnumerator LeftAndRightBOSS(float py)
    {
        TweenMove(0, py, standbyAttackTime);
        yield return new WaitForSeconds(standbyAttackTime);
        TweenMove(0, - py, standbyAttackTime);
    }

    /// <summary>
    /// Four steps of standbyAttackTime each. X moves by −py, +py, +py, −py while Y is pulled to
    /// absolute heights 2.5, 1, 2.5 and 4, which traces a closed loop around the boss's start.
    /// </summary>
    IEnumerator FourMoveBOSS(float py)
    {
        TweenMove(0, -py, standbyAttackTime);
        TweenMove(3, 2.5f, standbyAttackTime);
        yield return new WaitForSeconds(standbyAttackTime);
        TweenMove(0, py, standbyAttackTime);
        TweenMove(3, 1, standbyAttackTime);
        yield return new WaitForSeconds(standbyAttackTime);
        TweenMove(0, py, standbyAttackTime);
        TweenMove(3, 2.5f, standbyAttackTime);
        yield return new WaitForSeconds(standbyAttackTime);
        TweenMove(0, -py, standbyAttackTime);
        TweenMove(3, 4, standbyAttackTime);
        yield return new WaitForSeconds(standbyAttackTime);
    }

    /// <summary>
    /// Picks the next goal for case 36, uniformly in x [−3, 3] and y [−2.6, 4.5], with z 0.
    /// </summary>
    void AIMoveEverywhere()
    {
        float rsX = Random.Range(-3f, 3f);
        float rsY = Random.Range(-2.6f, 4.5f);
        initV3 = new Vector3(rsX, rsY, 0);
    }
    
    /// <summary>
    /// Moves sideways at MoveSpeed while bobbing: 0.5 s up at twice MoveSpeed, then 0.5 s down at
    /// the same speed, so height returns to about where each cycle began.
    /// </summary>
    void Pmove(float st)
    {
        // Any st other than 0 or 1 gives no sideways motion; only the bob remains.
        if (st == 0)
        {
            transform.Translate(Vector3.right * MoveSpeed * Time.deltaTime);
        }
        if (st == 1)
        {
            transform.Translate(Vector3.left * MoveSpeed * Time.deltaTime);
        }
        timer1 += Time.deltaTime;
        // timer1 is shared with the other cases, but case 38 uses it only here, so the bob cycle
        // starts with the first frame of the pattern.
        if (timer1 >= 0 && timer1 < 0.5f)
        {
            transform.Translate(Vector3.up * MoveSpeed * 2 * Time.deltaTime);
        }
        else if (timer1 < 1)
        {
            transform.Translate(Vector3.down * MoveSpeed * 2 * Time.deltaTime);
        }
        else
        {
            // The reset frame adds no vertical movement, so each cycle lasts slightly over one
            // second.
            timer1 = 0;
        }
    }
    /// <summary>
    /// Scripted tween sequences started once from UpdateAI's setup. Cases come in mirrored pairs,
    /// even for one side and odd for the other. Most step timings read standbyAttackTime as it is
    /// when each step runs, so a value changed mid-sequence affects the later steps.
    /// </summary>
    IEnumerator quxianAI(int ai)
    {
        switch (ai)
        {
            case 0:
                // Duration 3.5 / (MoveSpeed × 0.4). With case 4's speed of 1.8 the 3.5-unit drift
                // takes about 4.86 s.
                TweenMove(1, 3.5f, 3.5f / (MoveSpeed * 0.4f));
                // Target height is rolled once, in 1.3–2.5, and runs for the whole
                // standbyAttackTime (8 s in case 4).
                TweenMove(3, Random.Range(1.3f, 2.5f), standbyAttackTime);
                yield return new WaitForSeconds(standbyAttackTime);
                break;
            case 1:
                TweenMove(1, -3.5f, 3.5f / (MoveSpeed * 0.4f));
                TweenMove(3, Random.Range(1.3f, 2.5f), standbyAttackTime);
                yield return new WaitForSeconds(standbyAttackTime);
                break;
            case 2:
                // The turns take a fixed 2 s, but the gaps between them scale with
                // standbyAttackTime. With 4 the second turn starts after 1 s, while the first is
                // still running.
                TweenMove(2, -45, 2f);
                yield return new WaitForSeconds(standbyAttackTime / 4);
                TweenMove(2, -180, 2f);
                yield return new WaitForSeconds(standbyAttackTime / 2);
                TweenMove(2, -5, 2f);
                break;
            case 3:
                TweenMove(2, 45, 2f);
                yield return new WaitForSeconds(standbyAttackTime / 4);
                TweenMove(2, 180, 2f);
                yield return new WaitForSeconds(standbyAttackTime / 2);
                TweenMove(2, 5, 2f);
                break;
            case 4:
                // No turn at first, so the enemy falls straight for half of standbyAttackTime
                // before peeling off.
                yield return new WaitForSeconds(standbyAttackTime / 2);
                TweenMove(2, -75, standbyAttackTime / 2);
                break;
            case 5:
                yield return new WaitForSeconds(standbyAttackTime / 2);
                TweenMove(2, 75, standbyAttackTime / 2);
                break;

            case 6:
                // Relative drift of 1–4 units to the right over standbyAttackTime. Path 7 uses −4
                // to −1 for the left.
                TweenMove(0, Random.Range(1f, 4f), standbyAttackTime);
                yield return new WaitForSeconds(standbyAttackTime);
                break;

            case 7:
                TweenMove(0, Random.Range(-4f, -1f), standbyAttackTime);
                yield return new WaitForSeconds(standbyAttackTime);
                break;
            case 8:
                // With case 8's 4 s, it turns to 75 over 2 s and then to 160 over 2 s, bending
                // from a rightward glide into a climb.
                TweenMove(2, 75f, standbyAttackTime/2);
                yield return new WaitForSeconds(standbyAttackTime/2);
                TweenMove(2, 160f, standbyAttackTime/2);
                break;

            case 9:
                TweenMove(2, -75f, standbyAttackTime/2);
                yield return new WaitForSeconds(standbyAttackTime/2);
                TweenMove(2, -160f, standbyAttackTime/2);
                break;
            case 10:
                // A single fixed half-second turn that does not depend on standbyAttackTime.
                TweenMove(2, 45f, 0.5f);
                yield return new WaitForSeconds(0.5f);
                break;

            case 11:
                TweenMove(2, -45f, 0.5f);
                yield return new WaitForSeconds(0.5f);
                break;
            

            case 12:
                // Delays the turn by a quarter of standbyAttackTime (1 s in case 10) so the enemy
                // first falls straight into view.
                yield return new WaitForSeconds(standbyAttackTime/4);
                TweenMove(2, 135, standbyAttackTime);
                yield return new WaitForSeconds(standbyAttackTime);
                break;

            case 13:
                yield return new WaitForSeconds(standbyAttackTime/4);
                TweenMove(2, -135f, standbyAttackTime);
                yield return new WaitForSeconds(standbyAttackTime);
                break;

            case 14:
                // InOutCubic pushes x inward by 4.5 and then back by 6. Each half is
                // standbyAttackTime/2, or 6 s at case 11's value of 12.
                TweenMove(1, 4.5f, standbyAttackTime/2);
                yield return new WaitForSeconds(standbyAttackTime/2);
                TweenMove(1, -6f, standbyAttackTime/2);
                break;

            case 15:
                TweenMove(1, -4.5f, standbyAttackTime/2);
                yield return new WaitForSeconds(standbyAttackTime/2);
                TweenMove(1, 6f, standbyAttackTime/2);
                break;
            case 16:
                // With case 12's value of 6: wait 1.5 s, turn to 180 over 2 s, to 270 over 0.75 s,
                // to 360 over 1.5 s, then to 45 over 1 s.
                yield return new WaitForSeconds(standbyAttackTime /4);
                TweenMove(2, 180f, standbyAttackTime/3);
                yield return new WaitForSeconds(standbyAttackTime/3);
                TweenMove(2, 270f, standbyAttackTime/8);
                yield return new WaitForSeconds(standbyAttackTime/8);
                TweenMove(2, 360f, standbyAttackTime/4);
                yield return new WaitForSeconds(standbyAttackTime/4);
                TweenMove(2, 45, standbyAttackTime/6);
                break;

            case 17:
                yield return new WaitForSeconds(standbyAttackTime / 4);
                TweenMove(2, -180f, standbyAttackTime / 3);
                yield return new WaitForSeconds(standbyAttackTime / 3);
                TweenMove(2, -270f, standbyAttackTime / 8);
                yield return new WaitForSeconds(standbyAttackTime / 8);
                TweenMove(2, -360f, standbyAttackTime / 4);
                yield return new WaitForSeconds(standbyAttackTime / 4);
                TweenMove(2, -45, standbyAttackTime / 6);
                break;

            case 18:
                // The 0.2 s turn sets the entry heading almost at once, and the following steps
                // scale with standbyAttackTime.
                TweenMove(2, 90, 0.2f);
                yield return new WaitForSeconds(standbyAttackTime/3);
                TweenMove(2, 0, standbyAttackTime/4);
                yield return new WaitForSeconds(standbyAttackTime/4);
                TweenMove(2, -90, standbyAttackTime/4);
                yield return new WaitForSeconds(standbyAttackTime/4);
                TweenMove(2, -180, standbyAttackTime/8);
                break;

            case 19:
                TweenMove(2, -55, 0.2f);
                yield return new WaitForSeconds(standbyAttackTime/3);
                TweenMove(2, 90, standbyAttackTime/4);
                yield return new WaitForSeconds(standbyAttackTime/4);
                TweenMove(2, 180, standbyAttackTime/6);
                yield return new WaitForSeconds(standbyAttackTime/6);
                TweenMove(2, 270, standbyAttackTime/8);
                break;

            case 20:
                // The wait before the last turn, standbyAttackTime/2, is longer than the preceding
                // tween of standbyAttackTime/4, so the enemy holds the 330 heading for a while.
                yield return new WaitForSeconds(standbyAttackTime/3);
                TweenMove(2, 180, standbyAttackTime/3);
                yield return new WaitForSeconds(standbyAttackTime/3);
                TweenMove(2, 330, standbyAttackTime/4);
                yield return new WaitForSeconds(standbyAttackTime/2);
                TweenMove(2, 485, standbyAttackTime/4);
                break;

            case 21:
                yield return new WaitForSeconds(standbyAttackTime / 3);
                TweenMove(2, -180, standbyAttackTime / 3);
                yield return new WaitForSeconds(standbyAttackTime / 3);
                TweenMove(2, -330, standbyAttackTime / 4);
                yield return new WaitForSeconds(standbyAttackTime / 2);
                TweenMove(2, -485, standbyAttackTime / 4);
                break;

            case 22:
                // The 0.1 s turn means the enemy enters already angled. The 90 turn over
                // standbyAttackTime/3 is still running when the next step starts after
                // standbyAttackTime/4.
                TweenMove(2, -45, 0.1f);
                yield return new WaitForSeconds(standbyAttackTime / 2);
                TweenMove(2, 90, standbyAttackTime / 3);
                yield return new WaitForSeconds(standbyAttackTime / 4);
                TweenMove(2, -225, standbyAttackTime / 6);
                yield return new WaitForSeconds(standbyAttackTime / 6);
                TweenMove(2, -135, standbyAttackTime / 6);
                break;

            case 23:
                TweenMove(2, 30, 0.1f);
                yield return new WaitForSeconds(standbyAttackTime / 3);
                TweenMove(2, 90, standbyAttackTime / 8);
                yield return new WaitForSeconds(standbyAttackTime / 8);
                TweenMove(2, 270, standbyAttackTime / 4);
                yield return new WaitForSeconds(standbyAttackTime / 4);
                TweenMove(2, 360, standbyAttackTime / 6);
                break;

            case 24:
                // Each wait is standbyAttackTime/3, longer than the quarter-length turns, so each
                // heading is held briefly before the next turn.
                TweenMove(2, 90, 0.1f);
                yield return new WaitForSeconds(standbyAttackTime / 3);
                TweenMove(2, 0, standbyAttackTime / 4);
                yield return new WaitForSeconds(standbyAttackTime / 3);
                TweenMove(2, 270, standbyAttackTime / 4);
                break;

            case 25:
                TweenMove(2, -90, 0.1f);
                yield return new WaitForSeconds(standbyAttackTime / 3);
                TweenMove(2, 0, standbyAttackTime / 4);
                yield return new WaitForSeconds(standbyAttackTime / 3);
                TweenMove(2, -270, standbyAttackTime / 4);
                break;

            case 26:
                // Turning to about 170 lets a spawn below the screen rise along local down. The
                // later turn to −165 keeps it rising, tilted to the other side.
                TweenMove(2, 170, 0.2f);
                yield return new WaitForSeconds(standbyAttackTime / 3);
                TweenMove(2, 0, standbyAttackTime / 4);
                yield return new WaitForSeconds(standbyAttackTime /4);
                TweenMove(2, -165, standbyAttackTime / 3);
                break;

            case 27:
                TweenMove(2, 190, 0.2f);
                yield return new WaitForSeconds(standbyAttackTime / 3);
                TweenMove(2, 0, standbyAttackTime / 4);
                yield return new WaitForSeconds(standbyAttackTime / 4);
                TweenMove(2, 165, standbyAttackTime / 3);
                break;

            case 28:
                // Relative X zigzag. The first leg takes the full standbyAttackTime and the later
                // legs take fractions of it; the offsets sum to +5 (path 29: −5).
                TweenMove(0, 5, standbyAttackTime);
                yield return new WaitForSeconds(standbyAttackTime);
                TweenMove(0, -3, standbyAttackTime / 3);
                yield return new WaitForSeconds(standbyAttackTime / 3);
                TweenMove(0, 6, standbyAttackTime / 2);
                yield return new WaitForSeconds(standbyAttackTime / 2);
                TweenMove(0, -3, standbyAttackTime / 2);
                break;

            case 29:
                TweenMove(0, -5, standbyAttackTime);
                yield return new WaitForSeconds(standbyAttackTime);
                TweenMove(0, 3, standbyAttackTime / 3);
                yield return new WaitForSeconds(standbyAttackTime / 3);
                TweenMove(0, -6, standbyAttackTime / 2);
                yield return new WaitForSeconds(standbyAttackTime / 2);
                TweenMove(0, 3, standbyAttackTime / 2);
                break;

            case 30:
                // Four legs of standbyAttackTime/2 with offsets summing to +2. Path 31 mirrors
                // them to −2.
                TweenMove(0, 3, standbyAttackTime / 2);
                yield return new WaitForSeconds(standbyAttackTime / 2);
                TweenMove(0, -2, standbyAttackTime / 2);
                yield return new WaitForSeconds(standbyAttackTime / 2);
                TweenMove(0, 5, standbyAttackTime / 2);
                yield return new WaitForSeconds(standbyAttackTime / 2);
                TweenMove(0, -4, standbyAttackTime / 2);
                break;

            case 31:
                TweenMove(0, -3, standbyAttackTime / 2);
                yield return new WaitForSeconds(standbyAttackTime / 2);
                TweenMove(0, 2, standbyAttackTime / 2);
                yield return new WaitForSeconds(standbyAttackTime / 2);
                TweenMove(0, -5, standbyAttackTime / 2);
                yield return new WaitForSeconds(standbyAttackTime / 2);
                TweenMove(0, 4, standbyAttackTime / 2);
                break;

            case 32:
                // A quick 0.2 s tilt to −60, then after a quarter of standbyAttackTime a slow ease
                // to −30 over the full standbyAttackTime.
                TweenMove(2, -60, 0.2f);
                yield return new WaitForSeconds(standbyAttackTime /4);
                TweenMove(2, -30, standbyAttackTime);
                break;
            

            case 33:
                TweenMove(2, 60, 0.2f);
                yield return new WaitForSeconds(standbyAttackTime / 4);
                TweenMove(2, 30, standbyAttackTime);
                break;

            case 34:
                // Four InOutCubic swings of standbyAttackTime/4 each, each followed by a wait of
                // the same length, so they run strictly one after another.
                TweenMove(1, 3, standbyAttackTime / 4);
                yield return new WaitForSeconds(standbyAttackTime / 4);
                TweenMove(1, -4, standbyAttackTime / 4);
                yield return new WaitForSeconds(standbyAttackTime / 4);
                TweenMove(1, 5, standbyAttackTime / 4);
                yield return new WaitForSeconds(standbyAttackTime / 4);
                TweenMove(1, -5, standbyAttackTime / 4);
                yield return new WaitForSeconds(standbyAttackTime / 4);
                break;

            case 35:
                TweenMove(1, -3, standbyAttackTime / 4);
                yield return new WaitForSeconds(standbyAttackTime / 4);
                TweenMove(1, 4, standbyAttackTime / 4);
                yield return new WaitForSeconds(standbyAttackTime / 4);
                TweenMove(1, -5, standbyAttackTime / 4);
                yield return new WaitForSeconds(standbyAttackTime / 4);
                TweenMove(1, 5, standbyAttackTime / 4);
                yield return new WaitForSeconds(standbyAttackTime / 4);
                break;

            case 36:
                // Two slides of standbyAttackTime/2 with a net offset of −2 (path 37: +2).
                TweenMove(0, 4, standbyAttackTime / 2);
                yield return new WaitForSeconds(standbyAttackTime / 2);
                TweenMove(0, -6, standbyAttackTime / 2);
                yield return new WaitForSeconds(standbyAttackTime / 2);
                break;

            case 37:
                TweenMove(0, -4, standbyAttackTime / 2);
                yield return new WaitForSeconds(standbyAttackTime / 2);
                TweenMove(0, 6, standbyAttackTime / 2);
                yield return new WaitForSeconds(standbyAttackTime / 2);
                break;
        }
    }
    #region 设置敌人MoveSpeed和AttackTime的封装
    /// <summary>
    /// 设置敌人MoveSpeed和AttackTime的
    /// </summary>
    /// <param name="a">MoveSpeed</param>
    /// <param name="b">AttackTime</param>
    public void SetSpeedAndAtt(float a,float b)
    {
        // Many UpdateAI cases call this every frame, so these two values act as fixed per-pattern
        // constants while that pattern runs.
        MoveSpeed = a;
        standbyAttackTime = b;
    }
    #endregion
}
