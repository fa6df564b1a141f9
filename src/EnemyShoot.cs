/*
 * Spawns timed waves of enemy bullets. Start scales the bullet count, wave interval, bullet
 * spacing and fire chance once by G_V_C.enemyLevel. Update then counts time, and at each delay it
 * rolls against gailvFashe and starts ShootWave if the object is above intY. ShootWave may first
 * place yupandeng and wait one second, and Update keeps that object on this transform.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnemyShoot : MonoBehaviour
{
	[Tooltip("是否收到等级影响，全局的，每级增加1个")]
	public bool isGlobalNum;
	[Tooltip("是否瞄准主角发射,瞄准发射会使FireYaobai摇摆旋转失效")]
	public bool isMiaozhun;
	[Tooltip("子弹索引序号")]
	public int indexId;
	[Tooltip("所有子弹物体集")]
	public GameObject[] enemyBullets;
	[Tooltip("发射一波子弹的间隔时间")]
	public float delay = 3f;
	private float timer1;
	[Tooltip("发射子弹速率")]
	public float rate = 0.1f;
	[Tooltip("发射子弹数量")]
	public int num = 2;
	[Tooltip("发射子弹的概率")]
	public int gailvFashe = 100;
	[Tooltip("是否需要预判灯")]
	public bool isYupan;
	[Tooltip("预判灯物体")]
	public GameObject yupandeng;
	[Tooltip("限制发射子弹的最低坐标Y")]
	public float intY = -3f;
	private GameObject yupandengP;
	void Start()
	{
		if (isGlobalNum == true)
		{
			num += G_V_C.enemyLevel - 1;
		}
		// Level 5 gives a factor of 10/15, so a delay of 3 becomes 2 and a rate of 0.1 becomes
		// about 0.067.
		delay = delay * (10f / (10f + G_V_C.enemyLevel));
		rate = rate * (10f / (10f + G_V_C.enemyLevel));
		gailvFashe += G_V_C.enemyLevel * 2;
	}
	
	// Update is called once per frame
	void Update()
	{
		timer1 += Time.deltaTime;
		if (timer1 >= delay)
		{
			// The integer Range returns 0 to 99, so a gailvFashe of 100 or more always fires and 0
			// never does.
			int rateValue = UnityEngine.Random.Range(0, 100);
			if (gailvFashe > rateValue)
			{
				if (this.transform.position.y > intY)
				StartCoroutine(ShootWave());
			}
			// The timer resets even when the roll or the height check fails, so the next try waits
			// a full delay.
			timer1 = 0;
		}
		if (isYupan == true && yupandengP != null)
		{
			yupandengP.transform.position = this.transform.position;
		}
		else {
			Destroy(yupandengP);
		}
    }
    private IEnumerator ShootWave()
    {
		if (isYupan)
		{
			yupandengP = Instantiate(yupandeng, transform.position, Quaternion.identity);
			yield return new WaitForSeconds(1);
		}
		
        for (int i = 0; i < num; i++)
        {
            GameObject cloneEnemybellut = Instantiate(enemyBullets[indexId], transform.position, Quaternion.Euler(transform.eulerAngles));
			if (isMiaozhun == true && G_V_C.gameObjCharacter != null)
			{
				Vector3 v3Direction = G_V_C.gameObjCharacter.transform.position - cloneEnemybellut.transform.position;
				v3Direction.z = 0;
				// The direction is negated, so the bullet's up axis points away from the
				// character.
				v3Direction = -v3Direction.normalized; 
				cloneEnemybellut.transform.up = v3Direction; //图片正上方和直线方向一致
			}
            yield return new WaitForSeconds(rate);
        }
    }
}
