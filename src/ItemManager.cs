/*
 * Loads the item data for the chosen language and tracks which items the player owns and which
 * page of the item book is shown. Ownership lives in PlayerPrefs under "Item" plus the item id;
 * UpdateData rebuilds the in-memory list from those keys. Init must run after LoadLanguage has set
 * _itemGrounp, since paging and counts are derived from it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ItemManager : Singleton<ItemManager>
{
    [HideInInspector]
    public List<int> haveItems=new List<int>();
    public ItemDataAll itemDataAll;
    [HideInInspector]
    public ItemGrounp _itemGrounp;

    public int currentPage=1;
    public int maxPage;
    public int itemNum;
    public int itemNumAll;
    protected override void Awake()
    {
        base.Awake();
        Init();
    }

    public void Init()
    {
        LoadLanguage();
        currentPage = 1;
        // Nine items a page: with 28 entries, (28 - 1) / 9 + 1 = 4 pages; the total shown to the
        // player is 27.
        maxPage = (_itemGrounp.itemGrounp.Length - 1) / 9 + 1;
        itemNumAll = _itemGrounp.itemGrounp.Length - 1;
        UpdateData();
    }
    
    public void UpdateData()
    {
        // Cleared and recounted each time, so repeated calls never add duplicates.
        haveItems.Clear();
        itemNum = 0;
        foreach (ItemData itemName in _itemGrounp.itemGrounp)
        {
            // Only the key's presence counts; its stored value is not read.
            if (PlayerPrefs.HasKey("Item" + itemName.id))
            {
                haveItems.Add(itemName.id);
                itemNum++;
            }
        }
    }
    //加载语言
    public void LoadLanguage()
    {
        // A saved code not among the five listed leaves _itemGrounp as it was and still returns.
        if (PlayerPrefs.HasKey(Constant.Language))
        {
            string language = PlayerPrefs.GetString(Constant.Language);
            switch (language)
            {
                case Constant.ChineseS:
                    _itemGrounp = itemDataAll.itemDataAll[0];
                    break;
                case Constant.ChineseT:
                    _itemGrounp = itemDataAll.itemDataAll[1];
                    break;
                case Constant.English:
                    _itemGrounp = itemDataAll.itemDataAll[2];
                    break;
                case Constant.Japanese:
                    _itemGrounp = itemDataAll.itemDataAll[3];
                    break;
                case Constant.Korea:
                    _itemGrounp = itemDataAll.itemDataAll[4];
                    break;
            }
            return;
        }
        //如果没有值，加载本地默认语言
        if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified)
        {
            _itemGrounp = itemDataAll.itemDataAll[0];
        }
        else if (Application.systemLanguage == SystemLanguage.ChineseTraditional)
        {
            _itemGrounp = itemDataAll.itemDataAll[1];
        }
        else if (Application.systemLanguage == SystemLanguage.Japanese)
        {
            _itemGrounp = itemDataAll.itemDataAll[3];
        }
        else if (Application.systemLanguage == SystemLanguage.Korean)
        {
            _itemGrounp = itemDataAll.itemDataAll[4];
        }
        else
        {
            _itemGrounp = itemDataAll.itemDataAll[2];
        }
    }
    //检查是否包含某个道具
    public bool ContainsItem(int id)
    {
        // Reloads from PlayerPrefs on every call so newly saved items are seen.
        UpdateData();
        foreach (int item in haveItems)
        {
            if (item == id)
            {
                return true;
            }
        }
        return false;
    }

    public int GetItemId(int id)
    {
        // Takes a 1-based slot number: slot 1 reads array entry 0.
        return _itemGrounp.itemGrounp[id - 1].id;
    }

    public Sprite GetLittleItem(int id)
    {
        return _itemGrounp.itemGrounp[id - 1].littleSprite;
    }
}
