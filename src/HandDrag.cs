/*
 * Handles a prop that the hand tool removes: entering it registers PlayAction with UIGameManager.
 * When useHand is set, PlayAction hides the target image (obj if assigned, else this object) and
 * puts a smoke effect on it. After 0.7 seconds the showItem objects appear and the target is
 * destroyed along with the smoke parented under it.
 */
using UnityEngine.UI;
using UnityEngine;

public class HandDrag : BaseProp
{
    public GameObject[] showItem;
    private string name;
    public GameObject obj;
    public GameObject smokePrefab;
    private GameObject smoke;

    protected override void Start()
    {
        base.Start();
        // Tagged with the same value as Constant.HandTag.
        gameObject.tag = "Hand";
    }
    public void OnPointerEnter()
    {
        // Replaces any earlier registered action so only this prop runs next.
        Singleton<UIGameManager>.Instance.enterAction = null;
        Singleton<UIGameManager>.Instance.enterAction = PlayAction;
    }
    public void PlayAction()
    {
        // Without the hand tool active nothing happens.
        if (Singleton<UIGameManager>.Instance.useHand)
        {
            smoke = Instantiate(smokePrefab);
            if (obj != null)
            {
                obj.GetComponent<Image>().enabled = false;
                // With worldPositionStays false the smoke keeps its prefab local values, so its
                // position is then set to the target's world position.
                smoke.transform.SetParent(obj.transform, false);
                smoke.transform.position = obj.transform.position;
            }
            else
            {
                this.GetComponent<Image>().enabled = false;
                smoke.transform.SetParent(transform);
                smoke.transform.position = transform.position;
            }
            // Rotation is reset and scale forced to 2 whichever parent was chosen.
            smoke.transform.rotation = Quaternion.Euler(0, 0, 0);
            smoke.transform.localScale = new Vector3(2, 2, 2);
            StartCoroutine(Delay());
        }
    }
    System.Collections.IEnumerator Delay()
    {
        yield return new WaitForSeconds(0.7f);
        foreach (GameObject item in showItem)
        {
            item.SetActive(true);
        }
        // The smoke is a child of the destroyed object, so it is removed with it.
        if (obj != null)
        {
            Destroy(obj);
        }
        else
        {
            Destroy(gameObject);
        }

    }
}
