using UnityEngine;

public class Enemychaoxiang : MonoBehaviour
{
	// Start is called before the first frame update
	void Start()
	{
		
	}
	
	// Update is called once per frame
	void Update()
	{
		if (G_V_C.gameObjCharacter != null)
		{
			Vector3 v3Direction = G_V_C.gameObjCharacter.transform.position - this.transform.position;
			v3Direction.z = 0;
			v3Direction = -v3Direction.normalized;
			this.transform.up = v3Direction;
		}
		else
		{
			this.transform.rotation = Quaternion.identity;
		}
	}
}
