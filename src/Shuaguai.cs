/*
 * Drives enemy spawning: Start looks up the controller, camera and music objects, calls WAVE(wa)
 * and scales the spawn interval by level, then Update hands successive waveStr entries to ShuaGuai
 * at that interval.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public partial class Shuaguai : MonoBehaviour
{
    [Tooltip("小飞机类型的敌人")]
    public GameObject[] enemySmall;
    [Tooltip("特殊类型的敌人，如陨石，墙，金币怪")]
    public GameObject[] enemySpecail;
    [Tooltip("精英类型的敌人")]
    public GameObject[] enemyMid;
    [Tooltip("大BOSS")]
    public GameObject[] enemyBoss;
    [Tooltip("设置刷怪间隔")]
    public float shuaRate = 4f;
    List<int> aggAIID = new List<int>();
    int aiID;
    private string[] waveStr;
    private GameObject currentEnemy;
    private float shuaNext;
    int i, wa;
    private GameObject bossObj;
    List<int> nums;
    public GameObject warningObj;

    GameController gamecontroller;
    GameObject jingTou;
    AudioSource bgmSource;
    AudioClip[] bgmClip;
    private static Dictionary<string, int> hy;

    void Start()
    {
        gamecontroller= GameObject.FindWithTag("GameController").GetComponent<GameController>();
        gamecontroller.WaveUIText(G_V_C.waveCount);
        jingTou = GameObject.FindGameObjectWithTag("MainCamera");
        WAVE(wa);
        G_V_C.waveCount = wa+1;
        Debug.Log ("当前第" + G_V_C.waveCount + "波");
        nums = new List<int>{ 0,1,2,3,4,5,6,7,8,9 };
        bgmSource = GameObject.FindGameObjectWithTag("Music").GetComponent<AudioSource>();
        bgmClip= GameObject.FindGameObjectWithTag("Music").GetComponent<MusicController>().bgm;
        // With the default 4 seconds, Level 0 gives 2.4 and Level 2 gives 2.4 / 1.3, about 1.85,
        // so higher levels spawn faster.
        shuaRate = shuaRate * 0.6f / (1 + G_V_C.Level * 0.15f);
    }

    // Update is called once per frame
    void Update()
    {
        // Nothing spawns in the first 6 seconds or while bossObj exists; once the boss is
        // destroyed, Unity's null comparison lets spawning resume.
        if (Time.time > 6 && Time.time > shuaNext && bossObj == null)
        {
            shuaNext = Time.time + shuaRate;
            // Each tick passes the current waveStr entry to ShuaGuai, then advances i to the next.
            ShuaGuai(waveStr[i]);
            i++;
        }
    }
}
