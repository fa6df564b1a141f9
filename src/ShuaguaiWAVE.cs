/*
 * Turns a wave number into a list of spawn codes and spawns what each code names. WAVE fills
 * waveStr and the pool of AI paths; ShuaGuai maps a code to a prefab array or to the boss
 * sequence; and the n code advances the wave, shows its number and spawns the new wave's first
 * entry in the same call. Small, special and mid enemies get a random path from the pool, and the
 * boss comes after a 3 s warning.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 刷怪表：s小飞机 p特殊 m精英，后面的数字是种类序号；b大BOSS；n下一波
/// </summary>
public partial class Shuaguai
{
    /// <summary>
    /// 第wa波（从0开始）的刷怪表和AI路径，越往后越长越难，最后是BOSS
    /// </summary>
    void WAVE(int wa)
    {
        List<string> biao = new List<string>();
        // Wave 0: count 10 and midJiange 8 give s1 s2 s3 s4 p5 s6 s7 m8 s9 p10, then b and n; m
        // wins when both divide k, so wave 3 (midJiange 5) has no p.
        int count = 10 + wa * 5;
        int midJiange = Mathf.Max(8 - wa, 3); //精英出现的间隔越来越短
        for (int k = 1; k <= count; k++)
        {
            if (k % midJiange == 0)
                biao.Add("m" + k);
            else if (k % 5 == 0)
                biao.Add("p" + k);
            else
                biao.Add("s" + k);
        }
        biao.Add("b");
        biao.Add("n");
        waveStr = biao.ToArray();

        //AI路径0-33和38给普通敌人，34-37是BOSS的路径
        aggAIID.Clear();
        // Wave 0 allows paths 0-3 and wave 1 allows 0-9; from wave 5 on, all of 0-33 are allowed.
        for (int n = 0; n <= Mathf.Min(3 + wa * 6, 33); n++)
        {
            aggAIID.Add(n);
        }
        if (wa >= 3)
        {
            aggAIID.Add(38);
        }
    }

    void ShuaGuai(string code)
    {
        // s12 gives 12; a lone b or n gives 0.
        int n = code.Length > 1 ? int.Parse(code.Substring(1)) : 0;
        switch (code[0])
        {
            case 's':
                ShuaDiren(enemySmall, n);
                break;
            case 'p':
                ShuaDiren(enemySpecail, n);
                break;
            case 'm':
                ShuaDiren(enemyMid, n);
                break;
            case 'b':
                StartCoroutine(ShuaBoss());
                break;
            case 'n':
                wa++;
                WAVE(wa);
                i = 0;
                G_V_C.waveCount = wa + 1;
                gamecontroller.WaveUIText(G_V_C.waveCount);
                Debug.Log("当前第" + G_V_C.waveCount + "波");
                if (G_V_C.isSound)
                {
                    bgmSource.clip = bgmClip[0];
                    bgmSource.Play();
                }
                ShuaGuai(waveStr[0]);
                break;
        }
    }

    void ShuaDiren(GameObject[] diren, int n)
    {
        if (diren.Length == 0)
            return;
        // n % diren.Length picks the kind: with two small kinds, s7 gives index 1.
        currentEnemy = Instantiate(diren[n % diren.Length], new Vector3(0, 8, 0), Quaternion.identity);
        aiID = aggAIID[Random.Range(0, aggAIID.Count)];
        currentEnemy.GetComponent<EnemyMoveAI>().SetAI(aiID);
    }

    //先出警告，警告期间bossObj也不为空，不刷怪
    IEnumerator ShuaBoss()
    {
        bossObj = Instantiate(warningObj, Vector3.zero, Quaternion.identity);
        yield return new WaitForSeconds(3f);
        Destroy(bossObj);
        bossObj = Instantiate(enemyBoss[wa % enemyBoss.Length], new Vector3(0, 8, 0), Quaternion.identity);
        if (G_V_C.isSound)
        {
            bgmSource.clip = bgmClip[1];
            bgmSource.Play();
        }
    }
}
