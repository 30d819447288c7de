/*
 * Second hit of the attack combo. The constructor sets the Attack2 animation, reads the role's
 * "atk2" effect from RoleData config and calls initBoxs, and Enter plays the attack2 sound. An
 * Attack input or a Q key press requests Attack3. OnAnimateEnd reverts to the default animation
 * only when no such request came in. A grounded Jump and the two magic inputs trigger their own
 * animations.
 */
using UnityEngine;
using RoleAniStates;
using RoleBuffStates;
namespace RoleAniStates
{
    public class Atk2State : AttackBase
    {
        /// <summary>
        /// Set when Attack3 has been requested during this pass, and cleared again on Enter.
        /// </summary>
        private bool atkPressed = false;
        public Atk2State(){
            aniName = AnimNameDefine.Attack2;
            effectName = ConfigDataT<RoleData>.dataMap[curRole.Id].effect["atk2"];
            initBoxs();
        }

        public override void Enter (){
            base.Enter();
            // Cleared on each entry so that a request made in an earlier combo is not carried
            // over.
            atkPressed = false;
            AudioManager.Instance.PlayAudio ("attack2", curRole.transform, false, false, EnumDataDef.AudioType.Sound);
        }
        public override void InputEvent(RoleEventType type){
            base.InputEvent(type);
            switch(type){
                case  RoleEventType.Attack:
                    AnimatorStateInfo curAniState = ani.GetCurrentAnimatorStateInfo(0);
                    // Below half the clip, for example 0.4, Attack3 is triggered. From 0.5 upward,
                    // for example 0.8, it is played on layer 0 straight away.
                    if(curAniState.normalizedTime < 0.5f){
                        Trigger(AnimNameDefine.Attack3);
                    }else{
                        ani.Play(AnimNameDefine.Attack3);
                    }
                    // Stops OnAnimateEnd from reverting, because the combo continues into Attack3.
                    atkPressed = true;
                    break;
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

        public override void Execute(){
            base.Execute();
            // Keyboard shortcut that mirrors the Attack event branch, including the 0.5 threshold.
            if(Input.GetKeyDown(KeyCode.Q)){
                AnimatorStateInfo curAniState = ani.GetCurrentAnimatorStateInfo(0);
                if(curAniState.normalizedTime < 0.5f){
                    Trigger(AnimNameDefine.Attack3);
                }else{
                    ani.Play(AnimNameDefine.Attack3);
                }
                atkPressed = true;
            }
        }

        public override void OnAnimateEnd(){
            base.OnAnimateEnd();
            // Ends the combo at the second hit unless Attack3 was asked for.
            if(!atkPressed){
                ReverToDefault();
            }
        }
    }
}
