/*
 * Moves the object down each frame after a delay; Start sets the starting speed once, and Update
 * then adds acceleration and clamps the speed.
 */
using UnityEngine;
/// <summary>
/// 向下移动的物体
/// </summary>
public class MoveDown : MonoBehaviour
{
    [Tooltip("设置移动速度")]
    public float speed = 10f;
    [Tooltip("速度是否等级影响")]
    public bool isLevel;
    [Tooltip("设置延迟多少秒后移动")]
    public float yanchi;
    [Tooltip("设置加速度")]
    public float speedAv;
    [Tooltip("设置速度最大最小值")]
    public float speedMin, speedMax = 50f;
    [Tooltip("是否限制时间")]
    public bool isTimeLimit;
    [Tooltip("限时时长")]
    public float timeLimit = 1f;
    float timer;
    [Tooltip("是否随机速度")]
    public bool isRandomSpeed;

    // Use this for initialization
    void Start ()
    {
        //是否等级影响
        if (isLevel)
        {
            // Replaces the Inspector speed: level 2 gives 1.5 + 2 × 1.5 = 4.5.
            speed = (1.5f + G_V_C.equiment1Lv * 1.5f );
        }
        //是否限时
       if(isTimeLimit)
        {
            Destroy(gameObject,timeLimit);
        }
        //是否随机速度
       if(isRandomSpeed)
        {
            // One factor scales speed, acceleration and cap together; speedMin stays unscaled.
            float temp = Random.Range(0.5f, 2f);
            speed = speed * temp;
            speedAv = speedAv * temp;
            speedMax = speedMax * temp;
        }
	}
	
	// Update is called once per frame
	void Update ()
    {
        timer += Time.deltaTime;
        if (timer >= yanchi)
        {
            speed += speedAv * Time.deltaTime;
            // speedMin defaults to 0, so negative acceleration halts the object rather than
            // reversing it.
            speed = Mathf.Clamp(speed, speedMin, speedMax);
            transform.Translate(Vector3.down * speed * Time.deltaTime);
        }
	}
}
