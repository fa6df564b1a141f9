/*
 * Runs the options menu, which sets a control mode and a sound switch. Start loads both settings
 * from PlayerPrefs into the shared G_V_C fields and picks the matching button sprites.
 * buttonCaozuo cycles the control mode, and buttonShengyin toggles sound and pauses or plays the
 * background music. Each button saves its new value to PlayerPrefs and puts a message in
 * optionsText in the language chosen by G_V_C.languageNum. Start must run before buttonShengyin,
 * because it looks up the music AudioSource that the button uses.
 */
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 控制设置菜单的脚本
/// </summary>
[System.Serializable]
public class OptionsController : MonoBehaviour
{
    /// <summary>
    /// Shows the sprite for the current control mode; both Start and buttonCaozuo set it.
    /// </summary>
    public Image caozuoImage;
    public Image shengyinImage;
    /// <summary>
    /// Indexed by control mode minus one, so it needs at least three entries: mode 1 uses index 0
    /// and mode 3 uses index 2.
    /// </summary>
    public Sprite[] caozuoSprite;
    /// <summary>
    /// Index 0 is shown while sound is on and index 1 while it is off.
    /// </summary>
    public Sprite[] shengyinSprite;
    /// <summary>
    /// One text field shared by the title and both buttons, so each press replaces the last
    /// message.
    /// </summary>
    public Text optionsText;
    /// <summary>
    /// Taken from the object tagged "Music" in Start; buttonShengyin pauses and plays it.
    /// </summary>
    AudioSource bgmSource;
    // Use this for initialization
    void Start()
    {
        //获取背景的audioSource
        bgmSource = GameObject.FindGameObjectWithTag("Music").GetComponent<AudioSource>();
        //文字根据语言不同有不同的内容
        if (G_V_C.languageNum == 1)
        {
            optionsText.text = "设 置";
        }
        else if (G_V_C.languageNum == 2)
        {
            optionsText.text = "设 置";
        }
        else
        {
            optionsText.text = "OPTION";
        }

        //操作模式的设定
        float temp = PlayerPrefs.GetFloat("caozuolingmingdu");
        // GetFloat returns 0 when the key was never saved, so on a first run the mode already in
        // G_V_C is kept.
        if (temp != 0)
        {
            G_V_C.caozuoLingmingdu = temp;
        }
        //根据操作模式设定显示的按钮
        caozuoImage.sprite = caozuoSprite[(int)G_V_C.caozuoLingmingdu - 1];

        //声音的开关设置
        if (PlayerPrefs.GetInt("sounds") == 0)
        {
            // A missing "sounds" key also reads as 0, so sound starts on until the player turns it
            // off, which saves 1.
            G_V_C.isSound = true;
            shengyinImage.sprite = shengyinSprite[0];
        }
        else
        {
            G_V_C.isSound = false;
            shengyinImage.sprite = shengyinSprite[1];
        }

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// 控制操作切换的按钮,有三个不同的状态根据不同状态切换图片和文字
    /// </summary>
    public void buttonCaozuo()
    {
        // Modes cycle 1 to 2, 2 to 3 and 3 back to 1; any other value matches no branch and leaves
        // everything unchanged.
        if (G_V_C.caozuoLingmingdu == 1)
        {
            G_V_C.caozuoLingmingdu = 2;
            // isShoot is true only in mode 3, so leaving mode 3 in the last branch sets it back to
            // false.
            G_V_C.isShoot = false;
            caozuoImage.sprite = caozuoSprite[1];
            //储存数据
            PlayerPrefs.SetFloat("caozuolingmingdu",2);
            //设定文字
            if (G_V_C.languageNum == 1)
            {
                optionsText.text = "2倍移动操控参数\n适合大屏幕";
            }
            else if (G_V_C.languageNum == 2)
            {
                optionsText.text = "2倍移動操控參數\n適合大屏幕";
            }
            else if (G_V_C.languageNum == 3)
            {
                optionsText.text = "大画面の場合\n二重移動制御パラメータ";
            }
            else if (G_V_C.languageNum == 4)
            {
                optionsText.text = "대형 화면의 경우 두 번\n이동 제어 매개 변수";
            }
            else
            {
                // Any languageNum outside 1 to 4 falls through to English.
                optionsText.text = "Double move control parameter \n for large screen";
            }
        }
        else if (G_V_C.caozuoLingmingdu == 2)
        {
            G_V_C.caozuoLingmingdu = 3;
            // Mode 3 is the only mode that sets isShoot to true.
            G_V_C.isShoot = true;
            //储存数据
            PlayerPrefs.SetFloat("caozuolingmingdu", 3);
            // The sprite, the flag and the saved value all change together, so a menu reloaded
            // later shows the same mode.
            caozuoImage.sprite = caozuoSprite[2];
            //设定语言相关文字
            if (G_V_C.languageNum == 1)
            {
                optionsText.text = "使用摇杆操作方式";
            }
            else if (G_V_C.languageNum == 2)
            {
                optionsText.text = "使用搖桿操作方式";
            }
            else if (G_V_C.languageNum == 3)
            {
                optionsText.text = "ジョイスティックモードを使用する";
            }
            else if (G_V_C.languageNum == 4)
            {
                optionsText.text = "조이스틱 모드 사용";
            }
            else
            {
                optionsText.text = "Use the joystick mode";
            }
        }
        else if (G_V_C.caozuoLingmingdu == 3)
        {
            // Wraps the cycle back to the first mode and its sprite at index 0.
            G_V_C.caozuoLingmingdu = 1;
            G_V_C.isShoot = false;
            caozuoImage.sprite = caozuoSprite[0];
            //储存数据
            PlayerPrefs.SetFloat("caozuolingmingdu", 1);

            //设定语言相关文字
            if (G_V_C.languageNum == 1)
            {
                optionsText.text = "正常移动操控参数";
            }
            else if (G_V_C.languageNum == 2)
            {
                optionsText.text = "正常移動操控";
            }
            else if (G_V_C.languageNum == 3)
            {
                optionsText.text = "通常の移動制御パラメータ";
            }
            else if (G_V_C.languageNum == 4)
            {
                optionsText.text = "정상적인 이동 제어 매개 변수";
            }
            else
            {
                optionsText.text = "Normal movement control parameters";
            }
        }
    }

    /// <summary>
    /// 控制声音开关的按钮
    /// </summary>
    public void buttonShengyin()
    {
        //根据不同的情况显示不同的图片和文字
        if (G_V_C.isSound == true)
        {
            G_V_C.isSound = false;
            shengyinImage.sprite = shengyinSprite[1];
            // Saving 1 here is the value that Start reads as sound off.
            PlayerPrefs.SetInt("sounds",1);
            if (G_V_C.languageNum == 1)
            {
                optionsText.text = "声音已关闭\n";
            }
            else if (G_V_C.languageNum == 2)
            {
                optionsText.text = "聲音已關閉\n";
            }
            else if (G_V_C.languageNum == 3)
            {
                optionsText.text = "サウンドオフ\n";
            }
            else if (G_V_C.languageNum == 4)
            {
                optionsText.text = "꺼짐\n";
            }
            else
            {
                optionsText.text = "Sounds Off\n";
            }
            // Only the background music is paused here; the G_V_C.isSound flag set above is left
            // for other code to check.
            bgmSource.Pause();
        }
        else if (G_V_C.isSound == false)
        {
            G_V_C.isSound = true;
            // Saving 0 matches the default that Start reads for a missing key.
            PlayerPrefs.SetInt("sounds", 0);
            shengyinImage.sprite = shengyinSprite[0];
            if (G_V_C.languageNum == 1)
            {
                optionsText.text = "声音已开启\n";
            }
            else if (G_V_C.languageNum == 2)
            {
                optionsText.text = "聲音已開啟\n";
            }
            else if (G_V_C.languageNum == 3)
            {
                optionsText.text = "聞こえる\n";
            }
            else if (G_V_C.languageNum == 4)
            {
                optionsText.text = "들린다\n";
            }
            else
            {
                optionsText.text = "Sounds On\n";
            }
            // Restarts the background music that was paused when sound was turned off.
            bgmSource.Play();
        }
    }
}
