/*
 * Shield buff. Enter shows effect 40030, turns on the running role's shield, makes Dash the
 * default animation, sends a Dash event and zooms the camera out. Execute turns the shield back on
 * whenever it finds it closed. Because Execute always returns true, the buff ends only through
 * Exit or Interrupted. Both of those cancel the shield and restore Run, DashEnd and the camera.
 */
using UnityEngine;
using RoleAniStates;

namespace RoleBuffStates
{
    public class ArmadilloBuff : BaseBuff{
        private float buffTime;
        public ArmadilloBuff() : base()
        {
        }

        public override void Enter()
        {
            base.Enter();
            buffTime = 999f;
            ShowBuffEffct("40030");
            SingletonNoMono<RoleService>.Instance.GetRunningRole().Shield();
            // Dash stays the default animation for the whole buff, and Exit sets it back to Run.
            curRole.DefaultAnimate = AnimNameDefine.Dash;
            curRole.SendInputEvent(RoleEventType.Dash);
            GameData.Instance.normalFsm.ZoomOutCamera();
        }

        public override bool Execute()
        {
            // Checked on every Execute, so a shield that closes while the buff runs is opened
            // again.
            if(!SingletonNoMono<RoleService>.Instance.GetRunningRole().IsOpenShield()){
                SingletonNoMono<RoleService>.Instance.GetRunningRole().Shield();
            }
            return true;
        }

        public override void Interrupted(){
            base.Interrupted();
            // Interrupting undoes the same shield, animation and camera changes as a normal exit.
            Exit();
        }

        public override void Exit() {
            base.Exit();
            SingletonNoMono<RoleService>.Instance.GetRunningRole().CancelShield();
            curRole.DefaultAnimate = AnimNameDefine.Run;
            curRole.SendInputEvent(RoleEventType.DashEnd);
            GameData.Instance.normalFsm.RecoverCamera();
        }
    }
}
