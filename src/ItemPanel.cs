/*
 * Runs the item book's paging: two content pages trade places on each turn. The visible one slides
 * off while the other is placed on the opposite side and slides to centre. OnEnable resets to page
 * 1 and the owned/total count; next and last move ItemManager.currentPage and refresh both pages'
 * icons and the page label.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
public class ItemPanel : MonoBehaviour
{
    public Transform content1;
    public Transform content2;
    public GameObject lastBtn;
    public GameObject nextBtn;
    public Image imgae;
    public Text showText;
    /// <summary>
    /// True while content1 is the page at centre.
    /// </summary>
    bool isContent1 = true;
    /// <summary>
    /// Centre is (0, 100); these spots lie 1080 units off to the left and right.
    /// </summary>
    private Vector3 endPosition = new Vector3(-1080, 100, 0);
    private Vector3 startPosition = new Vector3(1080, 100, 0);
    bool isClick;
    public Text text;
    int ItemId;
    public Text ItemNum;
    public void Start()
    {
        content1.localPosition = new Vector3(0, 100, 0);
        content2.localPosition = startPosition;
        ChangePage();
        lastBtn.SetActive(false);
    }
    public void OnEnable()
    {
        // Opening the book always returns to page 1 with only the next button shown.
        ItemManager.Instance.currentPage = 1;
        ChangeLevel();
        ChangePage();
        lastBtn.SetActive(false);
        nextBtn.SetActive(true);
        // Shows owned versus total, for example "5/27".
        ItemNum.text = ItemManager.Instance.itemNum + "/" + ItemManager.Instance.itemNumAll;
    }
    public void OnNext()
    {
        SoundManager.Instance.PlayEffect(SoundType.playButton);
        // No upper bound here; the next button hides on reaching maxPage, which keeps the page in
        // range.
        ItemManager.Instance.currentPage++;
        if (ItemManager.Instance.currentPage > 1)
        {
            lastBtn.gameObject.SetActive(true);
        }
        if (ItemManager.Instance.currentPage == ItemManager.Instance.maxPage)
        {
            nextBtn.gameObject.SetActive(false);
        }
        // Going forward, the incoming page is set on the right and both slide left over 0.3
        // seconds.
        if (isContent1)
        {
            isClick = false;
            content2.localPosition = startPosition;
            content1.DOLocalMove(endPosition,0.3f).OnComplete(()=> {
                isClick = true;
            });
            content2.DOLocalMove(new Vector3(0, 100, 0), 0.3f).OnComplete(()=> {
                isClick = true;
            });
            isContent1 = false;
        }
        else
        {
            isClick = false;
            content1.localPosition = startPosition;
            content2.DOLocalMove(endPosition, 0.3f);
            content1.DOLocalMove(new Vector3(0, 100, 0), 0.3f).OnComplete(()=> {
                isClick = true;
            });
            isContent1 = true;
        }
        // Both contents are refreshed from the new currentPage.
        ChangeLevel();
        ChangePage();
    }
    public void OnLast()
    {
        SoundManager.Instance.PlayEffect(SoundType.playButton);
        // Mirrors OnNext: the last button hides at page 1 and next reappears below maxPage.
        ItemManager.Instance.currentPage--;
        if (ItemManager.Instance.currentPage == 1)
        {
            lastBtn.gameObject.SetActive(false);
        }
        if (ItemManager.Instance.currentPage < ItemManager.Instance.maxPage)
        {
            if (!nextBtn.gameObject.activeSelf)
            {
                nextBtn.gameObject.SetActive(true);
            }
        }
        if (isContent1)
        {
            isClick = false;
            // Going back, the incoming page is set on the left and both slide right.
            content2.localPosition = endPosition;
            content1.DOLocalMove(startPosition, 0.3f).OnComplete(()=> { isClick = true; });
            content2.DOLocalMove(new Vector3(0, 100, 0), 0.3f).OnComplete(()=> { isClick = true; });
            isContent1 = false;
        }
        else
        {
            isClick = false;
            content1.localPosition = endPosition;
            content2.DOLocalMove(startPosition, 0.3f);
            content1.DOLocalMove(new Vector3(0, 100, 0), 0.3f).OnComplete(()=> { isClick = true; });
            isContent1 = true;
        }
        ChangeLevel();
        ChangePage();
    }
    public void ChangeLevel()
    {
        content1.GetComponent<ItemContent>().ChangeIcon();
        content2.GetComponent<ItemContent>().ChangeIcon();
    }

    public void ChangePage()
    {
        // Page 2 of 4 reads "2/4".
        text.text = ItemManager.Instance.currentPage + "/" + ItemManager.Instance.maxPage;
    }
}
