/*
 * Save data serialized as part of DataCenter. The prop methods change only memory, while the
 * switch methods write the whole save through DataCenter.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;

/// <summary>
/// 玩家存档数据
/// </summary>
public class PlayerData
{
    public int[] DailyNum;
    public bool IsThirdPassFirstWin;
    public int LandGameDay;
    public int LandGameYear;
    public List<int> FinishedGuides = new List<int>();
    public int[] GuideGroup = new int[6];
    public int SuperQiangBought;
    /// <summary>
    /// 设置开关，第i位：0音乐，1音效，2第三项
    /// </summary>
    public int GameCtlState = 7;
    /// <summary>
    /// AudioManager reads these flags; DataCenter rebuilds them from GameCtlState bits 0 and 1 on
    /// load.
    /// </summary>
    public bool IsMusicOpen = true;
    public bool IsSoundOpen = true;
    /// <summary>
    /// A new player starts with 1000 gold and 0 diamonds.
    /// </summary>
    public Dictionary<int, int> Props = new Dictionary<int, int>
    {
        { (int)EnumDataDef.PropDataName.OwnGold, 1000 }, { (int)EnumDataDef.PropDataName.OwnDiamond, 0 }
    };
    /// <summary>
    /// 在线活动开关，下标为EnumDataDef.OnlineActivity
    /// </summary>
    [JsonIgnore]
    public int[] OnlineActivities = new int[0];

    [JsonIgnore]
    public Transform UICameraTrans
    {
        get { return UIManager.Instance.transform; }
    }

    public void DailyTasksClean()
    {
        DailyNum = new int[0];
    }

    public void SaveConfigData()
    {
        DataCenter.Instance.SaveConfigData();
    }

    public bool GameCtlStateCheck(int index)
    {
        // With the default 7 every bit is set; GameCtlStateMin(1) leaves 5, after which
        // GameCtlStateCheck(1) is false.
        return (GameCtlState & (1 << index)) != 0;
    }

    public void GameCtlStateAdd(int index)
    {
        GameCtlState |= 1 << index;
        SaveConfigData();
    }

    public void GameCtlStateMin(int index)
    {
        GameCtlState &= ~(1 << index);
        SaveConfigData();
    }

    /// <summary>
    /// 扣除道具，不够时不扣并返回false
    /// </summary>
    public bool MinusProp(int propId, int count)
    {
        int own;
        // A missing id counts as not enough. With 1000 gold, taking 300 leaves 700, while taking
        // 1200 returns false and changes nothing.
        if (!Props.TryGetValue(propId, out own) || own < count)
        {
            return false;
        }
        Props[propId] = own - count;
        return true;
    }

    /// <summary>
    /// 获得道具或角色
    /// </summary>
    public void AllAdd(int id, int count)
    {
        RoleDataHandle roles = DataCenter.Instance.RoleDataHandle;
        // A role id only unlocks the role, keeping any state above 1 and ignoring count; other ids
        // add count to a total that starts from 0.
        if (roles.RoleStateDic.ContainsKey(id))
        {
            roles.RoleStateDic[id] = System.Math.Max(roles.RoleStateDic[id], 1);
            return;
        }
        int own;
        Props.TryGetValue(id, out own);
        Props[id] = own + count;
    }

    public bool ActivityIndexControl(EnumDataDef.OnlineActivity activity)
    {
        // Out-of-range indexes and any value other than 1 count as off.
        return (int)activity < OnlineActivities.Length && OnlineActivities[(int)activity] == 1;
    }
}
