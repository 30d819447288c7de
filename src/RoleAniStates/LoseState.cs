/*
 * Lose animation state. Enter zeroes horizontal movement without calling base Enter, and the empty
 * OnAnimateEnd holds the state after the clip finishes.
 */
using UnityEngine;
using RoleAniStates;
namespace RoleAniStates
{
    public class LoseState : BaseRoleState
    {
        public LoseState(){
            aniName = AnimNameDefine.Lose;
        }

        public override void Enter (){
            SetXMoveDelta(0);
        }

        public override void OnAnimateEnd(){
        }

        public override void Exit() {
            base.Exit();
        }

    }
}
