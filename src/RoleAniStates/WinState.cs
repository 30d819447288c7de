/*
 * Win animation state. Enter stops horizontal movement, turns the running role 180 degrees around
 * Y and sets timer to 3. OnAnimateEnd is empty, so the state holds after the clip.
 */
using UnityEngine;
using RoleAniStates;
namespace RoleAniStates
{
    public class WinState : BaseRoleState
    {
        private float timer;
        public WinState(){
            aniName = AnimNameDefine.Win;            
        }

        public override void Enter (){
            SetXMoveDelta(0f);
            // The rotation is applied to the role that RoleService returns, and it is local, so it
            // is relative to the parent transform.
            SingletonNoMono<RoleService>.Instance.GetRunningRole().transform.localRotation = Quaternion.Euler(0.0f, 180.0f, 0.0f);
            timer = 3f;
        }

        public override void OnAnimateEnd(){
        }

        public override void Execute() {
            base.Execute();
        }

        public override void Exit() {
            base.Exit();
        }
    }
}
