/*
 * Runs one level scene. On Awake it reads the saved current level, takes that level's panel from
 * gamePanelArray and its Scene component, and passes its canvas and text to GameManager and a
 * component to AdmobInterface. During play it moves a dragged item or hand icon with the pointer,
 * pages through the level's background views, and counts cleared rubbish until the scene's target
 * triggers completion. Completion and GameOver wait 1.5 s, may show an interstitial, then pop up
 * the result panel. Moving to the next level and retrying both save state and reload the active
 * scene, so Awake sets everything up again; isGameStart gates counting and dragging while props
 * animate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Debug = UnityEngine.Debug;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UIGameManager : Singleton<UIGameManager>
{
    /* 鼠标控制类 */
    private Vector3 lastPoint = Vector3.zero;
    [HideInInspector]
    public GameObject[] gameObjects;
    public GameObject tipPanel;
    public ItemGrid currentItemGrid;
    public Action enterAction;
    public GameObject[] gamePanelArray;
    public GameObject SuccessPanel;
    public GameObject FailedPanel;
    // 使用道具栏
    public GameObject ItemPack;

    // 游戏是否开始
    public bool isGameStart;
    public GameObject leftBtn;
    public GameObject rightBtn;
    GameObject currentBg;
    int currentPosition;
    public Image gameOverImage;
    public Image gameCompleteImage;
    /// <summary>
    /// 当前关卡
    /// </summary>
    public int currentLevel = 1;
    public GameObject loadPanel;
    public GameObject getTipPanel;
    public Text levelText;
    public Text text;
    [HideInInspector]
    public Scene scene;

    public GameObject successIsNew;
    public GameObject failedIsNew;
    [HideInInspector]
    bool isNew;
    /// <summary>
    /// 探索完成
    /// </summary>
    public GameObject notComplete;
    /// <summary>
    /// 教学界面
    /// </summary>
    public GameObject TutorialPanel;
    /// <summary>
    /// 成就界面
    /// </summary>
    public GameObject successLittleAchievement;
    public GameObject failLittleAchievement;
    public Image successLittleAchievementImage;
    public Image failLittleAchievementImage;
    /// <summary>
    /// Rubbish cleared so far in this level; AddRublishNum compares it with scene.rubblishNum, and
    /// only a scene reload resets it.
    /// </summary>
    int rubblish;
    GameObject[] bg;
    [HideInInspector]
    public bool useHand;
    public Hand hand;
    public GameObject over;
    /// <summary>
    /// Index of the background view now shown; it starts at 0, which matches the arrow setup in
    /// Awake.
    /// </summary>
    int bgNum;
    protected override void Awake()
    {
        // GameManager spawns its tap effect under this canvas, so it gets this transform and text
        // each time a level scene wakes.
        if (Singleton<GameManager>.Instance != null)
        {
            Singleton<GameManager>.Instance.canvas = transform;
            Singleton<GameManager>.Instance.text = text;
        }
        if (AdmobInterface.instance != null)
        {
            AdmobInterface.instance.example = GetComponent<Example>();
        }
        // Set before base.Awake so play starts unblocked; props such as TableLamp clear it while
        // they animate.
        isGameStart = true;
        base.Awake();
        // Level 1 is the default; the stored level counts from 1, hence the minus one when
        // indexing gamePanelArray.
        currentLevel = PlayerPrefs.GetInt("LJCurrentLevel", 1);
        scene = gamePanelArray[currentLevel - 1].GetComponent<Scene>();
        bg = scene.bg;
        loadPanel.SetActive(true);
        // Cut levels have no paging arrows; other levels start on the first view, so only the
        // right arrow shows.
        if (scene.levelType == LevelType.Cut)
        {
            rightBtn.gameObject.SetActive(false);
            leftBtn.gameObject.SetActive(false);
        }
        else
        {
            rightBtn.SetActive(true);
            leftBtn.SetActive(false);
        }
        Init();
    }
    void Init()
    {
        // 教程提示
        tipPanel.gameObject.SetActive(true);
        ItemPack.gameObject.SetActive(true);
        // The caption is Chinese only for a saved CN choice or, with no saved choice, a Chinese or
        // Simplified Chinese system language; every other case gets Level plus the number, e.g.
        // Level3.
        if (PlayerPrefs.HasKey("Language"))
        {
            if (PlayerPrefs.GetString("Language") == "CN")
            {
                levelText.text = "第" + currentLevel + "关";
            }
            else
            {
                levelText.text = "Level" + currentLevel;
            }
        }
        else
        {
            if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified)
            {
                levelText.text = "第" + currentLevel + "关";
            }
            else
            {
                levelText.text = "Level" + currentLevel;
            }
        }
    }
    /// <summary>
    /// 增加垃圾game
    /// </summary>
    public void AddRublishNum(int num = 1)
    {
        // Rubbish cleared while isGameStart is false is not counted.
        if (!isGameStart)
        {
            return;
        }
        rubblish += num;
        //判断清理完成
        if (rubblish == scene.rubblishNum)
        {
            GameCompelete();
        }
    }
    /// <summary>
    /// 切换界面
    /// </summary>
    public void ChangeBg(bool isRightBtn)
    {
        // Hides the current view, steps the index, then shows the new view. There is no bounds
        // check, so hiding the arrow at each end keeps bgNum inside bg. With three views, going
        // right from 0 shows both arrows, and going right again to 2 hides the right arrow.
        bg[bgNum].SetActive(false);
        if (isRightBtn)
        {
            bgNum += 1;
            if (bgNum == bg.Length - 1)
            {

                rightBtn.SetActive(false);
                leftBtn.SetActive(true);
            }
            else
            {
                rightBtn.SetActive(true);
                leftBtn.SetActive(true);
            }
        }
        else
        {
            bgNum -= 1;
            if (bgNum == 0)
            {
                leftBtn.SetActive(false);
                rightBtn.SetActive(true);
            }
            else
            {
                rightBtn.SetActive(true);
                leftBtn.SetActive(true);
            }
        }
        bg[bgNum].SetActive(true);
    }
    // 加载Level
    public void LoadLevel()
    {
        // Only the current level's panel stays active; the tutorial opens over it until
        // TutorialPanel.OnEnterBtn saves the Tutorial key.
        foreach (var item in gamePanelArray)
        {
            item.gameObject.SetActive(false);
        }
        gamePanelArray[currentLevel - 1].SetActive(true);
        if (!PlayerPrefs.HasKey("Tutorial"))
        {
            TutorialPanel.SetActive(true);
        }
    }

    private void Update()
    {
        // 按键盘D清空数据
        if (Input.GetKeyDown(KeyCode.D))
        {
            // D deletes every saved PlayerPrefs value, including progress, sound, language and the
            // tutorial flag.
            PlayerPrefs.DeleteAll();
        }
        // 拖拽跟随触摸
        if (currentItemGrid != null && isGameStart)
        {
            // The dragged icon follows the pointer's world position, offset 0.3 up and right.
            currentItemGrid.GetIcon().transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x + 0.3f, Camera.main.ScreenToWorldPoint(Input.mousePosition).y + 0.3f);
        }
        // hand拖拽跟随触摸
        if (useHand && isGameStart)
        {
            hand.GetIcon().transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x + 0.3f, Camera.main.ScreenToWorldPoint(Input.mousePosition).y + 0.3f);
        }
    }
    public void OpenTipPanel(Sprite itemSprite)
    {
        // 如果没有打开背包则打开
        if (!ItemPack.activeSelf)
        {
            ItemPack.SetActive(true);
        }
        tipPanel.GetComponent<TipPanel>().ChangeItemImage(itemSprite);
        tipPanel.gameObject.SetActive(true);

    }
    /// <summary>
    /// 游戏结束
    /// </summary>
    public void GameOver(Sprite sprite = null)
    {
        if (sprite != null)
        {
            gameOverImage.sprite = sprite;
            gameOverImage.SetNativeSize();
        }
        // Failure always goes through Delay, which asks for an interstitial before showing the
        // panel.
        StartCoroutine(Delay(FailedPanel));
    }
    IEnumerator Delay(GameObject panel)
    {
        yield return new WaitForSeconds(1.5f);
        // Panels are told apart by name, and only an object named Success gets the random check.
        // Random.Range(1, 9) on ints yields 1 to 8, so 7 or 8 passes, a 2 in 8 chance. Failure
        // always calls ShowAdsCa, which itself shows an ad only on every third call.
        if (panel.name == "Success")
        {
            if (UnityEngine.Random.Range(1, 9) >= 7)
            {
                Singleton<GameManager>.Instance.ShowAdsCa();
            }
        }
        else
        {
            Singleton<GameManager>.Instance.ShowAdsCa();
        }
        OpenPanel(panel);
    }
    public void Next()
    {
        if (Singleton<SoundManager>.Instance != null)
        {
            Singleton<SoundManager>.Instance.PlayEffect(SoundType.playButton);
        }
        // Past Constant.MaxLevel the over object shows and OnBackBtn runs after 2 s, instead of
        // loading another level.
        if (currentLevel + 1 > Constant.MaxLevel)
        {
            over.SetActive(true);
            Invoke("OnBackBtn", 2);
            return;
        }
        currentLevel++;
        PlayerPrefs.SetInt("LJCurrentLevel", currentLevel);
        // Reloading the same scene reruns Awake, which reads the new LJCurrentLevel.
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
    /// <summary>
    /// 游戏完成
    /// </summary>
    public void GameCompelete(Sprite sprite = null)
    {
        if (sprite != null)
        {
            gameCompleteImage.sprite = sprite;
            gameCompleteImage.SetNativeSize();
        }

        // Marks the level as completed once; for level 3 the key is S3Complete, set to 0 only if
        // it is absent.
        if (!PlayerPrefs.HasKey("S" + currentLevel + "Complete"))
        {
            PlayerPrefs.SetInt("S" + currentLevel + "Complete", 0);
        }
        if (Singleton<GameManager>.Instance != null)
        {
            // GameManager.Next raises the unlocked level, capped at Constant.MaxLevel.
            Singleton<GameManager>.Instance.Next();
        }
        StartCoroutine(Delay(SuccessPanel));
    }
    public void OpenImage(CanvasGroup canvas)
    {
        // Shows the group and lets it take input and block raycasts; CloseImage reverses all
        // three.
        canvas.alpha = 1;
        canvas.interactable = true;
        canvas.blocksRaycasts = true;
    }
    public void CloseImage(CanvasGroup canvas)
    {
        canvas.alpha = 0;
        canvas.interactable = false;
        canvas.blocksRaycasts = false;
    }
    public void Reset()
    {
        if (Singleton<SoundManager>.Instance != null)
        {
            Singleton<SoundManager>.Instance.PlayEffect(SoundType.playButton);
        }
        // Retry reloads the active scene, so the rubbish count and view index start from zero with
        // the same saved level.
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
    public void HideItemPack()
    {
        // The pack hides only when ItemPack reports that it holds no items.
        if (!ItemPack.GetComponent<ItemPack>().HaveItem())
        {
            ItemPack.SetActive(false);
        }
    }
    public void OnBackBtn()
    {
        if (Singleton<SoundManager>.Instance != null)
        {
            Singleton<SoundManager>.Instance.PlayEffect(SoundType.playButton);
        }
        // OpenPanel becomes ChoicePanel before StartGame loads, unlike the StartPanel that
        // GameManager.Init writes.
        PlayerPrefs.SetString("OpenPanel", "ChoicePanel");
        SceneManager.LoadScene("StartGame");
    }
    public void OpenPanel(GameObject panel)
    {
        // The backdrop starts fully transparent and the panel at zero scale; after the 0.5 s
        // scale-up the backdrop turns to half-opaque black. The panel needs an Image component.
        panel.GetComponent<Image>().color = new Color(0, 0, 0, 0);
        panel.transform.localScale = Vector3.zero;
        panel.SetActive(true);
        panel.transform.DOScale(1, 0.5f).OnComplete(() =>
        {
            panel.GetComponent<Image>().color = new Color(0, 0, 0, 0.5f);
        });

    }
    public void ClosePanel(GameObject panel)
    {
        if (Singleton<SoundManager>.Instance != null)
        {
            Singleton<SoundManager>.Instance.PlayEffect(SoundType.CloseWindows);
        }
        panel.SetActive(false);
    }
    public void OnShare()
    {
        if (Singleton<SoundManager>.Instance != null)
        {
            Singleton<SoundManager>.Instance.PlayEffect(SoundType.playButton);
        }
        Singleton<GameManager>.Instance.Share();
    }
    public GameObject GetObj(string name)
    {
        // Lookups and toggles by name go to the current level's Scene.
        return scene.GetObj(name);
    }
    public void CloseObj(string name)
    {
        scene.CloseObj(name);
    }
    public void OpenObj(string name)
    {
        scene.OpenObj(name);
    }
    public void OpenImageRayCast(GameObject obj)
    {
        // Turns on raycast hits for the object's Image so it can receive pointer events.
        obj.GetComponent<Image>().raycastTarget = true;
    }
}
