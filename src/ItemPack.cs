/*
 * Holds the player's bag as the ItemGrid children of this object. PutIn records each new item as
 * owned in PlayerPrefs, then places it in the first empty grid or shows a short "full" tip. The
 * other methods search grids by item name to test, swap or remove items.
 */
using UnityEngine;
using DG.Tweening;
public class ItemPack: Singleton<ItemPack>
{
    /// <summary>
    /// 背包，存储背包所有栏位
    /// 一个背包有多个道具栏位可以放置游戏道具
    /// </summary>
    //背包中所有物品对应的栏位
    public ItemGrid [] itemGrids;
    public GameObject tip;
    void Start()
    {
        //获取所有道具栏位
        itemGrids = transform.GetComponentsInChildren<ItemGrid>();
        gameObject.SetActive(false);
    }

    void Update()
    {
       
    }
    //物品存储,存储成功返回true,存储失败返回false
    public bool PutIn(Prop prop)
    {
        // Ownership is saved before the space check, so an item counts as collected even when the
        // bag is full.
        if (!ItemManager.Instance.ContainsItem(prop.id))
        {
            PlayerPrefs.SetInt("Item" + prop.id, 1);
            ItemManager.Instance.UpdateData();
        }
        if (!HasEmptyGrid())
        {
            // The full tip scales in and CloseTip runs by name one second later.
            OpenTip();
            Invoke("CloseTip", 1.0f);
            return false;
        }
        else
        {
            // The popup with the item's sprite shows before the item is placed.
            Singleton<UIGameManager>.Instance.OpenTipPanel(prop.itemSprite);
        }
        // Fills the lowest-index empty grid.
        for (int i = 0; i < itemGrids.Length; i++)
        {
            if (itemGrids[i].isEmpty == true)
            {
                itemGrids[i].PutIn(prop);
                return true;
            }
        }
        return false;
    }
    //打开物品提示面板
    public void OpenTip()
    {
        // Starts from zero so the tip grows to full size over 0.5 seconds.
        tip.transform.localScale = Vector3.zero;
        tip.SetActive(true);
        tip.transform.DOScale(1, 0.5f);
    }
    //关闭物品提示面板
    public void CloseTip()
    {
        // Deactivated only after the shrink finishes, so the animation stays visible.
        tip.transform.DOScale(0, 0.5f).OnComplete(()=> {
            tip.SetActive(false);
        });
    }
    //道具栏中是否是否有物体
    public bool HaveItem()
    {
        // True as soon as any grid holds an item.
        foreach (ItemGrid itemGrid in itemGrids)
        {
            if (itemGrid.GetItem() != null)
            {
                return true;
            }
        }
        return false;
    }

    //道具栏是否包含指定道具
    public bool IsContainsItem(string itemName = null,Prop prop =null)
    {
        // A null or empty name never matches, whatever prop is given.
        if (string.IsNullOrEmpty(itemName))
        {
            return false;
        }
        foreach (ItemGrid itemGrid in itemGrids)
        {
            if (itemGrid.GetItem() != null&& itemGrid.GetItem().name == itemName)
            {
                // Only the first match is swapped: it is emptied, then prop, if given, goes through PutIn.
                itemGrid.TakeAway();
                if (prop != null)
                {
                    PutIn(prop);
                }
                return true;
            }
        }
        return false;
    }
    //移除指定道具
    public void RemveItem(string itemName)
    {
        // Unlike IsContainsItem, every grid holding that name is emptied.
        foreach (ItemGrid itemGrid in itemGrids)
        {
            if (itemGrid.GetItem() != null && itemGrid.GetItem().name == itemName)
            {
                itemGrid.TakeAway();
            }
        }
    }
    //检查背包是否还有空栏位
    public bool HasEmptyGrid()
    {
        // True on the first empty grid found; false when no grid is empty.
        foreach (ItemGrid itemGrid in itemGrids)
        {
            if(itemGrid.isEmpty)
            {
                return true;
            }
        }
        return false;
    }
}
