/*
 * Walks this object back and forth between start and end, waiting one second before each
 * two-second leg and flipping its facing each time. If drug is active when a leg begins, it goes
 * to drug instead, and one second after it arrives it hides its image and shows MouseDead.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class Mouse : BaseProp
{
    public Transform start;
    public Transform end;


    private Vector3 targetPos;
    public GameObject drug;
    private bool isRight = true;

    // Start is called before the first frame update
    protected override void Start()
    {
        base.Start();
        targetPos = end.position;
        MouseMove();
        gameObject.tag = "Interaction";
    }

    public void MouseMove()
    {
        if (isRight)
        {
            transform.rotation = Quaternion.Euler(0, 0, 0);
        }
        else
        {
            transform.rotation = Quaternion.Euler(0, 180, 0);
        }

        if (!drug.activeSelf)
        {
            Move(transform, targetPos, 2).SetEase(Ease.Linear).SetDelay(1).OnComplete(
                () =>
                {
                    // The next target depends on the current one: after reaching end the object
                    // heads for start, and otherwise for end.
                    if (targetPos == end.position)
                    {
                        targetPos = start.position;
                    }
                    else
                    {
                        targetPos = end.position;
                    }

                    isRight = !isRight;
                    MouseMove();
                });
        }
        else
        {
            Move(transform, drug.transform.position, 1).SetEase(Ease.Linear).SetDelay(1).OnComplete(() =>
            {
                Invoke("Hide", 1);
            });
        }
    }

    public void Hide()
    {
        GetComponent<Image>().enabled = false;
        OpenObj("MouseDead");
    }
}
