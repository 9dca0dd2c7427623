/*
 * Plays a falling-photo intro. After 0.5 seconds the first background shakes sideways for 1
 * second. The photo then drops to PhotoEnd's y over 1 second, is replaced by PhotoBreak and hides.
 */
using UnityEngine;
using DG.Tweening;

public class Photo : BaseProp
{
    protected override void Start()
    {
        base.Start();

        PhotoMove();
    }

    public void PhotoMove()
    {
        // Gameplay stays paused from here until the drop finishes.
        Singleton<UIGameManager>.Instance.isGameStart = false;

        _UIGameManager.scene.bg[0].transform.DOShakePosition(1, new Vector3(10,0,0) , 10).SetDelay(0.5f).OnComplete(() =>
        {
            transform.DOMoveY(GetObj("PhotoEnd").transform.position.y, 1).OnComplete(() => 
            {
                Singleton<UIGameManager>.Instance.isGameStart = true;
                OpenObj("PhotoBreak");
                gameObject.SetActive(false);
            });
        });

    }
}
