using UnityEngine;
/// <summary>
/// 主角顶部的粒子特效大小设置
/// </summary>
public class ParticleSizeSet : MonoBehaviour
{
    ParticleSystem lizi;
    float daxiao;
    // Use this for initialization
    void Start ()
    {
        lizi = GetComponent<ParticleSystem>();
        lizi.startSize = 0.8f;
	}
	
	// Update is called once per frame
	void Update ()
    {
        //变为上升
        if(G_V_C.isMoveUp && lizi.startSize == 0.8f )
        {
            lizi.startSize = 1.8f;
        }
	}
}
