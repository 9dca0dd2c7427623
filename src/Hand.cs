/*
 * Drives a draggable hand icon. A press moves the icon beside the pointer, dragging sets the
 * manager's useHand flag, and release puts the icon back at its parent's origin. Dropping it on an
 * object tagged "Hand" plays a sound and, once the game has started, runs and clears the pending
 * enterAction.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Hand : EventTrigger
{
    public Image _icon;

    // Start is called before the first frame update
    void Start()
    {
        _icon = transform.Find("HandIcon").GetComponent<Image>();
    }

    public override void OnPointerDown(PointerEventData eventData)
    {
        base.OnPointerDown(eventData);
        // The 0.3-unit offset on X and Y places the icon beside the pointer, with z left at zero.
        _icon.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x + 0.3f,
            Camera.main.ScreenToWorldPoint(Input.mousePosition).y + 0.3f);
    }

    public override void OnPointerUp(PointerEventData eventData)
    {
        base.OnPointerUp(eventData);
        _icon.transform.localPosition = Vector3.zero;
    }

    public override void OnEndDrag(PointerEventData eventData)
    {
        base.OnEndDrag(eventData);
        if (eventData.pointerEnter != null && eventData.pointerEnter.gameObject.CompareTag("Hand"))
        {
            if (Singleton<SoundManager>.Instance != null)
            {
                Singleton<SoundManager>.Instance.PlayEffect(SoundType.playButton);
            }

            // Before the game starts, a drop only resets the flag and the icon, and enterAction
            // stays pending.
            if (!Singleton<UIGameManager>.Instance.isGameStart)
            {
                Singleton<UIGameManager>.Instance.useHand = false;
                _icon.transform.localPosition = Vector3.zero;
                return;
            }

            if (Singleton<UIGameManager>.Instance.enterAction != null)
            {
                Singleton<UIGameManager>.Instance.enterAction();
                // It is cleared after the call so that a later drop does not run it again.
                Singleton<UIGameManager>.Instance.enterAction = null;
            }
        }

        Singleton<UIGameManager>.Instance.useHand = false;
        _icon.transform.localPosition = Vector3.zero;
    }

    public override void OnDrag(PointerEventData eventData)
    {
        base.OnDrag(eventData);
        Singleton<UIGameManager>.Instance.useHand = true;
    }

    public Image GetIcon()
    {
        return _icon;
    }
}
