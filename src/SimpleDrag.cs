/*
 * Lets a scene object react to being used with one specific held item. Hovering registers
 * PlayAction as UIGameManager's enterAction, and PlayAction fires only when the held item's name
 * equals itemName. The members are virtual so subclasses can change the reaction.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class SimpleDrag : MonoBehaviour, IPointerEnterHandler
{
    public GameObject[] showItem;
    public string itemName;
    public GameObject[] hideItem;
    public Prop prop;
    public bool isDestory;
    public GameObject Object;
    public virtual void Start()
    {
        gameObject.tag = "Interaction";
    }

    public virtual void OnPointerEnter(PointerEventData eventData)
    {
        Singleton<UIGameManager>.Instance.enterAction = null;
        Singleton<UIGameManager>.Instance.enterAction = PlayAction;
    }

    public virtual void PlayAction()
    {
        // A wrong or missing item does nothing here, unlike in Rubblish, where a mismatch ends the
        // game.
        if (Singleton<UIGameManager>.Instance.currentItemGrid!=null&&Singleton<UIGameManager>.Instance.currentItemGrid.GetItem().name==itemName)
        {
            Singleton<UIGameManager>.Instance.currentItemGrid.TakeAway();
            if (showItem.Length != 0)
            {
                foreach (var item in showItem)
                {
                    item.SetActive(true);
                }
            }

            if (hideItem.Length!=0)
            {
                foreach (var item in hideItem)
                {
                    item.SetActive(false);
                }
            }

            if (prop!=null)
            {
                Singleton<ItemPack>.Instance.PutIn(prop);
            }

            // Object is destroyed, not this component's own GameObject, so Object must be assigned
            // when isDestory is set.
            if (isDestory)
            {
                Destroy(Object);
            }
           
        }
    }
}
