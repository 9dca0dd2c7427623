/*
 * Action shakes this object vertically for one second, then jumps Garland to GarlandEnd, and only
 * after that lets image take raycasts.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class Gril : BaseProp
{
    public Image image;

    public void Action()
    {
        transform.DOShakePosition(1, new Vector3(0, 10, 0), 10, 90, false, true)
            .OnComplete(() =>
            {
                GetObj("Garland").transform.DOJump(GetObj("GarlandEnd").transform.position, 2, 1, 1).OnComplete(
                    () => { image.raycastTarget = true; });
            });
    }
}
