/*
 * Runs the start-up, options, ads, story and logo components frame by frame and checks the static
 * state they leave in G_V_C and in PlayerPrefs. Each test builds objects with Obj, advances time
 * with Host.Step or Run, then asserts on statics, sprites, texts and saved prefs. Music and
 * Options build the fixtures that the options tests share.
 */
using System.Linq;
using GoogleMobileAds.Common;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StartAndMenus : Play
{
    [Fact]
    public void LoadingLoadsTheBattleSceneAndItPlays()
    {
        // The battle object is built by the factory registered under "EterFighter". After one
        // frame the loading object must be gone and the battle object must exist, and
        // G_V_C._instance is checked after a second frame.
        Host.RegisterScene("EterFighter", () => Obj("Battle").AddComponent<G_V_C>());
        GameObject first = Obj("Loading");
        first.AddComponent<Loading>();
        Host.Step(1 / 60f);
        Assert.True(first == null);
        GameObject battle = GameObject.FindWithTag("Battle");
        Assert.NotNull(battle);
        Host.Step(1 / 60f);
        Assert.Same(battle.GetComponent<G_V_C>(), G_V_C._instance);
    }

    [Fact]
    public void GlobalValuesPickTheAdIdsOfThePlatform()
    {
        // The LinuxPlayer case expects the same suffix 0 as Android, and only IPhonePlayer expects
        // 1.
        foreach (var (platform, id) in new[] { (RuntimePlatform.Android, "0"), (RuntimePlatform.IPhonePlayer, "1"), (RuntimePlatform.LinuxPlayer, "0") })
        {
            Application.platform = platform;
            G_V_C g = null;
            Scene(() => g = Obj().AddComponent<G_V_C>());
            Assert.Equal("ADMOB_APP_ID_PLATFORM_" + id, G_V_C.admobAppId);
            Assert.Equal("ADMOB_VIDEO_UNIT_ID_PLATFORM_" + id, G_V_C.admobVideoId);
            Assert.Equal("ADMOB_INTERSTITIAL_UNIT_ID_PLATFORM_" + id, G_V_C.admobInterstitialId);
            Host.Step(1 / 60f);
            Assert.Same(g, G_V_C._instance);
        }
    }

    /// <summary>
    /// The first bgm clip, "battle", is the one expected to play when sound is on.
    /// </summary>
    static AudioSource Music()
    {
        GameObject m = Obj("Music");
        AudioSource source = m.AddComponent<AudioSource>();
        m.AddComponent<MusicController>().bgm = new[] { new AudioClip("battle"), new AudioClip("boss") };
        return source;
    }

    /// <summary>
    /// Mode n of caozuoLingmingdu is expected to show sprite "c" + n, and the sound image is "on"
    /// at index 0 and "off" at index 1.
    /// </summary>
    static OptionsController Options()
    {
        OptionsController o = Obj().AddComponent<OptionsController>();
        o.caozuoImage = Obj().AddComponent<Image>();
        o.shengyinImage = Obj().AddComponent<Image>();
        o.caozuoSprite = new[] { new Sprite("c1"), new Sprite("c2"), new Sprite("c3") };
        o.shengyinSprite = new[] { new Sprite("on"), new Sprite("off") };
        o.optionsText = Obj().AddComponent<Text>();
        return o;
    }

    [Fact]
    public void OptionsStartRestoresModeAndSoundFromPrefsOrDefaults()
    {
        foreach (bool saved in new[] { true, false })
        {
            Host.Reset();
            G_V_C.caozuoLingmingdu = 1;
            G_V_C.languageNum = saved ? 0 : 1;
            // In the saved pass, mode 3 and sounds 1 are stored, and the assertions read sounds 1
            // as sound off. The unsaved pass expects the defaults, mode 1 with sound on.
            // languageNum differs per pass, so the title is checked in English (0) and in Chinese
            // (1).
            if (saved)
            {
                PlayerPrefs.SetFloat("caozuolingmingdu", 3);
                PlayerPrefs.SetInt("sounds", 1);
            }
            Music();
            OptionsController o = Options();
            Host.Step(1 / 60f);
            Assert.Equal(saved ? 3 : 1, G_V_C.caozuoLingmingdu);
            Assert.Equal(saved ? "c3" : "c1", o.caozuoImage.sprite.name);
            Assert.Equal(!saved, G_V_C.isSound);
            Assert.Equal(saved ? "off" : "on", o.shengyinImage.sprite.name);
            Assert.Equal(saved ? "OPTION" : "设 置", o.optionsText.text);
        }
    }

    [Fact]
    public void ControlButtonCyclesModesInTheLanguage()
    {
        Music();
        OptionsController o = Options();
        Host.Step(1 / 60f);
        // Starting from the restored mode 1, presses cycle 1→2→3→1. isShoot is true only in mode
        // 3, and every press saves the new mode.
        var expected = new[] { (2f, false, "c2", "2倍移动操控参数\n适合大屏幕", "Double move control parameter \n for large screen"),
            (3f, true, "c3", "使用摇杆操作方式", "Use the joystick mode"), (1f, false, "c1", "正常移动操控参数", "Normal movement control parameters") };
        foreach (var (mode, shoot, sprite, cn, en) in expected)
        {
            // languageNum is set before each press, which shows that the message language is
            // chosen at press time: 0 gives the English text and 1 the Chinese.
            G_V_C.languageNum = mode == 3 ? 0 : 1;
            o.buttonCaozuo();
            Assert.Equal(mode, G_V_C.caozuoLingmingdu);
            Assert.Equal(shoot, G_V_C.isShoot);
            Assert.Equal(sprite, o.caozuoImage.sprite.name);
            Assert.Equal(mode, PlayerPrefs.GetFloat("caozuolingmingdu"));
            Assert.Equal(mode == 3 ? en : cn, o.optionsText.text);
        }
        // The press takes mode 1 to 2, so this is the mode-2 message for languageNum 4.
        G_V_C.languageNum = 4;
        o.buttonCaozuo();
        Assert.Equal("대형 화면의 경우 두 번\n이동 제어 매개 변수", o.optionsText.text);
    }

    [Fact]
    public void SoundButtonPausesAndPlaysTheMusicAndSavesIt()
    {
        AudioSource music = Music();
        OptionsController o = Options();
        Host.Step(1 / 60f);
        Assert.True(music.isPlaying);
        // The first press turns sound off from its default on state. Music pauses and 1 is saved
        // under "sounds", the same value the restore treats as off.
        o.buttonShengyin();
        Assert.False(music.isPlaying);
        Assert.False(G_V_C.isSound);
        Assert.Equal(1, PlayerPrefs.GetInt("sounds"));
        Assert.Equal("Sounds Off\n", o.optionsText.text);
        G_V_C.languageNum = 2;
        o.buttonShengyin();
        Assert.True(music.isPlaying);
        Assert.Equal(0, PlayerPrefs.GetInt("sounds"));
        Assert.Equal("on", o.shengyinImage.sprite.name);
        Assert.Equal("聲音已開啟\n", o.optionsText.text);
    }

    [Fact]
    public void MusicPlaysTheBattleTuneOnlyWithSoundOn()
    {
        AudioSource on = Music();
        Host.Step(1 / 60f);
        Assert.True(on.isPlaying);
        Assert.Equal("battle", on.clip.name);
        // With isSound false, the controller is expected to assign no clip at all.
        G_V_C.isSound = false;
        AudioSource off = Music();
        Host.Step(1 / 60f);
        Assert.False(off.isPlaying);
        Assert.Null(off.clip);
    }

    [Fact]
    public void BannerIsShownUnlessAdsAreOffAndHideDestroysIt()
    {
        // Banners left from earlier tests would break the Single check.
        Banners.made.Clear();
        GoogleAdsShow ads = Obj().AddComponent<GoogleAdsShow>();
        Host.Step(1 / 60f);
        var banner = Banners.made.Single();
        Assert.True(banner.loaded && banner.shown);
        ads.HideAds();
        Assert.True(banner.destroyed && !banner.shown);

        // With "showads" set to 1, a second GoogleAdsShow adds no banner and G_V_C.AdsMobShow
        // reads 1.
        PlayerPrefs.SetInt("showads", 1);
        Obj().AddComponent<GoogleAdsShow>();
        Host.Step(1 / 60f);
        Assert.Single(Banners.made);
        Assert.Equal(1, G_V_C.AdsMobShow);
    }

    [Fact]
    public void StoryTypesItselfOutInTheSystemLanguage()
    {
        Screen.width = 720;
        // Chinese text is expected to appear at about 10 characters per second and English at
        // about 30, within one of that after Run(1). After 60 more seconds the text has only grown
        // and ends with the signature line.
        foreach (var (language, start, end, perSecond) in new[] { (SystemLanguage.ChineseSimplified, "我在太空站", "——空中大师", 10),
            (SystemLanguage.ChineseTraditional, "我在太空戰", "——空中大師", 10), (SystemLanguage.English, "I've been", "--SKY MASTER", 30) })
        {
            Application.systemLanguage = language;
            StoryTextDaying story = Obj().AddComponent<StoryTextDaying>();
            story.dialogText = Obj().AddComponent<Text>();
            Run(1);
            string shown = story.dialogText.text;
            Assert.InRange(shown.Length, perSecond - 1, perSecond + 1);
            Assert.StartsWith(start, shown);
            Assert.Equal(40, story.dialogText.fontSize);
            Run(60);
            Assert.True(story.dialogText.text.Length > 150);
            Assert.StartsWith(shown, story.dialogText.text);
            Assert.EndsWith(end, story.dialogText.text);
        }
    }

    [Fact]
    public void LogoScalesUpThenPlaysItsSound()
    {
        GameObject logo = Obj();
        // From zero scale the logo is partway at 0.25 s and at full scale by 0.55 s, and its sound
        // starts between 3.45 s and 3.55 s.
        logo.transform.localScale = new Vector3(0, 0, 0);
        AudioSource sound = logo.AddComponent<AudioSource>();
        logo.AddComponent<LogoDonghua>();
        Run(0.25f);
        Assert.InRange(logo.transform.localScale.x, 0.1f, 0.9f);
        Run(0.3f);
        Assert.Equal(1, logo.transform.localScale.x);
        Run(2.9f);
        Assert.False(sound.isPlaying);
        Run(0.1f);
        Assert.True(sound.isPlaying);
    }
}
