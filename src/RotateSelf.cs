using UnityEngine;
/// <summary>
/// 旋转自己
/// </summary>
public class RotateSelf : MonoBehaviour
{
    public float rotationV;
    public bool isRandomFangxiang;
    // Use this for initialization
    void Start ()
    {
         if(isRandomFangxiang)
        {
            int num = Random.Range(0, 100);
            if(num <= 50)
            {
                rotationV = -rotationV;
            }
        }
	}
	
	// Update is called once per frame
	void Update () {
        transform.Rotate(0, 0, rotationV * Time.deltaTime);
	}
}
