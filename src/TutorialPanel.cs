/*
 * Plays a scripted, timed tutorial. Each time the panel is enabled it resets its child objects and
 * restarts a coroutine that moves a pointer hand between marker objects with DOTween, swapping
 * objects and caption text along the way. Children are found by name in gameObjects, so every name
 * used here must be present there. The enter button appears at the end; pressing it saves the
 * Tutorial key and hides the panel, and UIGameManager.LoadLevel opens the panel only while that
 * key is absent.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class TutorialPanel : MonoBehaviour
{
    public GameObject[] gameObjects;
    public Text text;
    /// <summary>
    /// Linear search by exact name; returns null when the name is absent, so the SetActive calls
    /// that follow would throw.
    /// </summary>
    public GameObject GetGameObject(string name)
    {
        foreach (var item in gameObjects)
        {
            if (item.name == name)
            {
                return item;
            }
        }
        return null;
    }
    void Start()
    {

    }
    /// <summary>
    /// Resetting in OnEnable rather than Start lets the tutorial replay from the same state each
    /// time the panel reopens.
    /// </summary>
    public void OnEnable()
    {
        // 默认关闭
        text.gameObject.SetActive(false);
        GetGameObject("EnterBtn").SetActive(false);
        GetGameObject("JianDao").SetActive(true);
        GetGameObject("Item").SetActive(true);
        GetGameObject("HandItem").SetActive(false);
        GetGameObject("Bag").SetActive(false);
        GetGameObject("Box").SetActive(false);
        // Stopping by the same string name ends any run still in progress before a fresh one
        // starts, so two runs never animate the hand at once.
        StopCoroutine("StartTuTorialPanel");
        StartCoroutine("StartTuTorialPanel");
    }
    IEnumerator StartTuTorialPanel()
    {
        yield return new WaitForSeconds(0.5f);
        GetGameObject("bg").SetActive(true);
        yield return new WaitForSeconds(1f);
        text.text = Singleton<LocalizationManager>.Instance.GetValue("游戏介绍");
        text.gameObject.SetActive(true);
        // Alpha is forced to 0 so the one-second fade always starts from invisible.
        text.color = new Color(1, 1, 1, 0);
        text.gameObject.SetActive(true);
        text.DOFade(1, 1).OnComplete(() =>
        {
            text.text = Singleton<LocalizationManager>.Instance.GetValue("点击特别的物品");
            GetGameObject("Quan").SetActive(true);
        });
        // Blinks Quan: hidden at one second, shown half a second later, then hidden after another
        // half second.
        yield return new WaitForSeconds(1);
        GetGameObject("Quan").SetActive(false);
        yield return new WaitForSeconds(0.5f);
        GetGameObject("Quan").SetActive(true);
        yield return new WaitForSeconds(0.5f);
        GetGameObject("Quan").SetActive(false);
        GetGameObject("Hand").transform.position = GetGameObject("position1").transform.position;
        GetGameObject("Hand").SetActive(true);
        GetGameObject("Hand").transform.DOMove(GetGameObject("JianDao").transform.position, 2).OnComplete(() =>
        {
            GetGameObject("JianDao").SetActive(false);
            GetGameObject("Hand").SetActive(false);
            GetGameObject("itemPack").SetActive(true);

        });
        // Each 3.2 s wait outlasts the 2 s DOMove, so its OnComplete swap has already run when the
        // next step starts.
        yield return new WaitForSeconds(3.2f);
        text.text = Singleton<LocalizationManager>.Instance.GetValue("选中道具栏中道具");
        GetGameObject("Hand").SetActive(true);
        GetGameObject("Hand").transform.position = GetGameObject("position2").transform.position;
        GetGameObject("Hand").transform.DOMove(GetGameObject("Item").transform.position, 2).OnComplete(() =>
        {
            GetGameObject("Item").SetActive(false);
            GetGameObject("HandItem").SetActive(true);
        });
        yield return new WaitForSeconds(3.2f);
        text.text = "将道具拖到场景中的垃圾桶中";
        GetGameObject("Hand").transform.DOMove(GetGameObject("position3").transform.position, 2).OnComplete(() =>
        {
            GetGameObject("Hand").SetActive(false);
            GetGameObject("HandItem").SetActive(false);
            GetGameObject("itemPack").SetActive(false);
        });
        yield return new WaitForSeconds(3.0f);
        text.text = "对于一些特殊的物品";
        GetGameObject("KuaiDi").SetActive(true);
        yield return new WaitForSeconds(1);
        text.text = "我们要先选中上方的手";
        GetGameObject("Hand").transform.position = GetGameObject("position1").transform.position;
        GetGameObject("Hand").SetActive(true);
        // The hand reaches the Top marker and swaps TopHand for Hand1, then carries it to KuaiDi,
        // where both disappear and Smoke shows.
        GetGameObject("Hand").transform.DOMove(GetGameObject("Top").transform.position, 2).OnComplete(() =>
        {
            GetGameObject("TopHand").SetActive(false);
            GetGameObject("Hand1").SetActive(true);
        });
        yield return new WaitForSeconds(3);
        text.text = "将其拖到物品上";
        GetGameObject("Hand").transform.DOMove(GetGameObject("KuaiDi").transform.position, 2).OnComplete(() =>
        {
            GetGameObject("Hand").SetActive(false);
            GetGameObject("TopHand").SetActive(true);
            GetGameObject("Hand1").SetActive(false);
            GetGameObject("KuaiDi").SetActive(false);
            GetGameObject("Smoke").SetActive(true);
        });
        // The 2.5 s wait outlasts the 2 s move. Bag, Box and the enter button then show together;
        // EnterBtn stays hidden until here, as OnEnable left it.
        yield return new WaitForSeconds(2.5f);
        text.text = "物品会被拆分，然后再讲起丢入垃圾桶中";
        GetGameObject("Smoke").SetActive(false);
        GetGameObject("Bag").SetActive(true);
        GetGameObject("Box").SetActive(true);
        GetGameObject("EnterBtn").SetActive(true);
    }
    public void OnEnterBtn()
    {
        // Any saved value makes PlayerPrefs.HasKey("Tutorial") true, which is all
        // UIGameManager.LoadLevel checks; the 2 itself is not read there.
        PlayerPrefs.SetInt("Tutorial", 2);
        this.gameObject.SetActive(false);
    }
}
