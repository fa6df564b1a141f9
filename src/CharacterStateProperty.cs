/*
 * Tracks a character's hit points each frame, optionally copying them from the global value, and
 * when they reach zero spawns the death effects, asks the game controller to end the game and
 * pause, then destroys the object. Enemy contact flashes the sprite with another shader and shakes
 * the camera. If the character can be hurt and the equipment level is above one, it also drops a
 * level, shows a lost-power label and starts a three-second blinking stretch with no damage.
 * isGetHurt links the two halves: false means the character cannot be hurt and makes Update blink
 * the sprite.
 */
using UnityEngine;

public class CharacterStateProperty : MonoBehaviour {

	[Tooltip("设置生命值")]
	public float hp = 1;

	[Tooltip("是否使用全局hp，Character都勾选")]
	public bool isGobleHp;

	[Tooltip("死亡爆炸动画物体")]
	public GameObject siwangBaozhaObj;
    
	[Tooltip("是否有二度死亡物体")]
	public bool isDeadTwice;

	[Tooltip("二度死亡物体")]
	public GameObject siwangObj;

	[Tooltip("是否接受伤害")]
	public bool isGetHurt;

	[Tooltip("接受伤害动画表现")]
	public GameObject hurtObj;
	
	[Tooltip("受到攻击高亮的持续时间，一次的")]
	public float gaoliangTime = 0.05f;
	
	private float timer;
	private SpriteRenderer spriteR;
	
	private bool isDead;

    private GameObject ziLostPower;
    public GameObject ziLostPowerCn;
    public GameObject ziLostPowerEn;
	
	private Shader shaderDefault;
	private Shader shaderGaoliang;
	
	private Material material;
	
	private bool isGaoliang;
	private float gaoliangTimer;
	
	public GameObject gaoliangObj;
	
	private GameController gamecontroller;




	void Start ()
	{
		G_V_C.gameObjCharacter = gameObject;
		// hurtObj and gaoliangObj must be assigned before Start runs.
		spriteR = hurtObj.GetComponent<SpriteRenderer>();
		material = gaoliangObj.GetComponent<SpriteRenderer>().material;
		shaderDefault = Shader.Find("Sprites/Default");
		shaderGaoliang = Shader.Find("GUI/Text Shader");
		
		gamecontroller = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameController>();

        // Language values 1 and 2 both use the Chinese label, and any other value uses the English
        // one.
        if (G_V_C.languageNum == 1) //中文
        {
            ziLostPower = ziLostPowerCn;
        }
        else if (G_V_C.languageNum == 2) //繁體
        {
            ziLostPower = ziLostPowerCn;
        }
        else //英语
        {
            ziLostPower = ziLostPowerEn;
        }
	}
	
	void Update () 
	{
		if (isGobleHp)
			hp = G_V_C.CharacterHp;
		
		//死亡
		if(hp <= 0 && !isDead)
		{
			hp = 0;
			// Destroy only takes effect at the end of the frame, so the rest of this Update still
			// runs.
			isDead = true;
		
			Instantiate(siwangBaozhaObj, this.transform.position, Quaternion.identity);
			
			if(isDeadTwice)
			{
				Instantiate(siwangObj, this.transform.position, Quaternion.identity);
			}
			
			gamecontroller.EndGUIDelay();
			gamecontroller.DeadPauseDelay();
			
			Destroy(this.gameObject);
		}
		
		if(!isGetHurt)
		{
			timer += Time.deltaTime;
			//每0.1秒闪烁一次
			if((int)(timer / 0.1f) % 2 == 0)
			{
				spriteR.color = new Color(1, 1, 1, 1);
			}
			else
			{
				spriteR.color = new Color(1, 1, 1, 0);
			}
			
			if(timer >= 3f)
			{
				isGetHurt = true;
				timer = 0;
                // The sprite is made opaque again here so it cannot stay hidden when the blinking
                // ends.
                spriteR.color = new Color(1, 1, 1, 1);
			}
		}
		
		if(isGaoliang)
		{
			material.shader = shaderGaoliang;
			
			gaoliangTimer += Time.deltaTime;
			if(gaoliangTimer >= gaoliangTime)
			{
				gaoliangTimer = 0;
				material.shader = shaderDefault;
				isGaoliang = false;
			}
		}
	}
	
	
	public void OnTriggerEnter2D(Collider2D other)
	{
		if(other.tag == "Items")
		{
			other.GetComponent<ItemGet>().Gongneng();
			Debug.Log("add ge items sound here");
		}
		
		if(other.tag == "Enemys")
		{
			IsGaoliang();
			ShakeCamera.shakeCamera(0.8f, 0.004f);

			// A hit while blinking costs nothing, and this branch never takes the level below 1.
			if(G_V_C.equiment1Lv > 1 && isGetHurt)
			{
				G_V_C.equiment1Lv--;
                Instantiate(ziLostPower, this.transform.position, Quaternion.identity);
				Wudi();

			}
		}
	}
	
	public void IsGaoliang()
	{
		isGaoliang = true;
	}
	
	public void Wudi()
	{
		isGetHurt = false;
	}
}
