using UnityEngine;
using UnityEngine.EventSystems;

public class DragEvent : MonoBehaviour,IPointerEnterHandler
{
    public virtual void OnPointerEnter(PointerEventData eventData)
    {
        // Replaces any action stored by a previously entered object.
        Singleton1<UIGameManager>.Instance.enterAction = null;
        Singleton1<UIGameManager>.Instance.enterAction = new System.Action(PlayAction);
    }
    public virtual void PlayAction()
    {
        if (!Singleton1<UIGameManager>.Instance.isGameStart)
        {
            return;
        }
        Singleton1<UIGameManager>.Instance.currentItemGrid.TakeAway();
    }

}
