/*
 * Adds attack, jump and both magic inputs on top of the base dash handling, each firing the
 * matching AnimNameDefine trigger.
 */
namespace RoleAniStates
{
    /// <summary>
    /// 跑步（默认状态）：攻击、跳跃和技能从这里开始
    /// </summary>
    public class RunState : BaseRoleState
    {
        public RunState() : base()
        {
            aniName = AnimNameDefine.Run;
        }

        public override void InputEvent(RoleEventType type)
        {
            // Runs first, so Dash reaches the base class and the switch below only adds the
            // run-state inputs.
            base.InputEvent(type);
            switch (type)
            {
                case RoleEventType.Attack:
                    Trigger(AnimNameDefine.Attack1);
                    break;
                case RoleEventType.Jump:
                    // A jump pressed while not grounded is dropped, not queued.
                    if (charaCont.isGrounded)
                    {
                        Trigger(AnimNameDefine.Jump1);
                    }
                    break;
                case RoleEventType.Magic1:
                    Trigger(AnimNameDefine.Magic1);
                    break;
                case RoleEventType.Magic2:
                    Trigger(AnimNameDefine.Magic2);
                    break;
            }
        }
    }
}
