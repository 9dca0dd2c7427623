/*
 * Loops an NPC walk. The NPC slides horizontally to the x of the NPCTakeEnd object over 2 seconds,
 * then hides while NPCTakeEnd walks back to the start x. After that the NPC reappears and the
 * cycle repeats. Actino stops the loop and swaps both for an NPCStand object at the current spot.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class NPCMove : MonoBehaviour
{
    private Vector3 startPosition;

    private Vector3 endPosition;

    private Tweener tweener1;
    private Tweener tweener2;

    public void Start()
    {
        startPosition = this.transform.position;

        // Captured once; NPCTakeEnd is moved during the return leg, so each loop puts it back
        // here.
        endPosition = Singleton<UIGameManager>.Instance.GetObj("NPCTakeEnd").transform.position;

        PlayMove();
    }

    private void PlayMove()
    {

        tweener1 = transform.DOMoveX(endPosition.x, 2).SetEase(Ease.Linear).OnComplete(() => {

            GetComponent<Image>().enabled = false;

            Singleton<UIGameManager>.Instance.GetObj("NPCTakeEnd").transform.position = endPosition;

            Singleton<UIGameManager>.Instance.OpenObj("NPCTakeEnd");

            tweener2 = Singleton<UIGameManager>.Instance.GetObj("NPCTakeEnd").transform.DOMoveX(startPosition.x, 2).SetEase(Ease.Linear).OnComplete(() => {

                Singleton<UIGameManager>.Instance.CloseObj("NPCTakeEnd");

                this.transform.position = startPosition;

                GetComponent<Image>().enabled = true;

                PlayMove();

            });

        });
    }

    public void Actino()
    {
        tweener1.Pause();
        tweener2.Pause();

        // An enabled image means the NPC is on the outgoing leg, so NPCStand is placed at the NPC
        // and turned 180 degrees on Y; otherwise it stands where NPCTakeEnd is.
        if (GetComponent<Image>().enabled)
        {
            Singleton<UIGameManager>.Instance.GetObj("NPCStand").transform.rotation = Quaternion.Euler(0,180,0);

            Singleton<UIGameManager>.Instance.GetObj("NPCStand").transform.position = transform.position;

            Singleton<UIGameManager>.Instance.OpenObj("NPCStand");
        }
        else
        {
            Singleton<UIGameManager>.Instance.GetObj("NPCStand").transform.position = Singleton<UIGameManager>.Instance.GetObj("NPCTakeEnd").transform.position;

            Singleton<UIGameManager>.Instance.OpenObj("NPCStand");
        }

        this.enabled = false;
        Singleton<UIGameManager>.Instance.CloseObj("NPCTakeEnd");
        gameObject.SetActive(false);
    }
}
