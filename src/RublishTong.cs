using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class RublishTong : MonoBehaviour, IPointerEnterHandler
{
    private bool isEner;

    public void OnPointerEnter(PointerEventData eventData)
    {
        if (!isEner)
        {
            isEner = true;
            Jump();
        }
    }

    public void Jump()
    {
        transform.DOMoveY(2,.5f).SetEase(Ease.Linear).OnComplete(() => 
        {
            transform.DOMoveY(1, .5f).OnComplete(() => {
                isEner = false;
            });
        });
    }
}
