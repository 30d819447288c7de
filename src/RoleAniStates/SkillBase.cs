/*
 * Shared base for the skill animation states. Subclasses fill in skillID and effectName and then
 * call initBoxs. initBoxs finds the role child named after AniName and initialises its
 * SkillInterface with skillID. Enter records the skill id, starts the skill with the effect name,
 * counts the use and reports one sprint-count task step, and Exit ends the skill.
 */
using UnityEngine;
using RoleAniStates;

namespace RoleAniStates
{
    public class SkillBase : BaseRoleState {

        protected BoxCollider[] magiBoxs;
        protected SkillInterface skillTarget;
        protected int skillID;
        protected string effectName;

        public SkillBase() : base()
        {
        }

        public override void Enter()
        {
            base.Enter();
            // Stored on GameData before DoSkill runs.
            GameData.Instance.UsingSkillId = skillID;
            skillTarget.DoSkill(effectName);
            // Each entry adds 1 to FlyUseNum and sends 1 for the SprintCnt task type.
            GameData.Instance.FlyUseNum += 1;

            EndlessTaskManager.Instance.SendTaskMsg(EnumDataDef.EndlessTaskType.SprintCnt, 1);
        }

        public override void Exit() {
            base.Exit();
            skillTarget.EndSkill();
        }

        protected void initBoxs(){
            // Needs a direct child named exactly as AniName that carries a SkillInterface
            // component.
            skillTarget = curRole.transform.FindChild(AniName).GetComponent<SkillInterface>();
            skillTarget.Init(skillID);
        }
    }
}
