/*
 * Runs the paged achievement browser. Two content panes take turns: the visible one sits at local
 * (0,100,0). On a page change it slides off while the other slides in over 0.3 seconds, and
 * isContent1 records which pane is on screen. The page number lives in
 * AchievementManager.currentPage, so each page change updates it before ChangeLevel refreshes the
 * icons. Icons call back into ShowBigImage or ShowTip with a 1-based achievement id.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class AchievementPanel : MonoBehaviour
{
    /// <summary>
    /// 内容1了
    /// </summary>
    public Transform content1;

    /// <summary>
    /// 内容2了
    /// </summary>
    public Transform content2;

    /// <summary>
    /// 上一页
    /// </summary>
    public GameObject lastBtn;

    /// <summary>
    /// 下一页
    /// </summary>
    public GameObject nextBtn;

    public Image imgae;

    public Text showText;


    /// <summary>
    /// 当前内容区是1还是2
    /// </summary>
    private bool isContent1 = true;

    /// <summary>
    /// Off-screen left, paired with startPosition on the right, so a forward page slides from right
    /// to left.
    /// </summary>
    private Vector3 endPosition = new Vector3(-1080, 100, 0);

    private Vector3 startPosition = new Vector3(1080, 100, 0);

    private bool isClick;

    /// <summary>
    /// 文本
    /// </summary>
    public Text text;

    public AchievementTip tip;

    private int achievementId;

    public Text AchievementNum;


    public void Start()
    {
        content1.localPosition = new Vector3(0,100,0);
        content2.localPosition = startPosition;

        ChangePage();

        lastBtn.SetActive(false);
    }

    /// <summary>
    /// Each time the panel opens it returns to page 1 and shows the unlocked count, for example
    /// "4/20".
    /// </summary>
    public void OnEnable()
    {
        Singleton<AchievementManager>.Instance.currentPage = 1;
        ChangeLevel();
        ChangePage();
        lastBtn.SetActive(false);
        nextBtn.SetActive(true);
        AchievementNum.text = Singleton<AchievementManager>.Instance.achievementNum + "/" + Singleton<AchievementManager>.Instance.achievementNumAll;
    }

    public void OnNext()
    {
        Singleton<SoundManager>.Instance.PlayEffect(SoundType.playButton);

        Singleton<AchievementManager>.Instance.currentPage++;

        if (Singleton<AchievementManager>.Instance.currentPage > 1)
        {
            lastBtn.gameObject.SetActive(true);
        }

        // Hiding the next button on the last page keeps button presses from pushing currentPage
        // past maxPage; with 3 pages it hides when the page reaches 3.
        if (Singleton<AchievementManager>.Instance.currentPage == Singleton<AchievementManager>.Instance.maxPage)
        {
            nextBtn.gameObject.SetActive(false);
        }

        if (isContent1)
        {
            isClick = false;

            // The incoming pane is snapped to the right edge first, so it always enters from the
            // right wherever it was left.
            content2.localPosition = startPosition;

            content1.DOLocalMove(endPosition, .3f).OnComplete(() =>
            {
                isClick = true;
            });

            content2.DOLocalMove(new Vector3(0, 100,0), .3f).OnComplete(() =>
            {
                isClick = true;
            });

            isContent1 = false;

        }
        else
        {
            isClick = false;

            content1.localPosition = startPosition;

            content2.DOLocalMove(endPosition, .3f);

            content1.DOLocalMove(new Vector3(0, 100, 0), .3f).OnComplete(() =>
            {
                isClick = true;
            });

            isContent1 = true;
        }
        // Runs after the page number changes, so the icons read the new page.
        ChangeLevel();
        ChangePage();
    }

    public void OnLast()
    {
        Singleton<SoundManager>.Instance.PlayEffect(SoundType.playButton);

        Singleton<AchievementManager>.Instance.currentPage--;

        if (Singleton<AchievementManager>.Instance.currentPage == 1)
        {
            lastBtn.gameObject.SetActive(false);
        }

        if (Singleton<AchievementManager>.Instance.currentPage < Singleton<AchievementManager>.Instance.maxPage && !nextBtn.gameObject.activeSelf)
        {
            nextBtn.gameObject.SetActive(true);
        }

        if (isContent1)
        {
            isClick = false;

            // Backwards paging mirrors OnNext: the incoming pane starts on the left and the
            // outgoing one leaves to the right.
            content2.localPosition = endPosition;

            content1.DOLocalMove(startPosition, .3f).OnComplete(() =>
            {
                isClick = true;
            });

            content2.DOLocalMove(new Vector3(0, 100, 0), .3f).OnComplete(() =>
            {
                isClick = true;
            });

            isContent1 = false;

        }
        else
        {
            isClick = false;

            content1.localPosition = endPosition;

            content2.DOLocalMove(startPosition, .3f);

            content1.DOLocalMove(new Vector3(0, 100, 0), .3f).OnComplete(() =>
            {
                isClick = true;
            });

            isContent1 = true;
        }
        ChangeLevel();
        ChangePage();
    }

    /// <summary>
    /// 改变成就图片
    /// </summary>
    public void ChangeLevel()
    {
        // Both panes are refreshed, so the outgoing pane also switches to the new page while it
        // slides away.
        content1.GetComponent<AchievementContent>().ChangeIcon();
        content2.GetComponent<AchievementContent>().ChangeIcon();
    }

    /// <summary>
    /// 改变页数
    /// </summary>
    public void ChangePage()
    {
        text.text = Singleton<AchievementManager>.Instance.currentPage + "/" + Singleton<AchievementManager>.Instance.maxPage;
    }

    public void ShowBigImage(int id)
    {
        Singleton<SoundManager>.Instance.PlayEffect(SoundType.playButton);
        imgae.sprite = Singleton<AchievementManager>.Instance.GetBigAchievement(id);

        // The description for the clicked id, read from the active language group at index id-1.
        showText.text = Singleton<AchievementManager>.Instance._AchievementGrounp.achievementGrounps[id - 1].descript;
    }

    public void ShowTip(int id)
    {
        tip.ChangeText(id);
    }
}
