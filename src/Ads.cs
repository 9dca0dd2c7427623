/*
 * Plays the Unity Ads placement "rewardedVideo" and calls the stored callback only when the viewer
 * finishes it.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;

public class Ads : Singleton<Ads>
{
    private Action m_callBack;

	public void ShowRewardedAd(Action callBack, Action playAction = null)
	{
        Debug.Log(Advertisement.IsReady("rewardedVideo"));

        // When the placement is not ready, nothing is shown and callBack is never invoked.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            m_callBack = null;

            m_callBack = callBack;

            var options = new ShowOptions { resultCallback = HandleShowResult };

            // playAction runs just before the ad starts.
            if (playAction != null)
                playAction();

            Advertisement.Show("rewardedVideo", options);
        }
	}

    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                // Skipped or failed views only log, so the callback runs for completed views alone
                // and is cleared after use.
                m_callBack();
                m_callBack = null;
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }
}
