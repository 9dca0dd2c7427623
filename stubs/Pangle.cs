// Stands in for the Pangle ad SDK (ByteDance.Union) parts the game calls, Unity's AndroidJavaObject
// (no Android device here: calls are logged) and the SDK's demo ad script Example.
using System;
using UnityEngine;

namespace ByteDance.Union
{
    public interface IDislikeInteractionListener
    {
    }

    public sealed class DislikeInteractionCallback
    {
        public DislikeInteractionCallback(IDislikeInteractionListener listener)
        {
        }
    }
}

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        public void Call(string methodName, params object[] args)
        {
            Debug.Log("AndroidJavaObject.Call " + methodName);
        }
    }
}

public class Example : MonoBehaviour
{
    // The reward ad is watched to the end: the reward is granted.
    public void ShowRewardAd(Action callback)
    {
        Debug.Log("Pangle: reward ad");
        callback();
    }

    public void ShowFullScreenVideoAd()
    {
        Debug.Log("Pangle: full screen video ad");
    }
}
