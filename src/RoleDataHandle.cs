/*
 * Stores each role's level and turns a role plus level into the RoleAttrData key id*100+level.
 * CheckIsLevelMax looks for the key one past addLevel: role 3 at level 2 with addLevel 0 probes
 * 303.
 */
using System.Collections.Generic;

/// <summary>
/// 角色数据：角色id → 等级（0为未解锁），当前角色
/// </summary>
public class RoleDataHandle
{
    public Dictionary<int, int> RoleStateDic = new Dictionary<int, int>();
    public int curRoleID;

    public bool CheckRoleUnlock(int roleId)
    {
        int level;
        return RoleStateDic.TryGetValue(roleId, out level) && level > 0;
    }

    /// <summary>
    /// 角色再升addLevel级后是否已到最高级（没有下一级的属性配置）
    /// </summary>
    public bool CheckIsLevelMax(int roleId, int addLevel)
    {
        return !ConfigDataT<RoleAttrData>.dataMap.ContainsKey(BindIdWithLevel(roleId) + addLevel + 1);
    }

    public int BindIdWithLevel(int roleId)
    {
        // The indexer throws for a role with no entry, unlike CheckRoleUnlock.
        return roleId * 100 + RoleStateDic[roleId];
    }
}
