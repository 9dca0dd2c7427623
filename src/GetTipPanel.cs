/*
 * Shows up to three hints for the saved current level, each unlocked by an ad video. Start hides
 * the buttons whose hint text is empty; OpenTip remembers the chosen index so the ad callback
 * ShowTip reveals that hint.
 */
using UnityEngine;
using UnityEngine.UI;

public class GetTipPanel : MonoBehaviour
{
    public GameObject tipContent;
    public GameObject[] ShowItem;
    public GameObject[] hideItem;

    private int level;
    private int tipNum;
    public void Start()
    {
        // Same key as Constant.currentLevel, defaulting to level 1 when nothing is saved.
        level= PlayerPrefs.GetInt("LJCurrentLevel", 1);
        for(int i=0;i<3;i++)
        {
            if(string.IsNullOrEmpty(GameManager.Instance.GetTip(level, i)))
            {
                hideItem[i].SetActive(false);
            }          
        }
    }
   public void OpenTip(int num)
    {
        tipNum = num;
        // ShowTip reads tipNum later, so tipNum must be set before the ad starts.
        GameManager.Instance.ShowAdsVideo(ShowTip, null);
    }
    public void ShowTip()
    {
        // Swaps the locked button for the filled-in hint text at the same index.
        hideItem[tipNum].SetActive(false);
        ShowItem[tipNum].GetComponent<TipContent>().ChangeText(GameManager.Instance.GetTip(level, tipNum));
        ShowItem[tipNum].SetActive(true);
    }
}
