/*
 * Show animation state that sets its animation name and leaves Enter and Exit to BaseRoleState.
 */
using UnityEngine;
using RoleAniStates;
namespace RoleAniStates
{
    public class ShowState : BaseRoleState
    {
        public ShowState(){
            aniName = AnimNameDefine.Show;
        }

        public override void Enter (){
            base.Enter();
        }
        public override void Exit() {
            base.Exit();
        }

    }
}
