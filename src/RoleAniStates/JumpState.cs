/*
 * On entry, after base.Enter, sets the role's YSpeed to 8; input is handled only by the base
 * class's dash cases.
 */
namespace RoleAniStates
{
    /// <summary>
    /// 跳跃：起跳后由重力落回地面
    /// </summary>
    public class JumpState : BaseRoleState
    {
        public JumpState()
        {
            aniName = AnimNameDefine.Jump1;
        }

        public override void Enter()
        {
            base.Enter();
            curRole.YSpeed = 8f;
        }
    }
}
