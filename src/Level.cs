/*
 * Drives one level-select button: it works out which level the button stands for and shows it as
 * locked or open against GameManager's currenMaxLevel. On click it saves that level to PlayerPrefs
 * under "LJCurrentLevel" and loads the "EscapeClass" scene. ChangeLevel is public, so the same
 * button can be recomputed when GameManager.multiple changes the page. OpenLevel also reads a
 * per-level completion flag in PlayerPrefs to decide whether the Qiao badge stays hidden, is
 * shown, or is animated in.
 */
using DG.Tweening;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Level : MonoBehaviour
{
    public Image image;
    private int level;
    private int startLevel;
    public GameObject panel;
    public GameObject Qiao;
    public GameObject question;
    public GameObject Loading;

    // Start is called before the first frame update
    void Start()
    {
        // Relies on the object name: "level3" becomes " 3", which int.Parse reads as 3. A name
        // that isn't "level" followed by a number throws here.
        startLevel = int.Parse(gameObject.name.Replace("level", " "));
        transform.GetComponent<Button>().onClick.AddListener(OnClick);
        Qiao.SetActive(false);
        ChangeLevel();
    }

    public void OnClick()
    {
        if (Singleton<SoundManager>.Instance != null)
        {
            Singleton<SoundManager>.Instance.PlayEffect(SoundType.playButton);
        }

        PlayerPrefs.SetInt("LJCurrentLevel", level);
        SceneManager.LoadScene("EscapeClass");
    }

    public void ChangeLevel()
    {
        // Each page holds six buttons, so with startLevel 3 and multiple 2 the level is 3 + 1 * 6
        // = 9.
        level = startLevel + (Singleton<GameManager>.Instance.multiple-1) * 6;
        if (level <= Singleton<GameManager>.Instance.currenMaxLevel)
        {
            OpenLevel();
        }
        else
        {
            CloseLevel();
        }

        if (Singleton<GameManager>.Instance != null)
        {
            // Icons are indexed from zero, so level 9 uses entry 8.
            image.sprite = Singleton<GameManager>.Instance._levelIconGrounp.levelIconGrounp[level - 1];
        }
    }

    public int GetLevel()
    {
        return level;
    }

    public void CloseLevel()
    {
        GetComponent<Button>().enabled = false;
        panel.SetActive(true); 
        Qiao.SetActive(false);
        // Levels past Constant.MaxLevel also get an opaque black cover over the icon.
        if (level > Constant.MaxLevel)
        {
            question.SetActive(true);
            panel.GetComponent<Image>().color = new Color(0, 0, 0, 1);
        }
        else
        {
            question.SetActive(true);
        }
    }

    public void OpenLevel()
    {
        GetComponent<Button>().enabled = true;
        panel.SetActive(false);
        question.SetActive(false);
        if (PlayerPrefs.HasKey("S" + level + "Complete"))
        {
            // A stored 0 means the level is completed but the badge has not been shown yet. The
            // badge pops from the centre back to its place, and the flag becomes 1 so this
            // animation plays once.
            if (PlayerPrefs.GetInt("S" + level + "Complete") == 0)
            {
                Vector3 localPos = Qiao.transform.localPosition;
                Qiao.transform.localPosition = Vector3.zero;
                Qiao.SetActive(true);
                Qiao.transform.localScale = Vector3.one;
                Qiao.transform.DOScale(new Vector3(0.9f, 0.9f, 1f), 0.3f).SetDelay(0.7f);
                Qiao.transform.DOLocalMove(localPos, 0.3f).SetDelay(0.5f).SetDelay(0.7f);
                PlayerPrefs.SetInt("S" + level + "Complete", 1);
            }
            else
            {
                Qiao.SetActive(true);
            }
        }
        else
        {
            Qiao.SetActive(false);
        }
    }
}
