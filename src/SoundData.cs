/*
 * Pairs a SoundType with the AudioClip to play for it, set in the Inspector.
 */
using UnityEngine;

[System.Serializable]
public class SoundData
{
    [SerializeField]
    public SoundType soundType;
    public AudioClip audioClip;
}
