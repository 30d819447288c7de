/*
 * Magic1 skill state. The constructor takes the first skillList entry and the "skill1" effect from
 * the role's RoleData, then initBoxs binds the skill component. Enter plays a sound named from the
 * current role ID with "_01" added. While the state is active, Jump and Magic2 inputs trigger
 * their animations.
 */
using UnityEngine;
using RoleAniStates;

namespace RoleAniStates
{
    public class Skill1tate : SkillBase
    {
        public Skill1tate():base(){
            aniName = AnimNameDefine.Magic1;
            magiBoxs = new BoxCollider[1];
            // skillID must be set before initBoxs, which passes it to the skill component's Init.
            skillID = ConfigDataT<RoleData>.dataMap[curRole.Id].skillList[0];
            effectName = ConfigDataT<RoleData>.dataMap[curRole.Id].effect["skill1"];
            initBoxs();
        }

        public override void Enter (){
            base.Enter();
            // For example, a curRoleID of 3 gives the clip name "3_01".
            AudioManager.Instance.PlayAudio (DataCenter.Instance.RoleDataHandle.curRoleID + "_01", curRole.transform, false, false, EnumDataDef.AudioType.Sound);
        }

        public override void InputEvent(RoleAniStates.RoleEventType type){
            base.InputEvent(type);
            switch(type){
                case RoleEventType.Jump:
                    // Unlike the attack states, Jump is triggered here without a grounded check.
                    Trigger(AnimNameDefine.Jump1);
                    break;
                case RoleEventType.Magic2:
                    Trigger(AnimNameDefine.Magic2);
                    break;
            }
        }

        public override void Exit() {
            base.Exit();
        }
    }
}
