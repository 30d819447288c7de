/*
 * Last hit of the combo. It plays Attack3 with the "atk3" config effect and the attack3 sound. It
 * handles only a Jump while grounded, Magic1 and Magic2.
 */
using UnityEngine;
using RoleAniStates;
using RoleBuffStates;

namespace RoleAniStates
{
    public class Atk3State : AttackBase
    {

        public Atk3State(){
            aniName = AnimNameDefine.Attack3;
            effectName = ConfigDataT<RoleData>.dataMap[curRole.Id].effect["atk3"];
            initBoxs();
        }

        public override void Enter (){
            base.Enter();
            AudioManager.Instance.PlayAudio ("attack3", curRole.transform, false, false, EnumDataDef.AudioType.Sound);
        }

        public override void InputEvent(RoleEventType type){
            base.InputEvent(type);
            switch(type){
                // There is no Attack case, so further attack presses do nothing while this hit
                // plays.
                case RoleEventType.Jump:
                    if (charaCont.isGrounded) {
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
        /// <summary>
        /// The combo always stops here, so the revert to the default animation has no condition.
        /// </summary>
        public override void OnAnimateEnd(){
            base.OnAnimateEnd();
            ReverToDefault();
        }

    }
}
