/*
 * Loops the SpriteRenderer through zhenSprites at fcp frames a second, counting frames as a float
 * that wraps at the array length.
 */
using UnityEngine;

/// <summary>
/// 帧动画：按每秒帧数循环切换SpriteRenderer的图片
/// </summary>
public class ZhenDonghua : MonoBehaviour
{
    [Tooltip("动画的所有帧")]
    public Sprite[] zhenSprites;
    [Tooltip("每秒播放的帧数")]
    public int fcp = 10;
    private SpriteRenderer spriteR;
    private float zhen; //当前播放到第几帧

    void Start()
    {
        spriteR = GetComponent<SpriteRenderer>();
    }

    void Update()
    {
        // At fcp 10 and 1/60 s per update, zhen gains 1/6 each time, so each picture lasts six
        // updates.
        zhen = (zhen + fcp * Time.deltaTime) % zhenSprites.Length;
        spriteR.sprite = zhenSprites[(int)zhen];
    }

    /// <summary>
    /// 设置每秒帧数，动画不重新开始
    /// </summary>
    public void SetFcp(int n)
    {
        fcp = n;
    }
}
