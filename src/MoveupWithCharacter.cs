using UnityEngine;
/// <summary>
/// 向上移动跟随主角
/// </summary>
public class MoveupWithCharacter : MonoBehaviour
{
    [Tooltip("设置向上的速度")]
    public float speed = 12;

    // Use this for initialization
    void Start ()
    {
		
	}

    // Update is called once per frame
    void Update ()
    {
        //y坐标增加时间*速度
        if (G_V_C.gameObjCharacter)
            transform.position = new Vector3(G_V_C.gameObjCharacter.transform.position.x,transform.position.y + (speed * Time.deltaTime), 0);
        else
            transform.position = new Vector3(transform.position.x, transform.position.y + (speed * Time.deltaTime), 0);
    }
}
