/*
 * Holds the game's shared state as static fields that other scripts read and write directly, for
 * example the player object, equipment levels, scores, unlock flags and statistics. Awake detects
 * the runtime platform, stores it as 0 or 1 in pingTai, and then picks the ad identifiers for that
 * platform. Start stores the component in _instance, so _instance stays null until this object's
 * Start has run.
 */
using UnityEngine;

public class G_V_C : MonoBehaviour
{
	//admob
	public static string admobAppId;
	public static string admobVideoId;
	public static string admobInterstitialId;
	public static int AdsMobShow;
	/// <summary>
	/// Platform code set in Awake: 1 on iPhone and 0 on Android or any other platform.
	/// </summary>
	public static int pingTai = 0;
	/// <summary>
	/// Assigned in Start rather than Awake, so other scripts must not read it from their own Awake.
	/// </summary>
	public static G_V_C _instance;//单利全局
	//以下为传值参数s
	public static float caozuoLingmingdu = 1;//操作灵敏度2-15
	public static int characterId = 0;
	/// <summary>
	/// The enemy orientation script faces away from this object's position. It resets rotation when
	/// this is null.
	/// </summary>
	public static GameObject gameObjCharacter;
	public static bool isShoot = false;
	public static bool isBoom = false;
	/// <summary>
	/// Read every frame by the fire-count controllers. It starts at level 1.
	/// </summary>
	public static int equiment1Lv = 1;
	public static int equiment2Lv = 0;
	public static int equiment3Lv = 1;//切换人物皮肤后此等级将暂时不生效，当GOD牛逼的技能再说
	public static float skillSpeed = 1;
	public static int bgId = 0;
	public static float CharacterHp = 1;
	public static float skillRate = 2;//技能猛冲加速比率
	public static float skillTimeFactor = 0;
	public static float skillTime = 0;//技能冷却时间计时器，技能释放一旦使用，技能计时器开始
	public static int mpTotalUp = 0;//总增mp，应付某些战机的特殊属性mp
	public static bool isCitie = false;
	public static bool isRateUp = false; //是否攻速加倍
	public static bool isMoveUp = false; //是否位移加倍
	public static bool isRecoveryEngine = false;//是否恢复生命
	public static bool isDoubleDrop = false;//是否双倍掉落
	public static bool isComboReward = false;//是否连击奖励
	public static int combo = 0;//连击总数
	public static int DropG = 1;//掉落钻石基础倍率
	public static float DropI = 1;//敌人出现在掉落物上的概率
	public static bool isSound = true;
	public static int enemyLevel = 10; //敌机等级，主加难度，附加难度，10为正常难度10分等级
	public static int Level = 0;
	public static int waveCount = 1;
	public static int surScore = 0;
	public static int topScore = 0;
	public static int scoreLv = 5;
	public static int languageNum = 0;
	public static int reviveNum = 2; //游戏中角色总计可复活次数
	/// <summary>
	/// One entry per character index, 21 in all. Indexed in parallel with lockGemPay.
	/// </summary>
	public static int[] lockCharacter = new int[21];//飞机解锁，0未解锁，1解锁,角色不可重复解锁
	/// <summary>
	/// Gem price for each character index, the same length as lockCharacter.
	/// </summary>
	public static int[] lockGemPay = new int[21] { 0, 288, 499, 999, 2288, 3888, 5888, 8888, 9788, 10000, 12288, 22888, 29999, 48888, 58888, 0, 0, 0, 88888, 100000, 0 };//钻石购买单价5-10-15-20
	public static int gasV;
	public static int gemOneceV;
	public static int boomV;
	public static float mpTotal;
	public static float choicCharacterPos;//当par父类所有子物体所排列飞机的纵坐标排序，（.position.y值从小到大）
	public static float[] attr_ATT;
	public static float[] attr_SPE;
	public static float[] attr_EP;
	public static int gameTime;//记录玩家每个日期一秒也没玩也算1个局
	//UI界面显示数值
	public static int data_games;//记录游戏总流局数
	public static int data_singlegem;//单次游戏获得gem
	public static int data_totalgem;//所有游戏获得gem总和
	public static int data_wavetop;//最多波数
	public static int data_wavetotal;//所有波数
	public static int data_kills;//单次游戏杀敌数
	public static int data_killstotal;//所有游戏杀敌数
	public static int data_deathtotal;//死亡总次数
	public static int data_timemax;//单次存活最长时间秒
	public static int data_timetotal;//所有局存活时间
	//每日红包
	public static int[] hongbao2019;//开启红包
	public static int hongbao = 1;//在记录测试为1，不记录测试为2
	public static bool mainGift = true;//mainGift true表示无需开启红包
	public static int numFh = 0;
	public static int numZf = 0;
	public static int numFc = 0;
	private void Awake()
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			pingTai = 0;
		}
		else if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			pingTai = 1;
		}
		else
		{
			pingTai = 0;
		}
		
		// None of these switches has a default case, but Awake only sets pingTai to 0 or 1, so
		// each identifier is always assigned.
		switch (pingTai)
		{
			case 0:
			admobAppId = "ADMOB_APP_ID_PLATFORM_0";
			break;
			case 1:
			admobAppId = "ADMOB_APP_ID_PLATFORM_1";
			break;
		}
		switch (pingTai)
		{
			case 0:
			admobVideoId = "ADMOB_VIDEO_UNIT_ID_PLATFORM_0";
			break;
			case 1:
			admobVideoId = "ADMOB_VIDEO_UNIT_ID_PLATFORM_1";
			break;
		}
		switch (pingTai)
		{
			case 0:
			admobInterstitialId = "ADMOB_INTERSTITIAL_UNIT_ID_PLATFORM_0";
			break;
			case 1:
			admobInterstitialId = "ADMOB_INTERSTITIAL_UNIT_ID_PLATFORM_1";
			break;
		}
	}
	private void Start()
	{
		// Only the most recent instance to run Start is kept.
		_instance = this;
	}
}
