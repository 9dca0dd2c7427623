/*
 * Shows the unlock condition of a locked achievement only after a rewarded video. Each time the
 * tip opens, the text is hidden behind a button. ShowText is passed as the success callback to
 * GameManager.ShowAdsVideo and swaps the button for the text.
 */
using UnityEngine;
using UnityEngine.UI;

public class AchievementTip : MonoBehaviour
{
    public GameObject getTipBtn;


    public Text text;

    private void Start()
    {
        getTipBtn.GetComponent<Button>().onClick.AddListener(ShowVideo);
    }

    private void OnEnable()
    {
        getTipBtn.SetActive(true);
        text.gameObject.SetActive(false);
    }

    public void ChangeText(int id)
    {
        text.text = Singleton<AchievementManager>.Instance._AchievementGrounp.achievementGrounps[id - 1].condition;
    }

    /// <summary>
    /// 播放广告
    /// </summary>
    private void ShowVideo()
    {
        Singleton<GameManager>.Instance.ShowAdsVideo(ShowText, null);
    }

    private void ShowText()
    {
        getTipBtn.SetActive(false);
        text.gameObject.SetActive(true);
    }
}
