using UnityEngine;
/// <summary>
/// 随机移动脚本
/// </summary>
public class RandomMove : MonoBehaviour
{
    float xSpeed, ySpeed;
    // Use this for initialization
    void Start ()
    {
        xSpeed = Random.Range(-3, 3);
        ySpeed = Random.Range(-3, 3);
    }

    // Update is called once per frame
    void Update ()
    {

        if (xSpeed >= 0 && xSpeed <= 0.5f)
        {
            xSpeed = Random.Range(-4, 4);

        }
        if (ySpeed >= 0 && ySpeed <= 0.5f)
        {
            ySpeed = Random.Range(-4, 4);
        }
        transform.position = new Vector3(transform.position.x + xSpeed * Time.deltaTime, transform.position.y + ySpeed * Time.deltaTime, 0);
    }
}
