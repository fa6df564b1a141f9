/*
 * Fires waves of cBulletObj from this transform while G_V_C.isShoot is true. Each frame recomputes
 * num from G_V_C.equiment1Lv and may switch to the scaled delay and rate. timer1 spaces the waves,
 * timer2 gates the kaihuoObj effect, and both reset when shooting stops.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FireAuto : MonoBehaviour
{
	[Tooltip("是否受到攻速道具影响")]
	public bool isRateUp;
	[Tooltip("一波子弹之间的间隔时间，开始发射的延迟时间")]
	public float delay = 3f;
	private float timer1 = 0; //开火时间计时器
	private float timer2 = 0; //随机延时计时器
	[Tooltip("发射子弹速率，rate必须<delay")]
	public float rate = 0.1f;
	float delay1; //隐藏的第一秒发射延时
	float rate1; //隐藏的第一速率
	bool isShooting; //是否正在发射
	[Tooltip("发射子弹初始数量")]
	public int num = 2;
	private int numclone;
	int numLv;
	[Tooltip("每级增量，0为不增量")]
	public int numAdd;
	[Tooltip("从第几级火力开始增量")]
	public int addLv = 1;
	[Tooltip("从第几级火力停止增量")]
	public int noAddLv = 5;
	[Tooltip("发射子弹的物体")]
	public GameObject cBulletObj;
	[Tooltip("开火物体")]
	public GameObject kaihuoObj;
	private GameObject kaihuoCloneObj;
	// Start is called before the first frame update
	void Start()
	{
		if (isRateUp == true)
		{
			delay1 = delay * 0.75f;
			rate1 = rate * 0.75f;
		}
		// num is overwritten every frame, so the base count is kept here.
		numclone = num;
	}
	
	// Update is called once per frame
	void Update()
	{
		numLv = G_V_C.equiment1Lv;
		// Together with the next check, this caps the level at the smaller of 5 and noAddLv.
		if (numLv >= 5 && noAddLv >= 5)
		{
			numLv = 5;
		}
		
		if (numLv >= noAddLv)
		{
			numLv = noAddLv;
		}
		
		int kalvLv;
		if (numLv - addLv > 0 )
		{
			kalvLv = numLv - addLv;
		}
		else
		{
			kalvLv = 0;
		}
		
		isShooting = G_V_C.isShoot;
		// With num 2, numAdd 1, addLv 1, noAddLv 5 and level 7, numLv becomes 5, kalvLv becomes 4
		// and num becomes 6.
		num = numclone + numAdd * kalvLv;
		if (G_V_C.isRateUp == true && isRateUp == true)
		{
			// delay1 and rate1 are only set when isRateUp is on, so the zero values are never
			// used. Once applied, the scaled values stay, because nothing here writes the
			// originals back.
			delay = delay1;
			rate = rate1;
		}
		if (kaihuoObj != null)
		{
			// timer1 is 0 right after a reset, so timer2 >= delay blocks the spawn on the first
			// shooting frame. The effect then appears on the frame after each wave starts.
			if (timer1 == 0 && isShooting && timer2 >= delay)
			{
				kaihuoCloneObj = Instantiate(kaihuoObj, this.transform.position, Quaternion.Euler(this.transform.eulerAngles));
			}
		}
		if (kaihuoCloneObj != null)
		{
			kaihuoCloneObj.transform.position = this.gameObject.transform.position;
		}
		
		timer1 += Time.deltaTime;
		timer2 += Time.deltaTime;
		// If rate is not below delay, no wave ever starts.
		if (timer1 >= delay && isShooting && rate < delay)
		{
			StartCoroutine(ShootWave());
			timer1 = 0;
		}
		if (isShooting == false)
		{
			timer1 = 0;
			timer2 = 0;
		}
	}
	private IEnumerator ShootWave()
    {
        for (int i = 0; i < num; i++)
        {
			if (cBulletObj != null)
			{
				Instantiate(cBulletObj, transform.position, Quaternion.Euler(transform.eulerAngles));
			}
            yield return new WaitForSeconds(rate);
        }
    }
}
