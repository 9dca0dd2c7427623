/*
 * Refreshes the nine icons of one page pane and hides slots whose id falls past the last
 * achievement; for example, with 20 achievements, slot 4 on page 3 is id 4 + 2*9 = 22 and is
 * hidden.
 */
using UnityEngine;

public class AchievementContent : MonoBehaviour
{
    public AchevementIcon[] achevementIcons;

    /// <summary>
    /// 改变所有图片
    /// </summary>
    public void ChangeIcon()
    {
        foreach (var item in achevementIcons)
        {
            item.ChangeAchievement();
            if (item.GetAchevementId() > Singleton<AchievementManager>.Instance._AchievementGrounp.achievementGrounps.Length)
            {
                item.gameObject.SetActive(false);
                continue;
            }
            if (!item.gameObject.activeSelf)
            {
                item.gameObject.SetActive(true);
            }
        }
    }
}
