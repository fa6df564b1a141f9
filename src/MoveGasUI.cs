using UnityEngine;
/// <summary>
/// 向上Ui的移动
/// </summary>
public class MoveGasUI : MonoBehaviour
{
    public float speed;
    // Use this for initialization
    void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
  
        transform.position = Vector3.MoveTowards(transform.position,new Vector3(3,5.5f,0),speed * Time.deltaTime);
	}
}
