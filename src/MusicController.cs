using UnityEngine;

/// <summary>
/// 控制背景音乐的script
/// </summary>
public class MusicController : MonoBehaviour
{
    public AudioClip[] bgm;
    // Use this for initialization
    void Start()
    {
        if (G_V_C.isSound)
        {
            //AudioSource播放第一个背景音乐
            GetComponent<AudioSource>().clip = bgm[0];
            GetComponent<AudioSource>().Play();
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
