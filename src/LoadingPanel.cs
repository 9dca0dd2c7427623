/*
 * Shows a short loading screen: after two seconds it asks UIGameManager to load the level and
 * deactivates itself. Meanwhile the four transforms hop in a staggered wave every two seconds.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class LoadingPanel : MonoBehaviour
{
    public Transform[] transforms;

    private void Start()
    {
        StartCoroutine(Loading());
        StartCoroutine(ToJump());
    }

    IEnumerator Loading()
    {
        yield return new WaitForSeconds(2);
        Singleton<UIGameManager>.Instance.LoadLevel();
        // Deactivating the object also stops the ToJump loop, because Unity halts coroutines on
        // inactive objects.
        this.gameObject.SetActive(false);
    }

    IEnumerator ToJump()
    {
        while (true)
        {
            Jump();
            yield return new WaitForSeconds(2);
        }
    }

    public void Jump()
    {
        // Each hop rises to world Y 2 and falls back to Y 1, with the four hops starting 0.3 s
        // apart; transforms needs at least four entries.
        transforms[0].DOMoveY(2,0.5f).SetEase(Ease.Linear).OnComplete(() =>
        {
            transforms[0].DOMoveY(1,0.5f);
        });
        transforms[1].DOMoveY(2,0.5f).SetDelay(0.3f).SetEase(Ease.Linear).OnComplete(() =>
        {
            transforms[1].DOMoveY(1,0.5f);
        });    
        transforms[2].DOMoveY(2,0.5f).SetDelay(0.6f).SetEase(Ease.Linear).OnComplete(() =>
        {
            transforms[2].DOMoveY(1,0.5f);
        });    
        transforms[3].DOMoveY(2,0.5f).SetDelay(0.9f).SetEase(Ease.Linear).OnComplete(() =>
        {
            transforms[3].DOMoveY(1,0.5f);
        });
    }
}
