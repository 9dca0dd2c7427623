/*
 * Shows one slot of the item book: its number comes from the object name and the current page. It
 * shows that item's small sprite, with a question mark over it while the item is not owned.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemIcon : MonoBehaviour
{
    //具体的成就
    public Image image;
    public GameObject question;
    [HideInInspector]
    private int currentItemId;
    private int startId;
    private Button btn;
    public ItemPanel itemPanel;

    void Start()
    {
        ChangeItem();
    }
    public void ChangeItem()
    {
        if (startId == 0)
        {
            // "Item3" becomes " 3", which int.Parse reads as 3; a startId of 0 means it has not
            // been read yet, so parsing happens once.
            startId = int.Parse(gameObject.name.Replace("Item", " "));
        }
        // Nine slots per page: Item3 on page 2 gives 3 + 9 = 12.
        currentItemId = startId + (ItemManager.Instance.currentPage - 1) * 9 ;
        // Ids from 29 up move one higher, so slot number 29 never shows and 29 becomes 30.
        if (currentItemId >= 29)
        {
            currentItemId++;
        }
        // Ids are 1-based indexes into the data, so a larger id would run past the array.
        if (currentItemId > ItemManager.Instance._itemGrounp.itemGrounp.Length)
        {
            return;
        }
        image.sprite = ItemManager.Instance.GetLittleItem(currentItemId);
        // The slot number is first mapped to the data entry's own id, which is what ownership is
        // stored under.
        if (ItemManager.Instance.ContainsItem(ItemManager.Instance.GetItemId(currentItemId)))
        {
            OpenItem();
        }
        else
        {
            CloseItem();
        }
    }

    public void CloseItem()
    {
        question.SetActive(true);
    }

    public void OpenItem()
    {
        question.SetActive(false);
    }

    public int GetItemId()
    {
        return currentItemId;
    }
}
