/*
 * Applies the effect of a picked-up item to the shared static state in G_V_C, with the effect
 * chosen by the inspector-set itemStyle. Start finds the GameController by tag and picks the
 * language-specific power-up popup prefab; Gongneng relies on both, so it must run after Start.
 * Gongneng may play a pickup sound when G_V_C.isSound is true, changes equipment levels, gas and
 * gem counts, bomb count, skill rate or skill time, refreshes GameController UI for gas and bomb
 * items, and then destroys the item. MpTotalUp raises G_V_C.mpTotal in tiers, with progress
 * tracked by G_V_C.mpTotalUp.
 */
using UnityEngine;

public class ItemGet : MonoBehaviour
{
    /// <summary>
    /// Gongneng switches on these values, and each one has its own case. item1 to item12 and
    /// itemNs13 set equiment2Lv to 1 to 13 in order. Unity saves an enum field by its underlying
    /// integer, so inserting or reordering members changes which style existing prefabs hold.
    /// </summary>
    public enum ItemStyle
    {
        powerAdd,
        gasAdd,
        gasAdd5,
        gasAdd20,
        boomAdd,
        randomItem,
        item1,
        item2,
        item3,
        item4,
        item5,
        item6,
        item7,
        item8,
        item9,
        item10,
        item11,
        item12,
        itemNs13
    }
    public ItemStyle itemStyle;
    /// <summary>
    /// Set in Start from one of the two prefabs below and spawned by the powerAdd case when the
    /// equipment level goes up.
    /// </summary>
    private GameObject ziPowerUp;
    public GameObject ziPowerUpCn;
    public GameObject ziPowerUpEn;
    public GameObject gasUI;
    /// <summary>
    /// Looked up once in Start. The gas cases call it without a null check, and the bomb case
    /// checks it first.
    /// </summary>
    private GameController gamecontroller;
    
    public AudioClip soundGetPower;
    public AudioClip soundGetBoom;
    public AudioClip soundGetWeapon;
    public AudioClip soundGetGas;
    public AudioClip soundGetGas5;
    public AudioClip soundGetGas20;
    
    // Start is called before the first frame update
    void Start()
    {
        // Runs once per item instance, because every Gongneng branch destroys the item afterwards.
        gamecontroller=GameObject.FindGameObjectWithTag("GameController").GetComponent<GameController>();

        // languageNum 1 and 2 both select the Chinese popup. Any other value, 0 included, selects
        // the English one.
        if(G_V_C.languageNum==1)
        {
            ziPowerUp = ziPowerUpCn;
        }
        else if(G_V_C.languageNum==2)
        {
            ziPowerUp = ziPowerUpCn;
        }
        else
        {
            ziPowerUp = ziPowerUpEn;
        }        
    }

    // Update is called once per frame
    void Update()
    {

    }
    
    //更新MP最大值
    void MpTotalUp(int n)
    {
        // The branches are tested top to bottom, and each one requires mpTotalUp to equal its tier
        // index, so one call raises at most one tier. For example, with n = 600 and mpTotalUp = 0,
        // the first call adds 2. Later calls with 600 add 4, then 6, then 8, and then stop because
        // 600 < 1000. Once mpTotalUp reaches 8, no branch matches, so the total gain is capped at
        // 120.
        if (n >= 50 && G_V_C.mpTotalUp == 0)
        {
            G_V_C.mpTotal += 2;
            G_V_C.mpTotalUp += 1;
            Debug.Log("当前MP最大值提升2");
        }
        else if (n >= 100 && G_V_C.mpTotalUp == 1)
        {
            G_V_C.mpTotal += 4;
            G_V_C.mpTotalUp += 1;
            Debug.Log("当前MP最大值提升4");
        }
        else if (n >= 200 && G_V_C.mpTotalUp == 2)
        {
            G_V_C.mpTotal += 6;
            G_V_C.mpTotalUp += 1;
            Debug.Log("当前MP最大值提升6");
        }
        else if (n >= 500 && G_V_C.mpTotalUp == 3)
        {
            G_V_C.mpTotal += 8;
            G_V_C.mpTotalUp += 1;
            Debug.Log("当前MP最大值提升8");
        }
        else if (n >= 1000 && G_V_C.mpTotalUp == 4)
        {
            G_V_C.mpTotal += 10;
            G_V_C.mpTotalUp += 1;
            Debug.Log("当前MP最大值提升10");
        }
        else if (n >= 2000 && G_V_C.mpTotalUp == 5)
        {
            G_V_C.mpTotal += 20;
            G_V_C.mpTotalUp += 1;
            Debug.Log("当前MP最大值提升20");
        }
        else if (n >= 5000 && G_V_C.mpTotalUp == 6)
        {
            G_V_C.mpTotal += 30;
            G_V_C.mpTotalUp += 1;
            Debug.Log("当前MP最大值提升30");
        }
        else if (n >= 10000 && G_V_C.mpTotalUp == 7)
        {
            G_V_C.mpTotal += 40;
            G_V_C.mpTotalUp += 1;
            Debug.Log("当前MP最大值提升40");
        }
    }
    
    //添加道具功能方法
    public void Gongneng()
    {
        // Every case ends by destroying this item, so each pickup applies its effect once.
        switch(itemStyle)
        {
            //强化道具
            case ItemStyle.powerAdd:

                //播放拾取强化道具的声音
                if(G_V_C.isSound)
                {
                    AudioSource.PlayClipAtPoint(soundGetPower, transform.position);
                }
                //装备1的等级增加1级
                if (G_V_C.equiment1Lv != 0 && G_V_C.equiment1Lv <= 4)
                {
                    G_V_C.equiment1Lv++;
                    Instantiate(ziPowerUp, transform.position, Quaternion.identity);
                }
                else if (G_V_C.equiment1Lv == 5)
                {
                    if (G_V_C.CharacterHp == 1) //等于满血的时候加1血
                    {
                        G_V_C.CharacterHp+=1;
                    }
                }
                // Called even when no upgrade or health change happened, so the item is still used
                // up.
                Destroy(gameObject);
                break;
            //特殊攻击道具
            case ItemStyle.gasAdd:

                //播放拾取蓝药道具的声音
                if(G_V_C.isSound)
                {
                    AudioSource.PlayClipAtPoint(soundGetGas, transform.position);
                }
                // The gas cases add the same amount to skill time, the gas counter and the
                // single-pickup gem counter. They pass that amount to GemSingleText and spawn the
                // gasUI effect at the pickup point. gasAdd5 and gasAdd20 differ only in amount and
                // sound.
                G_V_C.skillTime+=1;
                G_V_C.gasV += 1;
                G_V_C.gemOneceV += 1;
                gamecontroller.GemSingleText(1);
                Instantiate(gasUI, transform.position, Quaternion.identity);
                Destroy(gameObject);
                break;
            case ItemStyle.gasAdd5:

                //播放拾取蓝药道具的声音
                if(G_V_C.isSound)
                {
                    AudioSource.PlayClipAtPoint(soundGetGas5, transform.position);
                }
                G_V_C.skillTime+=5;
                G_V_C.gasV += 5;
                G_V_C.gemOneceV += 5;
                gamecontroller.GemSingleText(5);
                Instantiate(gasUI, transform.position, Quaternion.identity);
                Destroy(gameObject);
                break;
            case ItemStyle.gasAdd20:

                //播放拾取蓝药道具的声音
                if(G_V_C.isSound)
                {
                    AudioSource.PlayClipAtPoint(soundGetGas20, transform.position);
                }
                G_V_C.skillTime+=20;
                G_V_C.gasV += 20;
                G_V_C.gemOneceV += 20;
                gamecontroller.GemSingleText(20);
                Instantiate(gasUI, transform.position, Quaternion.identity);
                Destroy(gameObject);
                break;
            //炸弹道具
            case ItemStyle.boomAdd:

                //播放拾取炸弹道具的声音
                if(G_V_C.isSound)
                {
                    AudioSource.PlayClipAtPoint(soundGetBoom, transform.position);
                }
                // The bomb count is raised before the null check, so it still changes when no
                // GameController was found. Only the UI refresh is skipped.
                G_V_C.boomV += 1;

                if(gamecontroller!=null)
                {
                    gamecontroller.BoomUIText();
                }
                else{
                    Debug.Log("不能找到GameController物体");
                }
                Destroy(gameObject);
                break;
            //全彩道具
            case ItemStyle.randomItem:

                // The integer overload of Random.Range excludes its upper bound, so num is 1 to 13
                // with equal odds. This matches the equiment2Lv values used by the fixed weapon
                // items.
                int num=Random.Range(1,14);

                // These rates are fixed constants and are not scaled by skillSpeed or equiment3Lv
                // the way the fixed weapon cases are. For example, num = 9 gives 3.5, and num = 10
                // gives 0.7.
                if(num==1)
                {
                    G_V_C.skillRate=4;
                }
                if(num==2)
                {
                    G_V_C.skillRate=4;
                }
                if(num==3)
                {
                    G_V_C.skillRate=6;
                }
                if(num==4)
                {
                    G_V_C.skillRate=3;
                }
                if(num==5)
                {
                    G_V_C.skillRate=1;
                }
                if(num==6)
                {
                    G_V_C.skillRate = 4;
                }
                if(num==7)
                {
                    G_V_C.skillRate=7;
                }
                if(num==8)
                {
                    G_V_C.skillRate=2;
                }
                if(num==9)
                {
                    G_V_C.skillRate=3.5f;
                }
                if(num==10)
                {
                    G_V_C.skillRate=0.7f;
                }
                if(num==11)
                {
                    G_V_C.skillRate = 5;
                }
                if(num==12)
                {
                    G_V_C.skillRate = 5;
                }
                if(num==13)
                {
                    G_V_C.skillRate=1.5f;
                }
                        
                //播放拾取武器道具的声音
                if(G_V_C.isSound)
                {
                    AudioSource.PlayClipAtPoint(soundGetWeapon, transform.position);
                }
                // A random weapon grants the same 10 seconds of skill time as a fixed weapon
                // pickup.
                G_V_C.skillTime += 10;
                // Records which weapon was rolled, so later code sees the same number that chose
                // the rate.
                G_V_C.equiment2Lv = num;
                Destroy(gameObject);
                break;

            case ItemStyle.item1:

                if(G_V_C.isSound)
                {
                    AudioSource.PlayClipAtPoint(soundGetWeapon, transform.position);
                }
                G_V_C.equiment2Lv = 1;
                // The rate is a per-weapon base divided by (skillSpeed + equiment3Lv × 0.05). For
                // example, base 5 with skillSpeed 1 and equiment3Lv 4 gives 5 / 1.2 ≈ 4.17. If the
                // divisor is 0, float division gives infinity instead of throwing an exception.
                G_V_C.skillRate = 5f / (G_V_C.skillSpeed+G_V_C.equiment3Lv*0.05f);
                // Unity's Destroy takes effect at the end of the frame, so the skill time line
                // after it still runs.
                Destroy(gameObject);
                G_V_C.skillTime += 10;
                break;

            case ItemStyle.item2:

                if(G_V_C.isSound)
                {
                    AudioSource.PlayClipAtPoint(soundGetWeapon, transform.position);
                }
                G_V_C.equiment2Lv = 2;
                G_V_C.skillRate = 5f/ (G_V_C.skillSpeed+G_V_C.equiment3Lv*0.05f);
                Destroy(gameObject);
                G_V_C.skillTime += 10;
                break;

            // Only the base numerator changes between weapons here: 6.5 for item3, 3.5 for item4
            // and 1.2 for item5.
            case ItemStyle.item3:
                if(G_V_C.isSound)
                {
                    AudioSource.PlayClipAtPoint(soundGetWeapon, transform.position);
                }
                G_V_C.equiment2Lv = 3;
                G_V_C.skillRate = 6.5f/ (G_V_C.skillSpeed+G_V_C.equiment3Lv*0.05f);
                Destroy(gameObject);
                G_V_C.skillTime += 10;
                break;
            case ItemStyle.item4:
                if(G_V_C.isSound)
                {
                    AudioSource.PlayClipAtPoint(soundGetWeapon, transform.position);
                }
                G_V_C.equiment2Lv = 4;
                G_V_C.skillRate = 3.5f/ (G_V_C.skillSpeed+G_V_C.equiment3Lv*0.05f);
                Destroy(gameObject);
                G_V_C.skillTime += 10;
                break;
            case ItemStyle.item5:
                if(G_V_C.isSound)
                {
                    AudioSource.PlayClipAtPoint(soundGetWeapon, transform.position);
                }
                G_V_C.equiment2Lv = 5;
                G_V_C.skillRate = 1.2f/ (G_V_C.skillSpeed+G_V_C.equiment3Lv*0.05f);
                Destroy(gameObject);
                G_V_C.skillTime += 10;
                break;

            // Bases continue: 4.5 for item6, 8.5 for item7, 2 for item8, 4 for item9 and 1.2 for
            // item10.
            case ItemStyle.item6:
                if(G_V_C.isSound)
                {
                    AudioSource.PlayClipAtPoint(soundGetWeapon, transform.position);
                }
                G_V_C.equiment2Lv = 6;
                G_V_C.skillRate = 4.5f/ (G_V_C.skillSpeed+G_V_C.equiment3Lv*0.05f);
                Destroy(gameObject);
                G_V_C.skillTime += 10;
                break;

            case ItemStyle.item7:
                if(G_V_C.isSound)
                {
                    AudioSource.PlayClipAtPoint(soundGetWeapon, transform.position);
                }
                G_V_C.equiment2Lv = 7;
                G_V_C.skillRate = 8.5f/ (G_V_C.skillSpeed+G_V_C.equiment3Lv*0.05f);
                Destroy(gameObject);
                G_V_C.skillTime += 10;
                break;
                
            case ItemStyle.item8:
                if(G_V_C.isSound)
                {
                    AudioSource.PlayClipAtPoint(soundGetWeapon, transform.position);
                }
                G_V_C.equiment2Lv = 8;
                G_V_C.skillRate = 2f/ (G_V_C.skillSpeed+G_V_C.equiment3Lv*0.05f);
                Destroy(gameObject);
                G_V_C.skillTime += 10;
                break;
                
            case ItemStyle.item9:
                if(G_V_C.isSound)
                {
                    AudioSource.PlayClipAtPoint(soundGetWeapon, transform.position);
                }
                G_V_C.equiment2Lv = 9;
                G_V_C.skillRate = 4f/ (G_V_C.skillSpeed+G_V_C.equiment3Lv*0.05f);
                Destroy(gameObject);
                G_V_C.skillTime += 10;
                break;
                
            case ItemStyle.item10:
                if(G_V_C.isSound)
                {
                    AudioSource.PlayClipAtPoint(soundGetWeapon, transform.position);
                }
                G_V_C.equiment2Lv = 10;
                G_V_C.skillRate = 1.2f/ (G_V_C.skillSpeed+G_V_C.equiment3Lv*0.05f);
                Destroy(gameObject);
                G_V_C.skillTime += 10;
                break;
                
            // item11 and item12 share the base of 5 used by item1 and item2, so they differ only
            // in the weapon number they record.
            case ItemStyle.item11:
                if(G_V_C.isSound)
                {
                    AudioSource.PlayClipAtPoint(soundGetWeapon, transform.position);
                }
                G_V_C.equiment2Lv = 11;
                G_V_C.skillRate = 5f/ (G_V_C.skillSpeed+G_V_C.equiment3Lv*0.05f);
                Destroy(gameObject);
                G_V_C.skillTime += 10;
                break;
                
            case ItemStyle.item12:
                if(G_V_C.isSound)
                {
                    AudioSource.PlayClipAtPoint(soundGetWeapon, transform.position);
                }
                G_V_C.equiment2Lv = 12;
                G_V_C.skillRate = 5f/ (G_V_C.skillSpeed+G_V_C.equiment3Lv*0.05f);
                Destroy(gameObject);
                G_V_C.skillTime += 10;
                break;

            // Despite its different name, this style is weapon number 13, the top of the random
            // roll's range, with base 2.
            case ItemStyle.itemNs13:
                if(G_V_C.isSound)
                {
                    AudioSource.PlayClipAtPoint(soundGetWeapon, transform.position);
                }
                G_V_C.equiment2Lv = 13;
                G_V_C.skillRate = 2f/ (G_V_C.skillSpeed+G_V_C.equiment3Lv*0.05f);
                Destroy(gameObject);
                G_V_C.skillTime += 10;
                break;  
        }
    }
}
