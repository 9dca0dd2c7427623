/*
 * Tags itself "Interaction" on start. ActionS1 hides this image and shows NPCDrink. One second
 * later a coroutine swaps NPCDrink for NPCStand and reveals Water.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class NPCDrink : BaseProp
{
    protected override void Start()
    {
        base.Start();
        gameObject.tag = "Interaction";
    }

    public void ActionS1()
    {
        GetComponent<Image>().enabled = false;
        OpenObj("NPCDrink");
        StartCoroutine(Delay());
    }

    IEnumerator Delay()
    {
        yield return new WaitForSeconds(1);
        CloseObj("NPCDrink");
        OpenObj("NPCStand");
        OpenObj("Water");
    }
}
