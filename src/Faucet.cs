/*
 * Takes the dragged item from the current item grid when the faucet is used and, one second later,
 * puts a reward into the item pack. PlayAction has two paths. An item whose name matches itemName
 * yields the faucet's own prop. On level 24, any non-rubbish item is washed and handed back, and a
 * wash counter kept on the scene goes up.
 */
using UnityEngine;
using UnityEngine.UI;

public class Faucet : SimpleDrag
{
    public Text washText;

    public Text lastWashText;

    // The level-24 washed item, kept apart from prop, the faucet's own reward.
    private Prop washProp;

    public override void PlayAction()
    {
        if (Singleton<UIGameManager>.Instance.currentItemGrid != null)
            if (Singleton<UIGameManager>.Instance.currentItemGrid.GetItem().name == itemName)
            {
                Singleton<UIGameManager>.Instance.currentItemGrid.TakeAway(); //当前使用的道具消失

                if (showItem.Length != 0)
                {
                    foreach (var item in showItem) item.SetActive(true);
                }

                if (hideItem.Length != 0)
                {
                    foreach (var item in hideItem) item.SetActive(false);
                }

                Singleton<UIGameManager>.Instance.OpenObj("FaucetOpen");
                // AddItem runs one second later through Invoke, so the open-faucet object stays
                // visible for that second.
                Invoke("AddItem", 1);
            }

        if (Singleton<UIGameManager>.Instance.currentLevel == 24&& Singleton<UIGameManager>.Instance.currentItemGrid != null && Singleton<UIGameManager>.Instance.currentItemGrid.GetRubblishType()==RubblishType.NOTRUBBLISH)
        {
            // The prop is saved before TakeAway so that S24AddItem can return the same item.
            washProp = Singleton<UIGameManager>.Instance.currentItemGrid.GetProp();
            Singleton<UIGameManager>.Instance.currentItemGrid.TakeAway();
            Singleton<UIGameManager>.Instance.OpenObj("FaucetOpen");
            Invoke("S24AddItem", 1);
        }
    }

    public void AddItem()
    {
        if (this.prop != null)
        {
            Singleton<ItemPack>.Instance.PutIn(this.prop);
        }

        Singleton<UIGameManager>.Instance.CloseObj("FaucetOpen");
    }

    public void S24AddItem()
    {
        Singleton<ItemPack>.Instance.PutIn(washProp);
        Singleton<UIGameManager>.Instance.CloseObj("FaucetOpen");
        // The count lives on the scene, not on this faucet. From 10 on, the counter text gives way
        // to the final text and stops updating. For example, the first wash sets the count to 1,
        // turns the counter on and shows it.
        Singleton<UIGameManager>.Instance.scene.washNum += 1;
        if (Singleton<UIGameManager>.Instance.scene.washNum >= 10)
        {
            washText.gameObject.SetActive(false);
            lastWashText.gameObject.SetActive(true);
            return;
        }
        else if (Singleton<UIGameManager>.Instance.scene.washNum<=1)
        {
            washText.gameObject.SetActive(true);
        }
      
        washText.text = "冲洗次数" + Singleton<UIGameManager>.Instance.scene.washNum;
    }
}
