/*
 * Swaps its active BossLogic by type. ActivityLogic deactivates the previous logic and gives the
 * chosen one deadLogicId for Dead, or 0 otherwise. It then calls Init before Activity.
 */
using System.Linq;

/// <summary>
/// Boss：每种EBossLogicType一个BossLogic，ActivityLogic切换当前逻辑
/// </summary>
public class MonsterBoss : ObstacleBase
{
    public int deadLogicId;

    private BossLogic[] logics;

    public new void Start()
    {
        base.Start();
        logics = new BossLogic[] { new BossLogic(), new BL_Dead() };
        ActivityLogic(EBossLogicType.Normal);
    }

    public void ActivityLogic(EBossLogicType type)
    {
        BossLogic current = mLogic as BossLogic;
        if (current != null)
        {
            current.Deactivity();
        }
        // First throws InvalidOperationException when no logic has the requested type.
        current = logics.First(l => l.pLogicType == type);
        current.SetLogicId(type == EBossLogicType.Dead ? deadLogicId : 0);
        mLogic = current;
        current.Init(this);
        current.Activity();
    }
}
