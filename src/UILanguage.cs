/// <summary>
/// 界面文字
/// </summary>
public static class UILanguage
{
    public const string RoleUnlock = "该角色尚未解锁";
}
