/*
 * Keeps this object flying: it tweens the local position to a random point over 2 seconds and
 * starts the next flight when each one ends.
 */
using DG.Tweening;
using UnityEngine;

public class FlyMove : BaseProp
{
    public Transform pos;

    protected override void Start()
    {
        base.Start();
        FlyMoving();
    }

    public void FlyMoving()
    {
        Vector3 target = new Vector3(UnityEngine.Random.Range(-500, 500), UnityEngine.Random.Range(-250, 251) + pos.position.y,
            pos.position.z);

        // Turns 180 degrees around Y when the target is farther from zero on X than the current
        // position, for example moving from x 100 to x -300.
        if (Mathf.Abs(transform.localPosition.x) < Mathf.Abs(target.x))
        {
            transform.rotation = Quaternion.Euler(0, 180, 0);
        }
        else
        {
            transform.rotation = Quaternion.Euler(0, 0, 0);
        }

        LocalMove(transform, target, 2).OnComplete(() =>
        {
            FlyMoving();
        });
    }
}
