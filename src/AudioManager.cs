/*
 * Checks the music or sound switch in PlayerData before logging a play. Background music names are
 * recorded in a set, so IsAudioPlaying reports them until StopAudio removes them; sound effects
 * are logged but never recorded.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 声音播放。没有声音输出，播放和停止只打印出来（音频输出的替身）。
/// 背景音乐在停止前一直算在播放中，只在音乐开着时播放；音效只在音效开着时播放。
/// </summary>
public class AudioManager : SingletonNoMono<AudioManager>
{
    private readonly HashSet<string> playing = new HashSet<string>();

    public void PlayAudio(string name, Transform anchor, bool loop = false, bool keep = false,
        EnumDataDef.AudioType type = EnumDataDef.AudioType.Sound, int count = 1)
    {
        PlayerData pData = DataCenter.Instance.PlayerData;
        // Background music checks IsMusicOpen and any other type checks IsSoundOpen; a muted track
        // is not recorded as playing.
        if (type == EnumDataDef.AudioType.BgMusic ? !pData.IsMusicOpen : !pData.IsSoundOpen)
        {
            return;
        }
        if (type == EnumDataDef.AudioType.BgMusic)
        {
            playing.Add(name);
        }
        Debug.Log("[audio] play " + name);
    }

    public bool IsAudioPlaying(string name)
    {
        return playing.Contains(name);
    }

    public void StopAudio(string name)
    {
        playing.Remove(name);
        Debug.Log("[audio] stop " + name);
    }
}
