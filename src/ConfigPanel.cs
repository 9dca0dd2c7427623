/*
 * Drives the settings panel buttons, each playing a click effect first: sound toggle, back,
 * play-rules popup, comment and close. The sound icon follows GameManager.sound and is refreshed
 * on enable and after each toggle. OnBack behaves differently when this object is named
 * "TipPanel": it swaps panels in place instead of reloading the start scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;
public class ConfigPanel : MonoBehaviour
{
    public GameObject startPanel;
    public GameObject choicePanel;
    public Image image;
    public Sprite soundOn;
    public Sprite soundOff;
    public GameObject playWayPanel;
    public void OnSoundBtn()
    {
        // GameManager flips the setting first, so ChangeSound reads the new value.
        SoundManager.Instance.PlayEffect( SoundType.playButton);
        GameManager.Instance.OnSoundBtn();
        ChangeSound();
    }
    void OnEnable()
    {
        ChangeSound();
    }

    public void OnBack()
    {
        SoundManager.Instance.PlayEffect(SoundType.playButton);
        // When named "TipPanel", Back only shows startPanel and hides choicePanel and itself, with
        // no scene load.
        if (gameObject.name == "TipPanel")
        {
            startPanel.SetActive(true);
            choicePanel.SetActive(false);
            gameObject.SetActive(false);
            return;
        }
        // LoadScene finishes on the next frame, so the OpenPanel key written just after is already
        // stored when StartGame starts.
        SceneManager.LoadScene("StartGame");
        PlayerPrefs.SetString("OpenPanel", "StartPanel");
    }
    public void ChangeSound()
    {
        // Only a value of 1 shows the on icon; any other value shows the off icon.
        if(GameManager.Instance.sound == 1)
        {
            image.sprite = soundOn;
        }
        else
        {
            image.sprite = soundOff;
        }
       
    }
    bool isHaveSounde=true;
    public void OnPlayWay()
    {
        SoundManager.Instance.PlayEffect(SoundType.playButton);
        // The popup starts at scale zero with a clear backdrop, grows over 0.5 seconds, and only
        // then gets a half-transparent black background.
        playWayPanel.transform.localScale = Vector3.zero;
        playWayPanel.GetComponent<Image>().color = new Color(0.0f, 0.0f, 0.0f, 0);
        playWayPanel.SetActive(true);
        playWayPanel.transform.DOScale(1,0.5f).OnComplete(() => 
        {
            playWayPanel.GetComponent<Image>().color = new Color(0.0f, 0.0f, 0.0f, 0.5f);
        });
    }
    public void OnComment()
    {
        SoundManager.Instance.PlayEffect(SoundType.playButton);
        GameManager.Instance.Comment();
        gameObject.SetActive(false);
    }
    /// <summary>
    /// Hides whichever panel the button passes in, with the close-window sound instead of the click
    /// sound.
    /// </summary>
    public void CloseBtn(GameObject panel)
    {
        SoundManager.Instance.PlayEffect(SoundType.CloseWindows);
        panel.SetActive(false);
    }
}
