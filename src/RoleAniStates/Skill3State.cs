using UnityEngine;
using RoleAniStates;
namespace RoleAniStates
{
    public class Skill3State : SkillBase
    {

        /// <summary>
        /// The Magic3 skill state sets its animation name, then takes the role's "magic3" child as
        /// its skill object.
        /// </summary>
        public Skill3State():base(){
            aniName = AnimNameDefine.Magic3;
            initBoxs();
        }

        public override void Enter (){
            base.Enter();
        }
        public override void Exit() {
            base.Exit();
        }
    }
}
