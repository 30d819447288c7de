/*
 * Loads the online-activity switches into PlayerData one frame after CheckActivityState starts the
 * coroutine, then calls the callback. Waiting a frame means the callback never runs inside
 * CheckActivityState itself.
 */
using System;
using System.Collections;
using Newtonsoft.Json;
using UnityEngine;

/// <summary>
/// 在线活动状态。没有活动服务器，一帧后从Resources/Config/ActivityOnline.json读开关（活动服务器的替身）。
/// </summary>
public class ActivityOnlineCtl : MonoSingleton<ActivityOnlineCtl>
{
    public void CheckActivityState(Action callback)
    {
        StartCoroutine(Check(callback));
    }

    private IEnumerator Check(Action callback)
    {
        yield return null;
        DataCenter.Instance.PlayerData.OnlineActivities =
            JsonConvert.DeserializeObject<int[]>(Resources.Load<TextAsset>("Config/ActivityOnline").text);
        callback();
    }
}
