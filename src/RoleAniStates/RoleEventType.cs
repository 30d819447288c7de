/*
 * Names twelve role activity events with fixed numeric codes 0 to 11, covering attacks, movement,
 * magic, losing, rebirth and winning.
 */
using UnityEngine;

namespace RoleAniStates
{
    /// 播放回调定义
    /// <summary>
    /// 角色活动事件
    /// </summary>
    public enum RoleEventType
    {
        Attack = 0,
        Jump = 1,
        Dash = 2,
        DashEnd = 3,
        Flip = 4,
        FlipEnd = 5,
        Magic1 = 6,
        Magic2 = 7,
        EggMagic = 8,
        Lose = 9,  // 失败
        Reborn = 10,  // 重生
        Win = 11 // 胜利
    }
}
