/*
 * Owns one music and one effect AudioSource. Awake applies GameManager's saved sound setting,
 * where 1 means on, and the play calls fetch clips from SoundRegister by SoundType.
 */
using UnityEngine;

public class SoundManager : Singleton<SoundManager>
{
    public AudioSource bgm;
    public AudioSource effect;

    protected override void Awake()
    {
        base.Awake();
        if (Singleton<GameManager>.Instance.sound == 1)
        {
            ListenAudio();
        }
        else
        {
            MuteAudio();
        }
    }

    public void PlayEffect(SoundType soundType)
    {
        if (Singleton<SoundRegister>.Instance!=null)
        {
            // The single effect source is reused, so a new effect cuts off the one already
            // playing.
            effect.clip = Singleton<SoundRegister>.Instance.GetClip(soundType);
            effect.Play();
        }
    }

    /// <summary>
    /// Muting only zeroes the volume, so clips keep playing and become audible again after
    /// ListenAudio.
    /// </summary>
    public void MuteAudio()
    {
        bgm.volume = 0;
        effect.volume = 0;
    }

    public void ListenAudio()
    {
        bgm.volume = 1;
        effect.volume = 1;
    }

    public void PlayBgm(SoundType soundType,bool isLoop=true)
    {
        if (Singleton<SoundRegister>.Instance!=null)
        {
            bgm.clip = Singleton<SoundRegister>.Instance.GetClip(soundType);
            bgm.Play();
        }
        if (isLoop)
        {
            bgm.loop = true;
        }
      
    }
}
