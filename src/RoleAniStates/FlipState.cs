/*
 * Flip animation state that stays active until a FlipEnd input event arrives, then reverts to the
 * default animation. Its Enter, OnAnimateEnd and Exit do nothing.
 */
using UnityEngine;
using RoleAniStates;
namespace RoleAniStates
{
    public class FlipState : BaseRoleState
    {
        public FlipState(){
            aniName = AnimNameDefine.Flip;            
        }

        public override void Enter (){

        }

        public override void InputEvent(RoleEventType type){
            base.InputEvent(type);
            // The flip ends only through this event, because OnAnimateEnd is empty.
            if(type == RoleEventType.FlipEnd){
                ReverToDefault();
            }
        }

        public override void Execute() {
            // Plays the grounded sound on every Execute call made while the controller reports
            // grounded, not only on the frame of landing.
            if(charaCont.isGrounded){
                AudioManager.Instance.PlayAudio ("grounded", curRole.transform);
            }
        }

        public override void OnAnimateEnd(){

        }

        public override void Exit() {

        }
    }
}
