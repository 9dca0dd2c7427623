/*
 * Acts as a sorting target for held rubbish: hovering it registers Action as UIGameManager's
 * enterAction. Action then compares the held item grid's rubbish type with this target's
 * rubblishType. A match consumes the item and credits its rubbish count; for a toilet target with
 * a prop, it puts that prop into ItemPack instead. It then floats a category label above the
 * target. A mismatch consumes the item and ends the game. Level 24 adds wash-based rules that are
 * checked before the general comparison.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Rubblish : MonoBehaviour, IPointerEnterHandler
{
    public RubblishType rubblishType;
    public Prop prop;
    private GameObject labelPrefab;
    void Start()
    {
        gameObject.tag = "Interaction";
        // labelPrefab is only set here, and the label step in Action needs it.
        labelPrefab = Resources.Load<GameObject>("Prefabs/Text");
      
    }

    public void Action()
    {
         // Action is ignored while no round is running, including after GameOver has cleared
         // isGameStart.
         if (!Singleton<UIGameManager>.Instance.isGameStart)
         {
             return;
         }
         // On level 24, holding a non-rubbish item before washNum reaches 10 loses the game. From
         // 10 on, dropping it on a non-rubbish target consumes it and credits its count with no
         // label. All other cases fall through to the normal check.
         if (Singleton<UIGameManager>.Instance.currentLevel == 24)
         {
             if (Singleton<UIGameManager>.Instance.scene.washNum < 10&&Singleton<UIGameManager>.Instance.currentItemGrid.GetRubblishType()==RubblishType.NOTRUBBLISH)
             {
                 Singleton<UIGameManager>.Instance.currentItemGrid.TakeAway();
                 Singleton<UIGameManager>.Instance.isGameStart = false;
                 Singleton<UIGameManager>.Instance.GameOver();
                 return;
             }
             else if (Singleton<UIGameManager>.Instance.scene.washNum>=10&&Singleton<UIGameManager>.Instance.currentItemGrid.GetRubblishType()==RubblishType.NOTRUBBLISH&&rubblishType==RubblishType.NOTRUBBLISH)
             {
                 Singleton<UIGameManager>.Instance.currentItemGrid.TakeAway();
                 if (rubblishType == RubblishType.CLOSESTOOL)
                 {
                     if (prop != null)
                     {
                         Singleton<ItemPack>.Instance.PutIn(prop);
                     }
                     else
                     {
                         Singleton<UIGameManager>.Instance.AddRublishNum(Singleton<UIGameManager>.Instance.currentItemGrid
                             .GetRubblishNum());
                     }
                 }
                 else
                 {
                     Singleton<UIGameManager>.Instance.AddRublishNum(Singleton<UIGameManager>.Instance.currentItemGrid
                         .GetRubblishNum());
                 }
                 return;
             }
         }

         if (Singleton<UIGameManager>.Instance.currentItemGrid.GetRubblishType() == rubblishType)
         {
             Singleton<UIGameManager>.Instance.currentItemGrid.TakeAway();
             if (rubblishType == RubblishType.CLOSESTOOL)
             {
                 if (Singleton<SoundManager>.Instance != null)
                 {
                     Singleton<SoundManager>.Instance.PlayEffect(SoundType.MaTong);
                 }

                 
                 // A toilet target with a prop hands out that prop instead of crediting the
                 // rubbish count.
                 if (prop != null)
                 {
                     Singleton<ItemPack>.Instance.PutIn(prop);
                 }
                 else
                 {
                     Singleton<UIGameManager>.Instance.AddRublishNum(Singleton<UIGameManager>.Instance.currentItemGrid
                         .GetRubblishNum());
                 }
             }
             else
             {
                 Singleton<UIGameManager>.Instance.AddRublishNum(Singleton<UIGameManager>.Instance.currentItemGrid
                     .GetRubblishNum());
             }

             // The label starts transparent, 140 units above the target, and rises to 180 over one
             // second. It fades in and then out over 0.5 s each, then is destroyed. Types without
             // a case, such as NOTRUBBLISH, keep the prefab's text.
             Text label = Instantiate(labelPrefab, transform).GetComponent<Text>();
             label.transform.localPosition = new Vector3(0, 140, 0);
             label.color=new Color(1,1,1,0);
             switch (rubblishType)
             {
                 case RubblishType.HARMFUL:label.text = "有害垃圾";break;
                 case RubblishType.KITCHENWASTE:label.text = "厨余垃圾";break;
                 case RubblishType.OTHER:label.text = "其他垃圾";break;
                 case RubblishType.RECOVERABLE:label.text = "可回收垃圾";break;
                 case RubblishType.CLOSESTOOL: label.text = "下水道垃圾";break;
             }

             label.DOFade(1, 0.5f).OnComplete(() =>
             {
                 label.DOFade(0, 0.5f).OnComplete(() => { 
                     Destroy(label.gameObject);
                 });
             });
             label.transform.DOLocalMoveY(180, 1);
         }
         else
         {
             // Wrong bin: the item is still taken away, and the round stops before GameOver is
             // called.
             Singleton<UIGameManager>.Instance.currentItemGrid.TakeAway();
             Singleton<UIGameManager>.Instance.isGameStart = false;
             Singleton<UIGameManager>.Instance.GameOver();
         }
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        // Replaces whatever target was registered before, so only the most recently hovered one
        // acts.
        Singleton<UIGameManager>.Instance.enterAction = null;
        Singleton<UIGameManager>.Instance.enterAction = Action;
    }
}
