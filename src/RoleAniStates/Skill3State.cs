using UnityEngine;
using RoleAniStates;
namespace RoleAniStates
{
    public class Skill3State : SkillBase
    {

        /// <summary>
        /// The Magic3 skill state sets only its animation name here.
        /// </summary>
        public Skill3State():base(){
            aniName = AnimNameDefine.Magic3;
        }

        public override void Enter (){
            base.Enter();
        }
        public override void Exit() {
            base.Exit();
        }
    }
}
