/*
 * Maps SoundType values to AudioClips through a serialized list of SoundData entries.
 */
using UnityEngine;
using System.Collections.Generic;

/*
 * 声音类型枚举
 */

public enum SoundType
{
    playButton, blow,rapDoor,drop,shitBroken,
    MaTong,page,openBook,CloseWindows,eating,shit,
    transition,wc,bgm,warning,sad,wash
}

public class SoundRegister : Singleton<SoundRegister>
{
    [SerializeField] public List<SoundData> soundList;

    /// <summary>
    /// A linear search that returns the clip of the first entry with that type, or null when none
    /// is registered.
    /// </summary>
    public AudioClip GetClip(SoundType soundType)
    {
        foreach (var item in soundList)
        {
            if (item.soundType==soundType)
            {
                return item.audioClip;
            }
        }
        return null;
    }
}
