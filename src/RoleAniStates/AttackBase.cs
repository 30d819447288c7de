/*
 * initBoxs stores the BoxCollider of the child named aniName, after calling Init on its
 * HitBoxChecker, and disables it. Enter enables the boxes and plays effectName on the role; Exit
 * disables them. initBoxs must run after aniName is set and before Enter or Exit, because both
 * loop over atkBoxs.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RoleAniStates
{
    /// <summary>
    /// 攻击状态：播放时打开角色身上名为aniName的攻击盒，结束时关闭
    /// </summary>
    public class AttackBase : BaseRoleState
    {
        protected List<BoxCollider> atkBoxs;
        protected string effectName;

        protected void initBoxs()
        {
            Transform box = curRole.transform.FindChild(aniName);
            box.GetComponent<HitBoxChecker>().Init();
            atkBoxs = new List<BoxCollider> { box.GetComponent<BoxCollider>() };
            SetBoxs(false);
        }

        private void SetBoxs(bool on)
        {
            foreach (BoxCollider box in atkBoxs)
            {
                box.enabled = on;
            }
        }

        public override void Enter()
        {
            base.Enter();
            SetBoxs(true);
            MonoSingleton<EffectManager>.Instance.PlayEffect(curRole.transform, effectName, false, true);
        }

        public override void Exit()
        {
            base.Exit();
            SetBoxs(false);
        }
    }
}
