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

        endPosition = Singleton1<UIGameManager>.Instance.GetObj("NPCTakeEnd").transform.position;

        PlayMove();
    }

    private void PlayMove()
    {

        tweener1 = transform.DOMoveX(endPosition.x, 2).SetEase(Ease.Linear).OnComplete(() => {

            GetComponent<Image>().enabled = false;

            Singleton1<UIGameManager>.Instance.GetObj("NPCTakeEnd").transform.position = endPosition;

            Singleton1<UIGameManager>.Instance.OpenObj("NPCTakeEnd");

            tweener2 = Singleton1<UIGameManager>.Instance.GetObj("NPCTakeEnd").transform.DOMoveX(startPosition.x, 2).SetEase(Ease.Linear).OnComplete(() => {

                Singleton1<UIGameManager>.Instance.CloseObj("NPCTakeEnd");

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

        if (GetComponent<Image>().enabled)
        {
            Singleton1<UIGameManager>.Instance.GetObj("NPCStand").transform.rotation = Quaternion.Euler(0,180,0);

            Singleton1<UIGameManager>.Instance.GetObj("NPCStand").transform.position = transform.position;

            Singleton1<UIGameManager>.Instance.OpenObj("NPCStand");
        }
        else
        {
            Singleton1<UIGameManager>.Instance.GetObj("NPCStand").transform.position = Singleton1<UIGameManager>.Instance.GetObj("NPCTakeEnd").transform.position;

            Singleton1<UIGameManager>.Instance.OpenObj("NPCStand");
        }

        this.enabled = false;
        Singleton1<UIGameManager>.Instance.CloseObj("NPCTakeEnd");
        gameObject.SetActive(false);
    }
}
