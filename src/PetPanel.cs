/// <summary>
/// 宠物
/// </summary>
public class PetPanel : UIBoxBase
{
}
