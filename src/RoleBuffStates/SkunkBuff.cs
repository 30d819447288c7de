/*
 * Collider buff. Enter shows effect 40017 and enables the BoxCollider on the role's "magic3"
 * child, together with the Dash default, a Dash event and a zoomed-out camera. Exit, which
 * Interrupted also reaches, disables that collider and restores Run, DashEnd and the camera.
 */
using UnityEngine;
using RoleAniStates;

namespace RoleBuffStates
{
    public class SkunkBuff : BaseBuff{
        private float buffTime;
        private BoxCollider collider;
        public SkunkBuff() : base()
        {
            if(curRole != null){
                CacheCollider();
            }
        }

        private void CacheCollider(){
            // Requires a direct child named "magic3" that has a BoxCollider.
            collider = curRole.transform.FindChild("magic3").GetComponent<BoxCollider>();
        }

        public override void Enter()
        {
            base.Enter();
            buffTime = 999f;
            ShowBuffEffct("40017");
            // The collider is looked up on the first Enter, once base.Enter has set curRole, and
            // is reused on later entries.
            if(curRole != null && collider == null){
                CacheCollider();
            }
            // The collider stays enabled for the whole buff, and Exit switches it off.
            collider.enabled = true;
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
            // Relies on Enter having run first, because collider is cached there.
            collider.enabled = false;
            curRole.DefaultAnimate = AnimNameDefine.Run;
            curRole.SendInputEvent(RoleEventType.DashEnd);
            GameData.Instance.normalFsm.RecoverCamera();
        }
    }
}
