/*
 * On start, tweens this object to FireEnd over 0.7 seconds and shows Boom, then one second later
 * swaps Fireworks for FireworksBad.
 */
using DG.Tweening;
using UnityEngine;

public class Fire : BaseProp
{
    protected override void Start()
    {
        base.Start();
        FireMove();
    }

    public void FireMove()
    {
        Move(transform, GetObj("FireEnd").transform.position, 0.7f)
            .OnComplete(() =>
            {
                OpenObj("Boom");
                Invoke("Hide", 1f);
            });
    }

    public void Hide()
    {
        OpenObj("FireworksBad");
        CloseObj("Fireworks");
    }
}
