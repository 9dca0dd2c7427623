/*
 * Achievement data assets: AchievementAll lists AchievementGrounp assets, each holding an array of
 * AchievementData entries with an id, texts, a condition string and small and large sprites.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class AchievementAll : ScriptableObject
{
    [SerializeField]
    public List<AchievementGrounp> achievement;
}
[System.Serializable]
public class AchievementGrounp : ScriptableObject
{
    [SerializeField]
    public AchievementData[] achievementGrounps;
}
[System.Serializable]
public class AchievementData
{
    // 成就ID
    public int id;
    public string achievementName;
    public string descript;
    public string condition;
    public Sprite littleSprite;
    public Sprite bigSprite;
}
