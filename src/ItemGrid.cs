using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// One slot of the bag. Dragging a filled slot makes it the held item; ending the drag over an
/// object tagged Interaction runs UIGameManager.enterAction once.
/// </summary>
public class ItemGrid : EventTrigger
{
    public Image _icon;
    public bool isEmpty = true;
    // The last prop stays readable after TakeAway: Rubblish counts it after taking it away.
    private Prop prop;

    void Start()
    {
        _icon = transform.Find("ItemIcon").GetComponent<Image>();
    }

    public override void OnBeginDrag(PointerEventData eventData)
    {
        base.OnBeginDrag(eventData);
        if (!isEmpty)
        {
            Singleton<UIGameManager>.Instance.currentItemGrid = this;
        }
    }

    public override void OnEndDrag(PointerEventData eventData)
    {
        base.OnEndDrag(eventData);
        if (Singleton<UIGameManager>.Instance.currentItemGrid != this)
        {
            return;
        }
        if (eventData.pointerEnter != null && eventData.pointerEnter.CompareTag(Constant.InteractionTag)
            && Singleton<UIGameManager>.Instance.isGameStart && Singleton<UIGameManager>.Instance.enterAction != null)
        {
            Singleton<UIGameManager>.Instance.enterAction();
            Singleton<UIGameManager>.Instance.enterAction = null;
        }
        Singleton<UIGameManager>.Instance.currentItemGrid = null;
        _icon.transform.localPosition = Vector3.zero;
    }

    public void PutIn(Prop prop)
    {
        this.prop = prop;
        isEmpty = false;
        _icon.sprite = prop.itemSprite;
    }

    public void TakeAway()
    {
        isEmpty = true;
        _icon.sprite = null;
    }

    public GameObject GetItem()
    {
        return isEmpty ? null : prop.gameObject;
    }

    public Image GetIcon()
    {
        return _icon;
    }

    public Prop GetProp()
    {
        return prop;
    }

    public RubblishType GetRubblishType()
    {
        return prop.rubblishType;
    }

    public int GetRubblishNum()
    {
        return prop.rubblishNum;
    }
}
