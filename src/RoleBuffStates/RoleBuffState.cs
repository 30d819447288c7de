using UnityEngine;

namespace RoleBuffStates
{
    /// <summary>
    /// 角色状态机关联的类型
    /// </summary>
    public enum BuffEnum
    {
        /// <summary>
        /// InjuryBuff is 0, which is also the default, while the animal buffs sit in a separate
        /// 53001 to 53005 range.
        /// </summary>
        InjuryBuff = 0, // 受伤buff
        
        CheetaBuff = 53001, // 猎豹buff
        RhinocerosBuff = 53002, // 犀牛buff
        EagleBuff = 53003, // 老鹰buff
        ArmadilloBuff = 53004, // 犰狳buff
        SkunkBuff = 53005, // 臭鼬buff
    }

    /// <summary>
    /// 状态机接口格式
    /// 绑定角色，绑定角色状态MC
    /// </summary>
    public interface IBuffFSM
    {
        void Enter();
        bool Execute();
        void Interrupted();
        void Exit();
    }
}
