/*
 * Each public method saves a language code under the "Language" preference, resets the game
 * manager and reloads the "Init" scene, so text is localized again from the new setting. The five
 * methods differ only in the code they save.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ChangeLanguage : MonoBehaviour
{
    public void ChangeChinese()
    {
        // These codes must match the cases in LocalizationManager.GetLanguage; an unmatched code
        // selects no file there.
        PlayerPrefs.SetString("Language", "CN");
        Singleton<GameManager>.Instance.Reset();
        SceneManager.LoadScene("Init");
    }

    public void ChangeChineseT()
    {
        PlayerPrefs.SetString("Language", "CT");
        Singleton<GameManager>.Instance.Reset();
        SceneManager.LoadScene("Init");
    }

    public void ChangeEnglish()
    {
        PlayerPrefs.SetString("Language", "EN");
        Singleton<GameManager>.Instance.Reset();
        SceneManager.LoadScene("Init");
    }

    public void ChangeJapanese()
    {
        PlayerPrefs.SetString("Language", "JP");
        Singleton<GameManager>.Instance.Reset();
        SceneManager.LoadScene("Init");
    }

    public void ChangeKorean()
    {
        PlayerPrefs.SetString("Language", "KR");
        Singleton<GameManager>.Instance.Reset();
        SceneManager.LoadScene("Init");
    }
}
