/*
 * Fills the wave, gem and bomb texts from the value it is given or from G_V_C, and runs two
 * timers: one shows the hidden end panel after 1 s, and one freezes game time after 1.5 s.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 战斗场景的总控制：波数、钻石、炸弹的文字，死亡后的结束面板和暂停
/// </summary>
public class GameController : MonoBehaviour
{
    [Tooltip("显示波数的文字")]
    public Text waveText;
    [Tooltip("显示本局钻石的文字")]
    public Text gemText;
    [Tooltip("显示炸弹数量的文字")]
    public Text boomText;
    [Tooltip("结束面板，开始时隐藏")]
    public GameObject endPanel;

    public void WaveUIText(int wave)
    {
        waveText.text = "WAVE " + wave;
    }

    //n为刚获得的数量，文字显示本局钻石总数
    public void GemSingleText(int n)
    {
        gemText.text = G_V_C.gemOneceV.ToString();
    }

    public void BoomUIText()
    {
        boomText.text = G_V_C.boomV.ToString();
    }

    public void EndGUIDelay()
    {
        StartCoroutine(EndGUI());
    }

    public void DeadPauseDelay()
    {
        StartCoroutine(DeadPause());
    }

    //结束面板要比暂停早出现，暂停后时间不再走
    IEnumerator EndGUI()
    {
        yield return new WaitForSeconds(1f);
        endPanel.SetActive(true);
    }

    IEnumerator DeadPause()
    {
        yield return new WaitForSeconds(1.5f);
        // With timeScale 0, every Time.deltaTime is 0 until something sets it back.
        Time.timeScale = 0;
    }
}
