/*
 * Drifts the object toward a random point within offSet of its start, easing in because each frame
 * covers a fraction of the remaining distance, a fraction that shrinks as speed decays.
 */
using UnityEngine;
/// <summary>
/// 气泡物体的移动
/// </summary>
public class MoveGas : MonoBehaviour
{
    Vector3 vec3;
    [Tooltip("偏移的速度")]
    public float speed = 3f;
    [Tooltip("偏移的减速度")]
    public float speedAv = 0.1f;
    [Tooltip("偏移的速度")]
    public float offSet = 3f;
    [Tooltip("是否随机旋转")]
    public bool isRotateRandom;
    float rotationV;
    // Use this for initialization
    void Start ()
    {
        rotationV = Random.Range(-150, 150);
        vec3 = new Vector3(transform.position.x + Random.Range(-offSet, offSet), transform.position.y + Random.Range(-offSet, offSet), 0);
    }
	
	// Update is called once per frame
	void Update ()
    {
        //是否随机旋转气泡
        if(isRotateRandom)
            transform.Rotate(0, 0, rotationV * Time.deltaTime);
        // The decrease is per frame, not per second; once speed is zero or below, Lerp clamps t to
        // 0 and motion stops.
        if (speed > 0)
            speed -= speedAv;
        transform.position = Vector3.Lerp(transform.position, vec3, Time.deltaTime * speed);
    }
}
