/// <summary>
/// 引导11：点升级角色按钮
/// </summary>
public class GuidStep11StartCharacter : GuideStep
{
    /// <summary>
    /// One-button step.
    /// </summary>
    public GuidStep11StartCharacter(UIButtonDot upRoleBtn) : base(upRoleBtn)
    {
    }

    /// <summary>
    /// Records guide 11 as finished; GuideStep saves afterwards.
    /// </summary>
    protected override void Finish(PlayerData pData)
    {
        pData.FinishedGuides.Add(11);
    }
}
