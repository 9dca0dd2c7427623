/*
 * Holds shared string keys and limits: PlayerPrefs keys, scene and panel names, language codes,
 * tags and the highest level number.
 */
using UnityEngine;

public class Constant
{
    public const string currentLevel = "LJCurrentLevel";
    public const string currenMaxLevel = "LJcurrenMaxLevel";
    public const string OpenPanel = "OpenPanel";
    public const string StartPanel = "StartPanel";
    public const string ChoicePanel = "ChoicePanel";
    public const string StartGameScene= "StartGame";
    /// <summary>
    /// Content hides any level entry numbered above this value.
    /// </summary>
    public const int MaxLevel = 24;
    public const string Sound = "Sound";
    public const string Language = "Language";

    /// <summary>
    /// ItemManager.LoadLanguage maps these codes, in this order, to itemDataAll entries 0 to 4.
    /// </summary>
    public const string ChineseS = "CN";
    public const string ChineseT = "CT";
    public const string English = "EN";
    public const string Japanese = "JP";
    public const string Korea = "KR";
    public const string InteractionTag = "Interaction";
    public const string HandTag = "Hand";
}
