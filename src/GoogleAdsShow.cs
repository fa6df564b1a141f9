/*
 * Shows a Google Mobile Ads banner at the top of the screen when the saved "showads" preference is
 * 0, which is also the default when it is unset. Start copies that preference into a shared
 * static, then creates, loads and shows the banner, and HideAds destroys that banner view.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

public class GoogleAdsShow : MonoBehaviour
{
    private BannerView bannerView;
    private int width;
    private int hight;
    private float scwidth;

    // Start is called before the first frame update
    void Start()
    {
        scwidth = Screen.width;
        width = (int)scwidth;
        // Scales a 50-unit height by screen width over 370, so a 740-pixel-wide screen gives 100.
        hight = (int)(50*(scwidth/370f));
        G_V_C.AdsMobShow = PlayerPrefs.GetInt("showads",0);
        if (G_V_C.AdsMobShow==0)
        {
            RequestBanner();
            ShowAds();
        }
    }
    //创建BannerView实例
    private void RequestBanner()
    {
        string adUnitId = "YOUR_AD_UNIT_ID";

        this.bannerView = new BannerView(adUnitId, new AdSize(640, 90), AdPosition.Top);

        //创建banner广告请求
        AdRequest request = new AdRequest.Builder().Build();
        //Load加载request广告请求，显示出广告
        this.bannerView.LoadAd(request);
    }

    public void ShowAds()
    {
        bannerView.Show();
    }
    public void HideAds()
    {
        bannerView.Destroy();
        Debug.Log("删除广告显示");
    }
}
