/*
 * Refreshes each icon on one page of the item book and hides icons whose slot number runs past the
 * loaded item data.
 */
using UnityEngine;

public class ItemContent : MonoBehaviour
{
    public ItemIcon[] achevementIcons;

    public void ChangeIcon()
    {
        foreach (ItemIcon item in achevementIcons)
        {
            // The icon recomputes its id from the current page before it is compared.
            item.ChangeItem();
            // With 28 data entries, an icon whose id works out to 30 is hidden, while one at 27 is
            // shown.
            if (item.GetItemId() > ItemManager.Instance._itemGrounp.itemGrounp.Length)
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
