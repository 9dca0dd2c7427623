/*
 * Shows one slot of the achievement grid: its sprite, plus a question-mark overlay when the
 * achievement is not unlocked. The slot number comes from the digits in the GameObject's name.
 * That number is offset by nine per page using AchievementManager.currentPage, so the same nine
 * icons serve every page. A click opens the big-image panel for unlocked achievements or the tip
 * panel otherwise, and passes the current id to AchievementPanel.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class AchevementIcon : MonoBehaviour
{
    public Image image;

    public GameObject question;

    [HideInInspector]
    private int currentAchevementId;

    private int startId;

    private Button btn;

    public AchievementPanel achievementPanel;

    public GameObject panel1;
    public GameObject panel2;

    /// <summary>
    /// OpenAchievement and CloseAchievement set this flag, and OnClick uses it to choose which
    /// panel to open.
    /// </summary>
    private bool isPanel1;

    private void Start()
    {
        btn = GetComponent<Button>();

        btn.onClick.AddListener(OnClick);

        ChangeAchievement();
    }

    /// <summary>
    /// 改变成就图片
    /// </summary>
    public void ChangeAchievement()
    {

        if (startId == 0)
            startId = int.Parse(name.Replace("Achievement", " "));//获取其id
        currentAchevementId = startId + (Singleton<AchievementManager>.Instance.currentPage-1) * 9;//获取当前的成就id
        // Ids past the achievement count leave the sprite and overlay as they were;
        // AchievementContent hides those slots.
        if (currentAchevementId > Singleton<AchievementManager>.Instance._AchievementGrounp.achievementGrounps.Length)
        {
            return;
        }

        image.sprite = Singleton<AchievementManager>.Instance.GetLittleAchievement(currentAchevementId);

        if (Singleton<AchievementManager>.Instance.ContainsAchievement(Singleton<AchievementManager>.Instance.GetAchievementName(currentAchevementId)))//有这个成就
        {

            OpenAchievement();

        }
        else
        {
            CloseAchievement();//关闭成就图片
        }
    }

    public void CloseAchievement()
    {
        isPanel1 = false;
        question.SetActive(true);
    }

    public void OpenAchievement()
    {
        isPanel1 = true;
        question.SetActive(false);
    }

    public int GetAchevementId()
    {
        return startId + (Singleton<AchievementManager>.Instance.currentPage - 1) * 9;
    }

    public void OnClick()
    {
        if (isPanel1)
        {
            achievementPanel.ShowBigImage(currentAchevementId);
            panel1.SetActive(true);
        }
        else
        {
            achievementPanel.ShowTip(currentAchevementId);
            panel2.SetActive(true);
        }
    }

}
