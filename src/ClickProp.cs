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
        StartCoroutine(Delety());
    }
    /// <summary>
    /// Yields a single frame and runs nothing after it.
    /// </summary>
    IEnumerator Delety()
    {
        yield return 0;
    }
}
