/// <summary>
/// 引导18：点宠物按钮
/// </summary>
public class GuidStep18StartPet : GuideStep
{
    public GuidStep18StartPet(UIButton petBtn) : base(petBtn)
    {
    }

    /// <summary>
    /// Marks the last slot of the six-entry GuideGroup array.
    /// </summary>
    protected override void Finish(PlayerData pData)
    {
        pData.GuideGroup[5] = 1;
    }
}
