/*
 * First hit of a three-step attack combo. The constructor sets the Attack1 animation, reads the
 * role's "atk1" effect from RoleData config and calls initBoxs, and Enter plays the attack1 sound.
 * An Attack input event, or a Q press polled in Execute, requests Attack2 and sets atkPressed.
 * When the clip ends, the state reverts to the default animation only if no follow-up was
 * requested. A Jump while grounded, Magic1 and Magic2 trigger their own animations instead.
 */
using UnityEngine;
using RoleBuffStates;
using RoleAniStates;
namespace RoleAniStates
{
    public class Atk1State : AttackBase
    {
        /// <summary>
        /// True once a follow-up hit has been requested during this pass through the state.
        /// </summary>
        private bool atkPressed = false;
        public Atk1State(){
            aniName = AnimNameDefine.Attack1;
            if(atkBoxs == null || atkBoxs.Count == 0){
                if(curRole != null){
                    initBoxs();
                }
            }
            atkPressed = false;
            effectName = ConfigDataT<RoleData>.dataMap[curRole.Id].effect["atk1"];
            initBoxs();
        }

        public override void Enter (){
            base.Enter();
            AudioManager.Instance.PlayAudio ("attack1", curRole.transform, false, false, EnumDataDef.AudioType.Sound);
            // Reset on every entry so a press from an earlier pass cannot block the revert in
            // OnAnimateEnd.
            atkPressed = false;
        }
        public override void InputEvent(RoleEventType type){
            base.InputEvent(type);
            switch(type){
                case  RoleEventType.Attack:
                    AnimatorStateInfo curAniState = ani.GetCurrentAnimatorStateInfo(0);
                    // Before the clip's midpoint, for example a normalizedTime of 0.3, Attack2
                    // goes through Trigger. At or past it, for example 0.7, layer 0 is told to
                    // Play Attack2 at once.
                    if(curAniState.normalizedTime < 0.5f){
                        Trigger(AnimNameDefine.Attack2);
                    }else{
                        ani.Play(AnimNameDefine.Attack2);
                    }
                    // Keeps OnAnimateEnd from reverting, so control stays with the Attack2
                    // request.
                    atkPressed = true;
                    break;
                case RoleEventType.Jump:
                    if(charaCont.isGrounded){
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
        public override void Execute(){
            base.Execute();
            // A direct keyboard path that repeats the Attack event handling above.
            if(Input.GetKeyDown(KeyCode.Q)){
                AnimatorStateInfo curAniState = ani.GetCurrentAnimatorStateInfo(0);
                if(curAniState.normalizedTime < 0.5f){
                    Trigger(AnimNameDefine.Attack2);
                }else{
                    ani.Play(AnimNameDefine.Attack2);
                }
                atkPressed = true;
            }
        }
        public override void OnAnimateEnd(){
            base.OnAnimateEnd();
            // A revert with no pending follow-up ends the combo after the first hit.
            if(!atkPressed){
                ReverToDefault();
            }
        }
    }
}
