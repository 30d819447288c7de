/*
 * Gravity buff. Enter shows effect 40006, sets the role's gravity to 2, makes Dash the default
 * animation and zooms the camera out. Exit, which Interrupted also reaches, restores
 * DefaultGravity, Run, DashEnd and the camera. Execute always returns true.
 */
using UnityEngine;
using RoleAniStates;

namespace RoleBuffStates
{
    public class EagleBuff : BaseBuff{
        private float buffTime;
        private Transform CheetaEffect;
        public EagleBuff() : base()
        {
        }

        public override void Enter()
        {
            base.Enter();
            buffTime = 999f;
            ShowBuffEffct("40006");
            // The gravity of 2 holds until Exit, whatever value the role had before.
            curRole.Gravity = 2f;
            curRole.DefaultAnimate = AnimNameDefine.Dash;
            curRole.SendInputEvent(RoleEventType.Dash);
            GameData.Instance.normalFsm.ZoomOutCamera();
        }

        public override bool Execute()
        {
            return true;
        }

        public override void Interrupted(){
            base.Interrupted();
            Exit();
        }

        public override void Exit() {
            base.Exit();
            // Restores DefaultGravity rather than the value held before Enter.
            curRole.Gravity = curRole.DefaultGravity;
            curRole.DefaultAnimate = AnimNameDefine.Run;
            curRole.SendInputEvent(RoleEventType.DashEnd);
            GameData.Instance.normalFsm.RecoverCamera();
        }
    }
}
