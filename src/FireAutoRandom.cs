/*
 * Fires waves of bullets chosen at random from an array while the shared shooting flag is set.
 * Each frame, Update reads the shared equipment level to set the bullet count, starts the
 * ShootWave coroutine each time timer1 reaches delay, and keeps a spawned muzzle object at this
 * position. Stopping fire resets both timers, so fire waits a full delay when it resumes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FireAutoRandom : MonoBehaviour {

    [Tooltip("一波子弹之间的间隔时间，开始发射的延迟时间")]
	public float delay = 3f;//一波子弹之间的间隔时间，开始发射的延迟时间
    [Tooltip("发射子弹速率，rate必须<delay")]
	public float rate = 0.1f;//发射子弹速率，rate必须<delay
    [Tooltip("是否受到攻速道具影响")]
    public bool isRateUp;//是否受到攻速道具影响
    [Tooltip("发射子弹初始数量")]
    public int num = 2;//发射子弹初始数量
    private int numclone;
    private int numLv;
    [Tooltip("从第几级火力开始增量")]
    public int addLv = 1;//从第几级火力开始增量
    [Tooltip("从第几级火力停止增量")]
    public int noAddLv = 5;//从第几级火力停止增量
    [Tooltip("每级增量，0为不增量")]
    public int numAdd;//每级增量，0为不增量
    [Tooltip("发射子弹的物体组")]
    public GameObject[] cBulletObj;//发射子弹的物体组
    [Tooltip("开火物体")]
    public GameObject kaihuoObj;//开火物体
    
    private float timer1 = 0f;
    private float timer2 = 0f;

    private float delay1, rate1;
    private bool isShooting;
    
    GameObject kaihuoCloneObj;



	void Start () {
        if (isRateUp)
        {
            // Sped-up values are computed once here but only applied in Update while the shared
            // rate-up flag is also set. For example, delay 3 becomes 2.25.
            delay1 = delay * 3f / 4;
            rate1 = rate * 3f / 4;
        }
        // Keeps the base count, because Update overwrites num every frame.
        numclone = num;

	}
	

	void Update () {
        numLv = G_V_C.equiment1Lv;
        // Caps the level at 5, or at noAddLv if that is lower. For example, level 7 with addLv 1
        // gives rlv 4 and num = 2 + 4 * numAdd.
        if ((numLv >= 5)&&(noAddLv>=5)) { numLv = 5; }
        if (numLv >= noAddLv) { numLv = noAddLv; }
        int rlv;
        if (numLv - addLv > 0) { rlv=numLv - addLv;} else { rlv = 0; }

        isShooting = G_V_C.isShoot;

        num = numclone+ numAdd*rlv;

        if (G_V_C.isRateUp && isRateUp)
        {
            delay = delay1;
            rate = rate1;
        }


        // timer1 is zero only right after a reset or a wave start, so this spawns at most once per
        // wave.
        if (kaihuoObj && timer1 == 0 && isShooting && timer2 >= delay)
        {
            kaihuoCloneObj = Instantiate(kaihuoObj, transform.position, Quaternion.Euler(transform.eulerAngles));
        }
        if (kaihuoCloneObj)
        {
            kaihuoCloneObj.transform.position = this.gameObject.transform.position;
        }

        timer1 += Time.deltaTime;
        timer2 += Time.deltaTime;

        if (timer1 >= delay && isShooting && rate < delay)
        {
            StartCoroutine(ShootWave());
            timer1 = 0f;
        }
        if (!isShooting)
        {
            timer1 = 0f;
            timer2 = 0f;
        }
    }

    IEnumerator ShootWave()
    {

        //只发射一波
        for (int i = 0; i < num; i++)
        {
            // The int overload excludes the maximum, so any slot can be chosen.
            int nRandom = Random.Range(0, cBulletObj.Length);
            if (cBulletObj[nRandom])
            {
                Instantiate(cBulletObj[nRandom], this.transform.position, Quaternion.Euler(this.transform.eulerAngles));
            }
            yield return new WaitForSeconds(rate);


        }
    }

}
