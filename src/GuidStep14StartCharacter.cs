/*
 * Builds the button sequence by repeating the arrow button: presses 2 gives arrow, arrow, role
 * button, begin. Finishing marks guide group 4.
 */
using System.Linq;

/// <summary>
/// 引导14：按左或右按钮presses次，再点角色按钮，最后点开始
/// </summary>
public class GuidStep14StartCharacter : GuideStep
{
    public GuidStep14StartCharacter(UIButton leftOrRightBtn, UIButtonDot upRoleBtn, UIButton beginBtn, int presses)
        : base(Enumerable.Repeat(leftOrRightBtn, presses).Concat(new[] { upRoleBtn, beginBtn }).ToArray())
    {
    }

    protected override void Finish(PlayerData pData)
    {
        pData.GuideGroup[4] = 1;
    }
}
