/*
 * Lets a UI target register itself as UIGameManager's pending action on pointer enter; running
 * that action empties the current item grid once the game has started.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class DragEvent : MonoBehaviour,IPointerEnterHandler
{
    public virtual void OnPointerEnter(PointerEventData eventData)
    {
        // Overwrites any action registered earlier, so the last target entered is the one that
        // runs.
        Singleton<UIGameManager>.Instance.enterAction = null;
        Singleton<UIGameManager>.Instance.enterAction = PlayAction;
    }
    public virtual void PlayAction()
    {
        // Does nothing until UIGameManager.isGameStart is true.
        if (!Singleton<UIGameManager>.Instance.isGameStart)
        {
            return;
        }
        Singleton<UIGameManager>.Instance.currentItemGrid.TakeAway();
    }

}
