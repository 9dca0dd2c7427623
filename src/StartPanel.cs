/*
 * Runs the title panel: the start button and OpenPanel both play a click and show the level choice
 * panel. The sound button flips GameManager's setting and refreshes the speaker icon.
 */
using UnityEngine;
using UnityEngine.UI;

public class StartPanel : MonoBehaviour
{
    public GameObject choicePanel;
    public Sprite soundOn;
    public Sprite soundOff;
    public Image sound;
    // Start is called before the first frame update
    void Start()
    {
        ChangeIcon();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnStartBtn()
    {
        if (Singleton<SoundManager>.Instance != null)
        {
            Singleton<SoundManager>.Instance.PlayEffect(SoundType.playButton);
        }

        choicePanel.SetActive(true);
    }

    public void OpenPanel()
    {
        if (Singleton<SoundManager>.Instance != null)
        {
            Singleton<SoundManager>.Instance.PlayEffect(SoundType.playButton);
        }
        
        choicePanel.SetActive(true);
    }

    public void OnSoundBtn()
    {
        // The icon is refreshed after the toggle so it shows the new state.
        Singleton<GameManager>.Instance.OnSoundBtn();
        ChangeIcon();
    }

    public void ChangeIcon()
    {
        // A sound value of 1 means on; any other value shows the muted icon.
        if (Singleton<GameManager>.Instance.sound==1)
        {
            sound.sprite = soundOn;
        }
        else
        {
            sound.sprite = soundOff;
        }
       
    }
}
