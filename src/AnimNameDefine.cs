/// <summary>
/// 角色动画状态名，触发器名为状态名加"T"
/// </summary>
public static class AnimNameDefine
{
    /// <summary>
    /// These are Animator state names; Role passes them to Animator.Play and matches states by
    /// name.
    /// </summary>
    public const string Attack1 = "atk1";
    public const string Attack2 = "atk2";
    public const string Attack3 = "atk3";
    public const string Dash = "dash";
    public const string Flip = "flip";
    public const string Jump1 = "jump1";
    public const string Lose = "lose";
    public const string Magic1 = "magic1";
    public const string Magic2 = "magic2";
    public const string Magic3 = "magic3";
    public const string Run = "run";
    public const string Show = "show";
    public const string Win = "win";

    /// <summary>
    /// Appends "T", so GetTrigger(Jump1) returns "jump1T".
    /// </summary>
    public static string GetTrigger(string animName)
    {
        return animName + "T";
    }
}
