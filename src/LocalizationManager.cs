/*
 * Loads one language file into a key-to-text dictionary when the singleton wakes. GetLanguage
 * picks a TextAsset from languageData by the saved "Language" code, or by the system language when
 * no code is saved. Init then splits that file into key=value lines, which GetValue reads. The
 * textAssets indexes are in the order CN, CT, EN, JP, KR.
 */
using System.Collections.Generic;
using UnityEngine;

public class LocalizationManager : Singleton<LocalizationManager>
{
    public LanguageData languageData;
    private TextAsset language;

    /// <summary>
    /// 键值对
    /// </summary>
    public Dictionary<string, string> dic = new Dictionary<string, string>();


    protected override void Awake()
    {
        base.Awake();
        Init();
    }

    /// <summary>
    /// 根据语言获取对应的text文件
    /// </summary>
    public void GetLanguage()
    {
        if (PlayerPrefs.HasKey("Language"))
        {
            var result = PlayerPrefs.GetString("Language");
            switch (result)
            {
                case "CN":
                    language = languageData.textAssets[0];
                    break;
                case "CT":
                    language = languageData.textAssets[1];
                    break;
                case "EN":
                    language = languageData.textAssets[2];
                    break;
                case "JP":
                    language = languageData.textAssets[3];
                    break;
                case "KR":
                    language = languageData.textAssets[4];
                    break;
            }
        }
        else
        {
            // With no saved choice, Chinese and Simplified Chinese use index 0, Traditional
            // Chinese index 1, Japanese 3 and Korean 4. Any other language falls through to
            // English at index 2.
            if (Application.systemLanguage == SystemLanguage.Chinese ||
                Application.systemLanguage == SystemLanguage.ChineseSimplified)
            {
                language = languageData.textAssets[0];
                return;
            }

            if (Application.systemLanguage == SystemLanguage.ChineseTraditional)
            {
                language = languageData.textAssets[1];
                return;
            }

            if (Application.systemLanguage == SystemLanguage.Japanese)
            {
                language = languageData.textAssets[3];
                return;
            }

            if (Application.systemLanguage == SystemLanguage.Korean)
            {
                language = languageData.textAssets[4];
                return;
            }

            language = languageData.textAssets[2];
        }
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public void Init()
    {
        GetLanguage();

        // Clearing first makes a repeat Init rebuild the entries instead of failing, because Add
        // throws on a key that already exists.
        dic.Clear();
        //根据TEXT文件ToString后 根据换行符对文本分行
        foreach (var str in language.text.Split('\n'))
        {
            if (!string.IsNullOrEmpty(str))
            {
                // The split happens at every '=' and only the first two parts are kept, so "A=b=c"
                // maps A to b. A line with no '=' makes temp[1] throw an index error.
                var temp = str.Split('=');
                dic.Add(temp[0], temp[1]);
            }
        }
    }


    /// <summary>
    /// 传入Key值获取对应的Value，前提是Key值存在
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    public string GetValue(string key)
    {
        // A key that is not present returns null instead of throwing.
        if (!dic.ContainsKey(key))
        {
            return null;
        }

        string temp = null;
        dic.TryGetValue(key, out temp);
        return temp;
    }
}
