using DG.Tweening;
using UnityEngine;

public class Crow : BaseProp
{
    private Vector3 targetPos;
    public GameObject shitPrefab;
    private bool isHit = false;

    protected override void Start()
    {
        base.Start();
        CrowMove();
    }

    public void CrowMove()
    {
        // targetPos starts at zero, so unless CrowStart sits at the origin, the first leg goes to
        // CrowStart, turned 180 degrees around Y.
        if (targetPos == GetObj("CrowStart").transform.position)
        {
            targetPos = GetObj("CrowEnd").transform.position;
            GetObj("Crow").transform.rotation = Quaternion.Euler(0, 0, 0);
        }
        else
        {
            targetPos = GetObj("CrowStart").transform.position;
            GetObj("Crow").transform.rotation = Quaternion.Euler(0, 180f, 0);
        }
        // Only X is tweened, over 3 seconds at constant speed. Each completion starts the next
        // leg, so the crow keeps flying back and forth.
        GetObj("Crow").transform.DOMoveX(targetPos.x, 3).SetEase(Ease.Linear)
            .OnComplete
            (
                () =>
                {
                    CrowMove();
                }
            );
    }

    public void Action()
    {
        GameObject dropping = Instantiate(shitPrefab);
        // It is parented under Crow1 without keeping its world pose, then snapped to the crow so
        // the drop starts from there.
        dropping.transform.SetParent(GetObj("Crow1").transform, false);
        dropping.transform.position = GetObj("Crow").transform.position;
        // It falls 1000 local units in 1 second, speeding up. The dropping is destroyed when the
        // fall ends, hit or miss.
        dropping.transform.DOLocalMoveY(-1000, 1).SetEase(Ease.InCirc)
            .OnComplete(() =>
            {
                // A hit counts only once (isHit). A local X up to 20 opens Left, and a higher X
                // opens Right.
                if (dropping.transform.localPosition.x >= 10 && dropping.transform.localPosition.x < 40&&!isHit)
                {
                    OpenObj("WoMenTurn");
                    CloseObj("WoMen");
                    if (dropping.transform.localPosition.x <= 20)
                    {
                        OpenObj("Left");
                    }
                    else
                    {
                        OpenObj("Right");
                    }

                    isHit = true;
                }

                Destroy(dropping);
            });
    }
}
