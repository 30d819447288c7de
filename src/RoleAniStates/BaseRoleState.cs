/*
 * Every state binds at construction to the role RoleService reports as running, and caches that
 * role's Animator and CharacterController, so constructing one before CreateRole throws. States
 * never switch directly: Trigger and ReverToDefault only set Animator triggers named by
 * AnimNameDefine.GetTrigger, and every state reacts to Dash.
 */
using UnityEngine;

namespace RoleAniStates
{
    /// <summary>
    /// 角色动画状态，角色的Animator进入aniName时切换到这个状态
    /// </summary>
    public class BaseRoleState
    {
        public string aniName;
        protected Role curRole;
        protected Animator ani;
        protected CharacterController charaCont;

        public BaseRoleState()
        {
            curRole = SingletonNoMono<RoleService>.Instance.GetRunningRole();
            ani = curRole.GetComponent<Animator>();
            charaCont = curRole.GetComponent<CharacterController>();
        }

        public string AniName
        {
            get { return aniName; }
        }

        public virtual void Enter()
        {
        }

        public virtual void Execute()
        {
        }

        public virtual void Exit()
        {
        }

        /// <summary>
        /// 动画播完时回到默认动画
        /// </summary>
        public virtual void OnAnimateEnd()
        {
            ReverToDefault();
        }

        public virtual void InputEvent(RoleEventType type)
        {
            switch (type)
            {
                case RoleEventType.Dash:
                    Trigger(AnimNameDefine.Dash);
                    break;
                case RoleEventType.DashEnd:
                    // DashEnd reverts only while this state is the dash state, so a dash end that
                    // arrives after the role has moved to another animation is ignored.
                    if (aniName == AnimNameDefine.Dash)
                    {
                        ReverToDefault();
                    }
                    break;
            }
        }

        protected void Trigger(string animName)
        {
            ani.SetTrigger(AnimNameDefine.GetTrigger(animName));
        }

        protected void ReverToDefault()
        {
            Trigger(curRole.DefaultAnimate);
        }

        protected void SetXMoveDelta(float delta)
        {
            curRole.SetXMoveDelta(delta);
        }
    }
}
