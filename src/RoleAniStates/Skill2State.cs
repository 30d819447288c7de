/*
 * Magic2 skill state. The constructor reads the second skillList entry and the "skill2" effect
 * from the role's RoleData before initBoxs binds the skill component. Enter plays a sound named
 * from the current role ID plus "_02". Jump and Magic1 inputs trigger their animations during the
 * skill.
 */
using UnityEngine;
using RoleAniStates;
namespace RoleAniStates
{
    public class Skill2State : SkillBase
    {
        public Skill2State():base(){
            aniName = AnimNameDefine.Magic2;
            // Index 1 means the role's config needs at least two skills in skillList.
            skillID = ConfigDataT<RoleData>.dataMap[curRole.Id].skillList[1];
            magiBoxs = new BoxCollider[1];
            effectName = ConfigDataT<RoleData>.dataMap[curRole.Id].effect["skill2"];
            initBoxs();
        }

        public override void Enter (){
            base.Enter();
            // For example, a curRoleID of 3 plays the clip "3_02".
            AudioManager.Instance.PlayAudio (DataCenter.Instance.RoleDataHandle.curRoleID + "_02", curRole.transform, false, false, EnumDataDef.AudioType.Sound);
        }

        public override void InputEvent(RoleEventType type){
            base.InputEvent(type);
            switch(type){
                case RoleEventType.Jump:
                    // Jump is triggered without checking whether the character is grounded.
                    Trigger(AnimNameDefine.Jump1);
                    break;
                case RoleEventType.Magic1:
                    Trigger(AnimNameDefine.Magic1);
                    break;
            }
        }

        public override void Exit() {
            base.Exit();
        }
    }
}
