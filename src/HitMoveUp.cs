/*
 * Raises a sprite while a timer stays at or under ten seconds. Each hit from a PlaneBullets-tagged
 * collider restarts the timer, tints the sprite and sets ZhenDonghua's value to 50. Once the timer
 * passes ten seconds, the sprite goes back to white and the value is set to 10.
 */
using UnityEngine;

public class HitMoveUp : MonoBehaviour
{
    private SpriteRenderer spriteR;
    public float speed=1;
    private ZhenDonghua zhendonghua;
    /// <summary>
    /// Starting at 2 lets the object rise for about eight seconds before any hit.
    /// </summary>
    private float timer=2;
    private bool isUpY;
    // Start is called before the first frame update
    void Start()
    {
        spriteR=GetComponent<SpriteRenderer>();
        zhendonghua = gameObject.GetComponent<ZhenDonghua>();
    }

    // Update is called once per frame
    void Update()
    {
        // The flag is set at or below -1.2, cleared at or above 3.2 and kept in between, so speed
        // stays at 1.4 or 0.6 across that band.
        if (transform.position.y <= -1.2f)
        {
            isUpY = true;
        }
        if (transform.position.y >= 3.2f)
        {
            isUpY = false;
        }
        if(isUpY)
        {
            speed = 1.4f;
        }
        else
        {
            speed = 0.6f;
        }     

        timer += Time.deltaTime;
        if(timer <= 10)
        {
            transform.Translate(Vector3.up * speed * Time.deltaTime);
            if(transform.position.y > 5)
            {
                // Caps the height at 5 and also forces z to 0.
                transform.position =new Vector3(transform.position.x,5f,0);
            }
        }
        else
        {
            spriteR.color=new Color(1,1,1,1);
            zhendonghua.SetFcp(10);
        }
        
    }

    public void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "PlaneBullets")
        {
            timer=0;
            if(isUpY)
            {
                spriteR.color=new Color(0.5f,1,1,1);
            }
            else
            {
                spriteR.color=new Color(1,1,0.5f,1);
            }
            zhendonghua.SetFcp(50);
        }
    }
}
