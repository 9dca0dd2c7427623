/*
 * Sets up the menu scene: it hands its own transform to GameManager as the canvas and hides both
 * panels. It then reopens the panel named by the "OpenPanel" PlayerPrefs string and starts looping
 * menu music. The open and close methods are button handlers that add a sound, and OpenLevel
 * unlocks every level up to Constant.MaxLevel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StartGame : MonoBehaviour
{
    public GameObject startPanel;
    public GameObject choicePanel;
    
    // Start is called before the first frame update
    void Start()
    {
        Singleton<GameManager>.Instance.canvas = transform;
        startPanel.SetActive(false);
        choicePanel.SetActive(false);
        Init();
        
        Singleton<SoundManager>.Instance.PlayBgm(SoundType.bgm);
    }

    void Init()
    {
        string panel = PlayerPrefs.GetString("OpenPanel");
        // Any other stored value, or none, leaves both panels hidden.
        switch (panel)
        {
            case "StartPanel":
                startPanel.SetActive(true);
                break;

            case "ChoicePanel":
                choicePanel.SetActive(true);
                break;
        }
    }

    public void OpenPanel(GameObject panel)
    {
        Singleton<SoundManager>.Instance.PlayEffect(SoundType.playButton);
        panel.SetActive(true);
    }

    public void ClosePanel(GameObject panel)
    {
        Singleton<SoundManager>.Instance.PlayEffect(SoundType.CloseWindows);
        panel.SetActive(false);
    }

    public void OpenLevel()
    {
        Singleton<GameManager>.Instance.currenMaxLevel = Constant.MaxLevel;
    }
}
