/*
 * Speed buff. Enter shows effect 40049, raises the horizontal move delta to 5, makes Dash the
 * default animation, sends Dash, zooms the camera out and plays a looping track. Execute always
 * returns true. Exit sets the delta to 3, restores Run, sends DashEnd, recovers the camera and
 * stops the track.
 */
using UnityEngine;
using RoleAniStates;

namespace RoleBuffStates
{
    public class CheetaBuff : BaseBuff{
        private float buffTime;
        public CheetaBuff() : base()
        {
        }

        public override void Enter()
        {
            base.Enter();
            buffTime = 999f;
            ShowBuffEffct("40049");
            // Raising the delta from 3 to 5 makes the horizontal speed two thirds higher for as
            // long as the buff lasts.
            curRole.SetXMoveDelta(5f);
            curRole.DefaultAnimate = AnimNameDefine.Dash;
            curRole.SendInputEvent(RoleEventType.Dash);
            GameData.Instance.normalFsm.ZoomOutCamera();
            // Played as BgMusic on the player transform with both flags set to true, and Exit
            // stops it under the same name.
            AudioManager.Instance.PlayAudio ("eggskill_Cheeta", GameData.Instance.Player.transform, true, true, EnumDataDef.AudioType.BgMusic);
        }

        public override bool Execute()
        {
            return true;
        }

        public override void Interrupted(){
            base.Interrupted();
            // Interruption runs the full Exit cleanup: run pose, speed, camera and music.
            Exit();
        }

        public override void Exit() {
            base.Exit();
            // Exit writes a fixed delta of 3, not whatever value was held before Enter.
            curRole.SetXMoveDelta(3f);
            curRole.DefaultAnimate = AnimNameDefine.Run;
            curRole.SendInputEvent(RoleEventType.DashEnd);
            GameData.Instance.normalFsm.RecoverCamera();
            AudioManager.Instance.StopAudio("eggskill_Cheeta");
        }
    }
}
