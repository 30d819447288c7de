/// <summary>
/// 角色每级属性，id为角色id*100+等级
/// </summary>
public class RoleAttrData
{
    public int atk;
}
