/*
 * Opens tip number tipNum on the linked GetTipPanel when Show is called.
 */
using UnityEngine;

public class ShowTIp : MonoBehaviour
{
    public int tipNum;
    public GetTipPanel getTip;

    public void Show()
    {
        getTip.OpenTip(tipNum);
    }
}
