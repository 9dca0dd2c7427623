/*
 * Animates the lamp falling as soon as the prop starts, holding isGameStart false until it lands
 * and TableLampDown takes its place.
 */
using UnityEngine;
using DG.Tweening;

public class TableLamp : BaseProp
{
    protected override void Start()
    {
        base.Start();
        PhotoMove();
    }
    public void PhotoMove()
    {
        Singleton<UIGameManager>.Instance.isGameStart = false;
        // After 0.5 s bg[0] shakes for 1 s, then the lamp drops for 1 s; the tilt to 110° runs
        // from 1.2 s to 3.2 s.
        _UIGameManager.scene.bg[0].transform.DOShakePosition(1, new Vector3(10, 0, 0), 10, 90, false, true).SetDelay(0.5f).OnComplete(() =>
       {
           // 灯往下掉
           transform.DOMoveY(GetObj("TableLampDown").transform.position.y, 1).OnComplete(() =>
           {
               Singleton<UIGameManager>.Instance.isGameStart = true;
               OpenObj("TableLampDown");
               gameObject.SetActive(false);
           });
       });
        transform.DORotate(new Vector3(0, 0, 110), 2).SetDelay(1.2f);
    }
}
