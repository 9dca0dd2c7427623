/*
 * Pages through multiplier screens with the same two-pane slide as the achievement browser. Here
 * the page number is GameManager.multiple, bounded by GameManager.maxPage. The visible pane rests
 * at local zero, panes travel to and from ±800 in 0.3 seconds, and isContent1 tracks which pane is
 * on screen. Start resets the multiplier to 1, so the panel begins on the first page. A config
 * button opens an overlay with a grow-in animation.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class ChoicePanel : MonoBehaviour
{
    /// <summary>
    /// 是否是内容1
    /// </summary>
    private bool isContent1 = true;

    private bool isClick = true;

    /// <summary>
    /// 下一页按钮
    /// </summary>
    public Button nextBtn;

    /// <summary>
    /// 上一页按钮
    /// </summary>
    public Button lastBtn;

    /// <summary>
    /// 内容1
    /// </summary>
    public Transform content1;

    /// <summary>
    /// 内容2
    /// </summary>
    public Transform content2;

    /// <summary>
    /// 倍数
    /// </summary>
    public Text text;

    private Vector3 endPosition = new Vector3(-800, 0, 0);

    private Vector3 startPosition = new Vector3(800, 0, 0);

    public Button configBtn;

    public GameObject config;

    private void Start()
    {
        Singleton<GameManager>.Instance.multiple = 1;
        content1.localPosition = Vector3.zero;
        content2.localPosition = startPosition;

        // Shown as current/max, for example "1/4" when maxPage is 4.
        text.text = Singleton<GameManager>.Instance.multiple + "/" + Singleton<GameManager>.Instance.maxPage;

        configBtn.onClick.AddListener(OnConfigBtn);

        lastBtn.gameObject.SetActive(false);

    }

    /// <summary>
    /// 显示配置表
    /// </summary>
    public void OnConfigBtn()
    {
        Singleton<SoundManager>.Instance.PlayEffect(SoundType.playButton);

        // Starts at zero scale with a fully transparent backdrop, so the backdrop stays clear
        // while the panel grows; the half-transparent black is applied only once the 0.5-second
        // scale finishes.
        config.transform.localScale = Vector3.zero;

        config.GetComponent<Image>().color = new Color(0, 0, 0, 0);

        config.SetActive(true);
        config.transform.DOScale(1, .5f).OnComplete(() =>
        {
            config.GetComponent<Image>().color = new Color(0, 0, 0, .5f);
        });
    }

    /// <summary>
    /// 下一倍按钮
    /// </summary>
    public void OnNextBtn()
    {
        Singleton<SoundManager>.Instance.PlayEffect(SoundType.playButton);

        Singleton<GameManager>.Instance.multiple++;

        if (Singleton<GameManager>.Instance.multiple > 1)
        {
            lastBtn.gameObject.SetActive(true);
        }

        // Reaching maxPage hides the next button; the method itself does not check the bound.
        if (Singleton<GameManager>.Instance.multiple == Singleton<GameManager>.Instance.maxPage)
        {
            nextBtn.gameObject.SetActive(false);
        }

        if (isContent1)
        {
            isClick = false;

            content2.localPosition = startPosition;

            content1.DOLocalMove(endPosition, .3f).OnComplete(() =>
            {
                isClick = true;
            });

            content2.DOLocalMove(Vector3.zero, .3f).OnComplete(() =>
            {
                isClick = true;
            });

            isContent1 = false;

        }
        else
        {
            isClick = false;

            // The incoming pane is snapped to the right first, so it always enters from that side.
            content1.localPosition = startPosition;

            content2.DOLocalMove(endPosition, .3f);

            content1.DOLocalMove(Vector3.zero, .3f).OnComplete(() =>
            {
                isClick = true;
            });

            isContent1 = true;
        }
        // isContent1 has already been flipped, so ChangeLevel refreshes the pane now sliding in
        // with the new multiplier.
        ChangeLevel();
        ChangePage();
    }

    /// <summary>
    /// 上一倍按钮
    /// </summary>
    public void OnLastBtn()
    {
        Singleton<SoundManager>.Instance.PlayEffect(SoundType.playButton);

        Singleton<GameManager>.Instance.multiple--;

        if (Singleton<GameManager>.Instance.multiple == 1)
        {
            lastBtn.gameObject.SetActive(false);
        }

        if (Singleton<GameManager>.Instance.multiple < Singleton<GameManager>.Instance.maxPage && !nextBtn.gameObject.activeSelf)
        {
            nextBtn.gameObject.SetActive(true);
        }

        if (isContent1)
        {
            isClick = false;

            // Backwards paging mirrors OnNextBtn: the incoming pane starts on the left and the
            // outgoing one leaves to the right.
            content2.localPosition = endPosition;

            content1.DOLocalMove(startPosition, .3f).OnComplete(() =>
            {
                isClick = true;
            });

            content2.DOLocalMove(Vector3.zero, .3f).OnComplete(() =>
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

            content1.DOLocalMove(Vector3.zero, .3f).OnComplete(() =>
            {
                isClick = true;
            });

            isContent1 = true;
        }
        ChangeLevel();
        ChangePage();
    }

    public void OnBackBtn()
    {
        Singleton<SoundManager>.Instance.PlayEffect(SoundType.playButton);
        // Only hides the panel; the multiplier keeps its current value.
        gameObject.SetActive(false);
    }

    public void ChangeLevel()
    {
        // Only the visible pane is refreshed; the one that slid out keeps its old contents until
        // it is shown again.
        if (isContent1)
        {
            content1.GetComponent<Content>().ChangeLevel();
        }
        else
        {
            content2.GetComponent<Content>().ChangeLevel();
        }
    }

    public void ChangePage()
    {
        text.text = Singleton<GameManager>.Instance.multiple + "/" + Singleton<GameManager>.Instance.maxPage;
    }
}
