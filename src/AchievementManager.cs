/*
 * Holds the achievement data for the active language and tracks which achievements are unlocked.
 * Awake runs Init, which picks the language group, derives the page count and total from it, and
 * then scans PlayerPrefs. An achievement counts as unlocked when a PlayerPrefs key equal to its
 * name exists. The getters take 1-based ids that map to index id-1, and each page holds nine
 * achievements, matching the arithmetic in AchevementIcon.
 */
using System.Collections.Generic;
using UnityEngine;


public class AchievementManager : Singleton<AchievementManager>
{
    public AchievementAll achievement;

    /// <summary>
    /// 当前的所有成就数据
    /// </summary>
    [HideInInspector]
    public AchievementGrounp _AchievementGrounp;

    /// <summary>
    /// 有的成就
    /// </summary>
    [HideInInspector]
    public List<string> haveAhieventment = new List<string>();

    /// <summary>
    /// 当前页
    /// </summary>
    public int currentPage;

    /// <summary>
    /// 最大页
    /// </summary>
    public int maxPage;

    /// <summary>
    /// 成就数量
    /// </summary>
    public int achievementNum;

    public int achievementNumAll;

    protected override void Awake()
    {
        base.Awake();

        Init();
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public void Init()
    {
        // This must run first, because maxPage and achievementNumAll read _AchievementGrounp,
        // which only LoadLanguage assigns.
        LoadLanguage();

        currentPage = 1;
        // This is the ceiling of count/9: 20 achievements give 19/9+1 = 3 pages, and 9 give 0+1 =
        // 1.
        maxPage = (_AchievementGrounp.achievementGrounps.Length - 1) / 9 + 1;
        achievementNumAll = _AchievementGrounp.achievementGrounps.Length;
        UpdateData();
    }

    /// <summary>
    /// 更新数据
    /// </summary>
    public void UpdateData()
    {
        // Rebuilt from scratch on each call, so repeated calls neither duplicate names nor double
        // the count.
        haveAhieventment.Clear();
        achievementNum = 0;
        foreach (var item in _AchievementGrounp.achievementGrounps)
        {
            if (PlayerPrefs.HasKey(item.achievementName))
            {
                haveAhieventment.Add(item.achievementName);
                achievementNum ++; 
            }
        }
    }

    /// <summary>
    /// 加载语言
    /// </summary>
    public void LoadLanguage()
    {
        // A stored choice wins over the system language; a stored code outside the five listed
        // leaves _AchievementGrounp as it was.
        if (PlayerPrefs.HasKey("Language"))
        {
            switch (PlayerPrefs.GetString("Language"))
            {
                case "CN":
                    this._AchievementGrounp = achievement.achievement[0];
                    break;
                case "CT":
                    this._AchievementGrounp = achievement.achievement[1];
                    break;
                case "EN":
                    this._AchievementGrounp = achievement.achievement[2];
                    break;
                case "JP":
                    this._AchievementGrounp = achievement.achievement[3];
                    break;
                case "KR":
                    this._AchievementGrounp = achievement.achievement[4];
                    break;
            }
        }
        else
        {
            // The fallback maps the system language onto the same indices as the stored codes,
            // using index 2 for any language not listed.
            if (Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.Chinese)
            {
                this._AchievementGrounp = achievement.achievement[0];
                return;
            }
            if (Application.systemLanguage == SystemLanguage.ChineseTraditional)
            {
                this._AchievementGrounp = achievement.achievement[1];
            }
            else if (Application.systemLanguage == SystemLanguage.Japanese)
            {
                this._AchievementGrounp = achievement.achievement[3];
            }
            else if (Application.systemLanguage == SystemLanguage.Korean)
            {
                this._AchievementGrounp = achievement.achievement[4];
            }
            else
            {
                this._AchievementGrounp = achievement.achievement[2];
            }
        }
    }

    /// <summary>
    /// 是否包含该成就
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public bool ContainsAchievement(string name)
    {
        // Rescans PlayerPrefs on every lookup, so an achievement saved since the last scan is
        // seen; each call costs a pass over all achievements.
        UpdateData();
        foreach (var item in haveAhieventment)
        {
            if(item == name)
            {
                print(name);
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 获取成就图片
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public Sprite GetLittleAchievement(int id)
    {
        // id is 1-based, so id 1 reads element 0.
        return _AchievementGrounp.achievementGrounps[id-1].littleSprite;
    }

    /// <summary>
    /// 获取大图
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public Sprite GetBigAchievement(int id)
    {
        return _AchievementGrounp.achievementGrounps[id - 1].bigSprite;
    }

    /// <summary>
    /// 获取成就名
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public string GetAchievementName(int id)
    {
        return _AchievementGrounp.achievementGrounps[id - 1].achievementName;
    }
}
