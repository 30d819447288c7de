/// <summary>
/// 技能配置，skillHurt为伤害倍率
/// </summary>
public class RoleSkill
{
    public float skillHurt;
}
