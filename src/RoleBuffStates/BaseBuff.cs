/*
 * Base for the IBuffFSM buff states. Enter stores the running role from RoleService in curRole, so
 * subclasses must call base.Enter before they use curRole. Execute returns true by default. Exit
 * and Interrupted both stop any effect that ShowBuffEffct started.
 */
using UnityEngine;
using RoleAniStates;

namespace RoleBuffStates
{
    public class BaseBuff : IBuffFSM{
        /// <summary>
        /// Null until Enter runs, because the constructor does not set it.
        /// </summary>
        protected Role curRole;
        protected Transform buffEffct;
        public BaseBuff() : base()
        {
        }

        public virtual void Enter()
        {
            curRole = SingletonNoMono<RoleService>.Instance.GetRunningRole();
        }

        public virtual bool Execute()
        {
            return true;
        }

        public virtual void Exit() {
            HideBuffEffect();
        }

        public virtual void Interrupted(){
            HideBuffEffect();
        }

        protected void ShowBuffEffct(string buff){
            // Plays the effect on the role's transform and keeps the returned Transform so that
            // HideBuffEffect can stop it later.
            buffEffct = MonoSingleton<EffectManager> .Instance.PlayEffect(curRole.transform,buff,true,true);
        }

        protected void HideBuffEffect(){
            // Skips the stop when no effect was shown; InjuryBuff, for example, never calls
            // ShowBuffEffct.
            if(buffEffct != null){
                MonoSingleton<EffectManager> .Instance.StopEffect(buffEffct);
            }
        }

    }
}
