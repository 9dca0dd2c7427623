/*
 * Holds game-wide progress and settings: the unlocked level, the sound toggle and the tip table
 * for the chosen language, all read from PlayerPrefs in Init when the object wakes. Init also
 * loads the StartGame scene, and Reset re-runs it, then reinitializes the item and localization
 * managers. UIGameManager hands this object its canvas and text as each level scene wakes, and
 * Update uses that canvas to spawn a tap effect on every release. Ads go through AdmobInterface,
 * with interstitials throttled by a counter kept in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

public class GameManager : Singleton<GameManager>
{
    /// <summary>
    /// Init always sets this to 4, whatever the Inspector holds.
    /// </summary>
    public int maxPage;
    /// <summary>
    /// 当前已解锁最大关卡
    /// </summary>
    public int currenMaxLevel;
    public int sound;
    [HideInInspector]
    public int multiple = 1;
    /// <summary>
    /// 所有提示
    /// </summary>
    public TipDataAll tipDataAll;
    public LevelIconGrounp _levelIconGrounp;
    [HideInInspector]
    public TipDataGrounp _TipDataGrounp;
    public GameObject quan;
    public Transform canvas;
    public Text text;
    protected override void Awake()
    {
        base.Awake();
        Init();
    }
    public void Init()
    {
        // The unlocked level defaults to 3 when nothing is saved; Next writes the same key.
        currenMaxLevel = PlayerPrefs.GetInt("LJcurrenMaxLevel", 3);
        maxPage = 4;
        print(maxPage);
        // OpenPanel holds StartPanel here and ChoicePanel from UIGameManager.OnBackBtn, both
        // written just before StartGame loads.
        PlayerPrefs.SetString("OpenPanel", "StartPanel");
        SceneManager.LoadScene("StartGame");

        // Sound defaults to on (1); OnSoundBtn flips and saves it.
        sound = PlayerPrefs.GetInt("Sound", 1);
        LoadLanguage();
    }
    public void LoadLanguage()
    {
        //读取提示语言表
        if (PlayerPrefs.HasKey("Language"))
        {
            // Stored codes map to fixed slots in tipDataAll: CN 0, CT 1, EN 2, JP 3, KR 4, so the
            // asset needs at least five groups in that order.
            switch (PlayerPrefs.GetString("Language"))
            {
                case "CN":
                    _TipDataGrounp = tipDataAll.tipDataAll[0];
                    break;
                case "CT":
                    _TipDataGrounp = tipDataAll.tipDataAll[1];
                    break;
                case "EN":
                    _TipDataGrounp = tipDataAll.tipDataAll[2];
                    break;
                case "JP":
                    _TipDataGrounp = tipDataAll.tipDataAll[3];
                    break;
                case "KR":
                    _TipDataGrounp = tipDataAll.tipDataAll[4];
                    break;
            }
        }
        else
        {
            // Without a saved choice the system language picks the slot, with English (2) as the
            // fallback for any language not listed.
            if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified)
            {
                _TipDataGrounp = tipDataAll.tipDataAll[0];
            }
            else if (Application.systemLanguage == SystemLanguage.ChineseTraditional)
            {
                _TipDataGrounp = tipDataAll.tipDataAll[1];
            }
            else if (Application.systemLanguage == SystemLanguage.Japanese)
            {
                _TipDataGrounp = tipDataAll.tipDataAll[3];
            }
            else if (Application.systemLanguage == SystemLanguage.Korean)
            {
                _TipDataGrounp = tipDataAll.tipDataAll[4];
            }
            else
            {
                _TipDataGrounp = tipDataAll.tipDataAll[2];
            }
        }

    }
    public void Share()
    {

    }

    // 显示广告视频
    public void ShowAdsVideo(Action callBack, Action playAction = null)
    {
        AdmobInterface.instance.ShowRewardVideo(callBack, null);
    }


    // 显示插屏广告
    public void ShowAdsCa()
    {
        // AdOnFail counts calls so an interstitial shows only on every third one: a stored 0
        // becomes 1, then 2, and at 2 the ad shows and the count goes back to 0.
        if (PlayerPrefs.GetInt("AdOnFail") >= 2)
        {
            AdmobInterface.instance.ShowInterstitialIE();
            PlayerPrefs.SetInt("AdOnFail", 0);
        }
        else
        {
            PlayerPrefs.SetInt("AdOnFail", PlayerPrefs.GetInt("AdOnFail") + 1);
            // A stored value out of range, such as a negative one, is reset to 0 here.
            if (PlayerPrefs.GetInt("AdOnFail") > 2 || PlayerPrefs.GetInt("AdOnFail") < 0)
            {
                PlayerPrefs.SetInt("AdOnFail", 0);
            }

        }
    }
    public void Comment()
    {
    }
    public void OnSoundBtn()
    {
        // Toggles between 0 (muted) and 1 and saves the new value under Sound.
        sound = sound == 0 ? 1 : 0;
        if (sound == 0)
        {
            Singleton<SoundManager>.Instance.MuteAudio();
            PlayerPrefs.SetInt("Sound", 0);
        }
        else
        {
            Singleton<SoundManager>.Instance.ListenAudio();
            PlayerPrefs.SetInt("Sound", 1);
        }
    }
    public void Next()
    {
        // Unlocking is capped at Constant.MaxLevel; UIGameManager.GameCompelete calls this after
        // each cleared level.
        if (currenMaxLevel < Constant.MaxLevel)
        {
            currenMaxLevel++;
            PlayerPrefs.SetInt("LJcurrenMaxLevel", currenMaxLevel);
        }
    }

    public void Update()
    {
        if (Input.GetMouseButtonUp(0))
        {
            // On every left-button release a quan instance is created under the canvas set by
            // UIGameManager.Awake, at the pointer's world position with z set to 0.
            GameObject obj = Instantiate(quan, canvas, false);
            obj.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
        }
    }
    public string GetTip(int level, int num)
    {
        // Returns the tip at index num from the first entry whose Level matches, or null when none
        // matches; num must lie within that entry's tipContent.
        foreach (TipData item in _TipDataGrounp.tipDatas)
        {
            if (item.Level == level)
            {
                return item.tipContent[num];
            }
        }
        return null;
    }
    // 重置
    public void Reset()
    {
        // Init reloads StartGame and rereads the saved values before the other managers
        // reinitialize.
        Init();
        Singleton<ItemManager>.Instance.Init();
        Singleton<LocalizationManager>.Instance.Init();
    }

}
