/*
 * Attack buff. Enter shows effect 40012, doubles GameData.Instance.Atk, makes Dash the default
 * animation, sends a Dash event and zooms the camera out. Exit, which Interrupted also reaches,
 * reloads Atk from config rather than halving it. Exit also restores Run, DashEnd and the camera.
 */
using UnityEngine;
using RoleAniStates;

namespace RoleBuffStates
{
    public class RhinocerosBuff : BaseBuff{
        private float buffTime;
        public RhinocerosBuff() : base()
        {
        }

        public override void Enter()
        {
            base.Enter();
            buffTime = 999f;
            ShowBuffEffct("40012");
            // For example, an Atk of 50 becomes 100 while the buff runs.
            GameData.Instance.Atk *= 2;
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
            RoleDataHandle roleDataHandle = DataCenter.Instance.RoleDataHandle;
            // Atk comes back from RoleAttrData using the id that BindIdWithLevel returns for the
            // current role. Any other Atk change made during the buff is overwritten as well.
            int attrId = roleDataHandle.BindIdWithLevel(roleDataHandle.curRoleID);
            GameData.Instance.Atk = ConfigDataT<RoleAttrData>.dataMap[attrId].atk;
            curRole.DefaultAnimate = AnimNameDefine.Run;
            curRole.SendInputEvent(RoleEventType.DashEnd);
            GameData.Instance.normalFsm.RecoverCamera();
        }
    }
}
