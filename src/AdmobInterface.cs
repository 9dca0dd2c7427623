/*
 * Keeps one persistent ad entry point across scenes and routes reward and interstitial requests to
 * two providers, the Example component and the Ads singleton. Awake keeps the first instance,
 * marks it to survive scene loads and destroys later copies. Callbacks registered here are stored
 * in public fields.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Advertisements;
public class AdmobInterface : MonoBehaviour
{
    public static AdmobInterface instance;
    public string bannerID;
    public string fullID;
    public string videoID;
    public enum BannerPosition
    {
        ABSOLUTE,
        TOP_LEFT,
        TOP_CENTER,
        TOP_RIGHT,
        MIDDLE_LEFT,
        MIDDLE_CENTER,
        MIDDLE_RIGHT,
        BOTTOM_LEFT,
        BOTTOM_CENTER,
        BOTTOM_RIGHT,
    }
    public BannerPosition bannerPosition;

    public Example example;

    #region Action 
    [Header("Action")]
    public bool IsRewardVideoAvailable = true;
    public bool IsVideoAdsAvailable = true;
    public bool IsFullScreenAvailable = true;
    public bool IsBannerAvailable = false;
    /// <summary>
    /// 快速接口
    /// </summary>
    [HideInInspector]
    public System.Action OnCompletedRewardVideo;
    [HideInInspector]
    public System.Action OnFailedRewardVideo;
    [HideInInspector]
    public System.Action OnCompletedFullScreen;
    #endregion
    bool IsRemoveAds = false;
    Coroutine maskCoroutine;
    GameObject loadingMask;
    bool isFinished;

    void Awake()
    {
        // The first instance wins; a copy found in a later scene destroys its own GameObject.
        if (instance == null)
        {
            instance = this;

            DontDestroyOnLoad(gameObject);

            initAdmob();
        }
        else if (instance != this)
        {

            Destroy(transform.gameObject);
            
        }
    }
    void initAdmob()
    {
    }
    public void RegisterEvent(Action OnCompleted, Action OnFailed)
    {
        // Replaces any earlier pair, so only the latest registration is kept.
        OnCompletedRewardVideo = null;
        OnFailedRewardVideo = null;
        OnCompletedRewardVideo = OnCompleted;
        OnFailedRewardVideo = OnFailed;
    }
    public void RegisterEventFullScreen(Action OnCompleted, Action OnFailed)
    {
        OnCompletedFullScreen = OnCompleted;
    }

    /// <summary>
    /// 展示插页广告
    /// </summary>
    public void ShowInterstitialIE()
    {
        // Interstitials always go through the Example component.
        example.ShowFullScreenVideoAd();
    }

    public void ShowBanner()
    {//显示banner

    }
    public void onInterstitialEvent(string eventName, string msg)
    {
        print("onInterstitialEvent");
    }

    /// <summary>
    /// Returns the cached mask object, or null when none is set.
    /// </summary>
    public GameObject LoadingMask
    {
        get
        {
            if (loadingMask == null)
                return null;
            else return loadingMask;
        }
    }
    /// <summary>
    /// 回调函数必须要写
    /// </summary>
    public void ShowRewardVideo(System.Action callBack,System.Action playAction=null)
    {
        // On a Chinese system language, Random.Range(1,9) returns 1 to 8, so one request in eight
        // goes to Ads and the rest to Example; other languages always use Ads.
        if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified)
        {
            if(UnityEngine.Random.Range(1,9)==8)
            Singleton<Ads>.Instance.ShowRewardedAd(callBack);
            else example.ShowRewardAd(callBack);
        }
        else
        {
            Singleton<Ads>.Instance.ShowRewardedAd(callBack);
        }

    }

    IEnumerator ShowMask()
    {
        yield return new WaitForSeconds(4f);
    }

    void onRewardedVideoEvent(string eventName, string msg)
    {

    }

}
