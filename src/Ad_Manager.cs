/*
 * Wraps the admob plugin for the game: Start initializes it and preloads an interstitial, and
 * public methods show a bottom or top smart banner, show the interstitial or remove all banners.
 */
using UnityEngine;
using admob;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class Ad_Manager : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // Instance is only assigned here, so it is null until this component's Start has run.
        Instance = this;
        string appId = "ca-app-pub-0000000000000000/0000000000";
        string bannerId = "ca-app-pub-0000000000000000/1111111111";

        Admob.Instance().initAdmob(appId, bannerId);
        Admob.Instance().setTesting(false);
        Admob.Instance().loadInterstitial();
    }
    public static Ad_Manager Instance { get; set; }
    public  void Show_Banner_Bottom()
    {
        Admob.Instance().showBannerRelative(AdSize.SmartBanner, AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
    }
    public void Show_Banner_Top()
    {
        Admob.Instance().showBannerRelative(AdSize.SmartBanner, AdPosition.TOP_CENTER, 0, "defaultBanner");
    }


    public void Show_Video()
    {
        if (Admob.Instance().isInterstitialReady())
        {
            Admob.Instance().showInterstitial();
            // Requests the next interstitial right after showing one; when none is ready, nothing
            // is shown or loaded.
            Admob.Instance().loadInterstitial();
     
        }
    }

    public void Remove_Banner()
    {
        Admob.Instance().removeAllBanner();
    }



}
