/*
 * Tags itself "Interaction" on start. Action shows NPCStand, puts prop into the item pack and
 * deactivates this NPC.
 */
using UnityEngine;
using UnityEngine.UI;

public class NPC : BaseProp
{
    public Prop prop;

    protected override void Start()
    {
        base.Start();
        gameObject.tag = "Interaction";
    }

    public void Action()
    {
        OpenObj("NPCStand");
        Singleton<ItemPack>.Instance.PutIn(prop);
        gameObject.SetActive(false);
    }
}
