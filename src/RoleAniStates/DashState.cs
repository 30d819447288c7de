/*
 * Dash animation state built on RunState, whose Enter does nothing in place of the inherited one.
 */
using UnityEngine;
using RoleAniStates;
namespace RoleAniStates
{
    public class DashState : RunState
    {
        public DashState():base(){
            aniName = AnimNameDefine.Dash;
        }

        public override void Enter (){

        }
    }
}
