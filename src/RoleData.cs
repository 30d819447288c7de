/*
 * Carries data only, with no methods or checks, so effect and skillList can be null.
 */
using System.Collections.Generic;

/// <summary>
/// 角色配置：各攻击和技能的特效名，技能id，购买花费（costType为0时走礼包）
/// </summary>
public class RoleData
{
    public Dictionary<string, string> effect;
    public int[] skillList;
    public int costType;
    public int costValue;
}
