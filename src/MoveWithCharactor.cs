using UnityEngine;

public class MoveWithCharactor : MonoBehaviour
{
    public float offset = 0.12f;
    public float left = -1; // 1.朝左  -1  朝右

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (G_V_C.gameObjCharacter)
        { 
                this.transform.position = new Vector3(G_V_C.gameObjCharacter.transform.position.x + this.offset*this.left,
                G_V_C.gameObjCharacter.transform.position.y, 0);
        }
        else
        {
            Destroy(this.gameObject);
        }
    }
}
