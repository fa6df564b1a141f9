/*
 * Picks a story text and reveal speed from the device's system language, sizes the font from the
 * screen width, then starts a coroutine that shows the text a few more characters each frame.
 * Start sets dialogStr and speed before the coroutine begins, and ShowDialog reads both on every
 * frame.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class StoryTextDaying : MonoBehaviour
{
    public Text dialogText;
    private string dialogStr = "浩瀚星辰，宇宙万物，承载着无数的繁星和物种，人类在历史的长河里探险，又一次地迈向新纪元。\n现在，正是一波又一波探险者翱翔太空的时刻，他们不仅要面临新的环境，也要与危险的敌人作战，为人类带来新的曙光而努力，他们正是“空中大师”！ \n            ——凤凰之语";
    /// <summary>
    /// Characters revealed per second; Start overrides it per language.
    /// </summary>
    private float speed = 8f;
    // Use this for initialization
    void Start()
    {
        if (Application.systemLanguage.ToString() == "ChineseSimplified" || Application.systemLanguage.ToString() == "Chinese")
        {
            dialogStr = "我在太空站坚守了30年，孩子们现在长成怎么样呢？\n\n我曾用凶猛的炮火轰灭无数入侵的敌人，潜入敌人指挥中心窃取碟机，甚至摧毁过敌人的外星基地，简直无所不能。\n\n可是我不能改变孩子们的信念，一代又一代的新太空战士正翱翔这黑暗无际太空，我知道，他们将来要取代我，而我也将返回地球，但是这不是最好的选择，我最后只想成为划破天际的那颗美丽的流星。\n         ——空中大师";
            speed = 10f;
        }
        else if (Application.systemLanguage.ToString() == "ChineseTraditional")
        {
            dialogStr = "我在太空戰堅守了30年，孩子們現在成長怎麼樣呢？\n\n我曾用兇猛的炮火轟滅無數入侵的敵人，潛入敵人指揮中心竊取碟機，甚至摧毀過敵人的外星基地，簡直無所不為。\n\n可是我不能改變孩子們的信念，一代又一代的新太空戰士正翱翔這黑暗無際的太空，我知道，他們將來要取代我，而我也將返回地球，但這不是最好的選擇，我最後只想成為劃破天際的那顆美麗的流星。\n         ——空中大師";
            speed = 10f;
        }
        else
        {
            dialogStr = "I've been on the space station for 30 years. How are the kids now? \n I used ferocious artillery to destroy countless invading enemies, I sneaked into the enemy command center to steal the disc, and even I destroyed the enemy's alien base, almost omnipotent. \n but I can't change the children's beliefs, generations of new space fighters soaring this dark boundless space, I know, they want to replace my future, and I will return to earth, but this is not the best choice, I just want to be pierced through the sky in the beautiful meteor. \n   --SKY MASTER";
            speed = 30f;
        }

        // Integer division, so a screen 1080 pixels wide gives a font size of 60.
        dialogText.fontSize = Screen.width / 18;
        StartCoroutine(ShowDialog());
    }

    // Update is called once per frame
    void Update()
    {

    }

    IEnumerator ShowDialog()
    {
        float timer = 0;
        // If the label already holds text at least this long, nothing is revealed.
        while (dialogText.text.Length < dialogStr.Length)
        {
            timer += speed * Time.deltaTime;
            // Convert.ToInt32 rounds timer to the nearest whole number. At speed 30 and 60 fps,
            // timer grows by 0.5 per frame, so a new character appears about every other frame.
            // Min keeps Substring within the string's length.
            dialogText.text = dialogStr.Substring(0, Mathf.Min(System.Convert.ToInt32(timer), dialogStr.Length));
            yield return null;
        }
    }
}
