/*
 * Per-run values that GSEndless fills on Enter and Role updates through StuckState.
 */
using UnityEngine;

/// <summary>
/// 一局游戏的数据
/// </summary>
public class GameData : SingletonNoMono<GameData>
{
    public Transform Player;
    public int Atk;
    public NormalMoveFSM normalFsm;
    /// <summary>
    /// 0正常跟随，1被障碍卡住，2已推出屏幕边缘
    /// </summary>
    public int StuckState;
    public int UsingSkillId;
    public int FlyUseNum;
}
