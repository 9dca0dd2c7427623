/*
 * Makes the object hop when the pointer enters it: up to world y 2, then back to y 1, half a
 * second each way.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class RublishTong : MonoBehaviour, IPointerEnterHandler
{
    private bool isEnter;

    public void OnPointerEnter(PointerEventData eventData)
    {
        // isEnter blocks new hops until the landing tween completes.
        if (!isEnter)
        {
            isEnter = true;
            Jump();
        }
    }

    public void Jump()
    {
        transform.DOMoveY(2,.5f).SetEase(Ease.Linear).OnComplete(() => 
        {
            transform.DOMoveY(1, .5f).OnComplete(() => {
                isEnter = false;
            });
        });
    }
}
