using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Any pointer click on this object goes to PlayAction.
/// </summary>
public class ClickProp : MonoBehaviour, IPointerClickHandler
{
    public void OnPointerClick(PointerEventData eventData)
    {
        PlayAction();
    }
    public void PlayAction()
    {
        StartCoroutine(Delay());
    }
    /// <summary>
    /// After one frame the Prop on this object goes into the bag; the object hides when it went in.
    /// </summary>
    IEnumerator Delay()
    {
        yield return 0;
        if (Singleton<ItemPack>.Instance.PutIn(GetComponent<Prop>()))
        {
            gameObject.SetActive(false);
        }
    }
}
