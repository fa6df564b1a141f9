using UnityEngine;

public class GotoCharacter : MonoBehaviour
{
    public bool isGoto;
    public float speed=5;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(isGoto&&G_V_C.gameObjCharacter!=null)
        {
            transform.position = Vector3.MoveTowards(transform.position, G_V_C.gameObjCharacter.transform.position, speed * Time.deltaTime);
        }
    }

    public void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag=="Citie")
        {
            Debug.Log("接触到磁铁范围");
            isGoto=true;
        }
    }
}
