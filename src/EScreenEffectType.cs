/// <summary>
/// 场景里的特效
/// </summary>
public enum EScreenEffectType
{
    /// <summary>
    /// Numbering starts at 10001, so the default value 0 matches no effect.
    /// </summary>
    Smoke = 10001, //烟雾特效
    Win = 10002,
    Injury = 10003,
    G2B = 10004,
    B2G = 10005,
    Skill = 10006,
}
