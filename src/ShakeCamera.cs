/*
 * Offsets the camera randomly around the position saved at Start for a set time, driven by a
 * static call that reaches the instance Start stored.
 */
using UnityEngine;

/// <summary>
/// 摄像机震动，挂在主摄像机上
/// </summary>
public class ShakeCamera : MonoBehaviour
{
    private static ShakeCamera instance;
    private Vector3 restPos; //不震动时的位置
    private float shakeTime;
    private float shakeAmount;

    void Start()
    {
        instance = this;
        restPos = transform.position;
    }

    /// <summary>
    /// 震动摄像机
    /// </summary>
    /// <param name="time">震动持续的秒数，如0.8秒</param>
    /// <param name="amount">震动幅度，占画面高度的比例，如0.004</param>
    public static void shakeCamera(float time, float amount)
    {
        instance.shakeTime = time;
        // amount is a share of the view height (twice orthographicSize): at size 5, 0.004 gives
        // offsets of up to 0.04 units.
        instance.shakeAmount = amount * 2 * instance.GetComponent<Camera>().orthographicSize;
    }

    void Update()
    {
        if (shakeTime > 0)
        {
            shakeTime -= Time.deltaTime;
            if (shakeTime > 0)
            {
                transform.position = restPos + new Vector3(Random.Range(-shakeAmount, shakeAmount), Random.Range(-shakeAmount, shakeAmount), 0);
            }
            else
            {
                transform.position = restPos;
            }
        }
    }
}
