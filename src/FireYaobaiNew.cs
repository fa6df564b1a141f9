/*
 * Turns the object about Z each frame, reversing direction on a timer when swinging so it sways
 * back and forth.
 */
using UnityEngine;

public class FireYaobaiNew : MonoBehaviour {

    [Tooltip("是否是摇摆")]
    public bool isYaobai;//是否是摇摆
    [Tooltip("是否追随主物体方向")]
    public bool isFangxiang;//是否追随主物体方向
    float f;
    [Tooltip("设置速度")]
    public float rotateSpeed = 4;//设置速度
    [Tooltip("设置摇摆幅度")]
    public float fudu = 4;//设置摇摆幅度
    [Tooltip("如果1是顺时针，-1是逆时针")]
    public float rotateFangxiang = 1;//如果1是顺时针，-1是逆时针
    float timer=4;

	void Start () {
		if (isFangxiang)
        {
            transform.rotation = Quaternion.identity;
        }
        // Starting halfway centres the sway on the start angle: with fudu 4 the first flip comes
        // after 2 seconds, then every 4.
        timer = fudu / 2;
    }

	void Update () {
        
        if (isYaobai)
        {
            timer +=Time.deltaTime;
            if (timer>fudu)
            {
                timer = 0;
                rotateFangxiang = rotateFangxiang * -1;
            }
            if (timer < -fudu)
            {
                timer = 0;
                rotateFangxiang = rotateFangxiang * -1;
            }
        }
        
        // With speed 4 and fudu 4, each full sweep turns 16 degrees.
        transform.Rotate(0, 0, rotateSpeed * rotateFangxiang * Time.deltaTime);

    }


}
