/*
 * A pop-up that shows an item picture; it hides itself on Start and on any click on it.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class TipPanel : MonoBehaviour,IPointerClickHandler
{
    public Image itemImage;
    public Sprite[] spritesArray;

    private void Start()
    {
        gameObject.SetActive(false);
    }

    private void Update()
    {
        
    }

    public void ChangeItemImage(Sprite itemSprite)
    {
        foreach (var s in spritesArray)
        {
            // An incoming sprite named like "Key大" is swapped for the array sprite "Key". With no
            // match, the incoming sprite is shown as is.
            if (itemSprite.name == s.name+"大")
            {
                itemImage.sprite = s;
                return;
            }
        }

        itemImage.sprite = itemSprite;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        gameObject.SetActive(false);
    }
}
