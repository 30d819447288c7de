/// <summary>
/// 角色升级
/// </summary>
public class CharacterPanel : UIBoxBase
{
}
