/*
 * Sums counts per task type; an unseen type starts at 0, so two SendTaskMsg calls with 2 leave 4.
 */
using System.Collections.Generic;

/// <summary>
/// 无尽模式任务计数
/// </summary>
public class EndlessTaskManager : SingletonNoMono<EndlessTaskManager>
{
    public readonly Dictionary<EnumDataDef.EndlessTaskType, int> TaskCount = new Dictionary<EnumDataDef.EndlessTaskType, int>();

    public void SendTaskMsg(EnumDataDef.EndlessTaskType type, int count)
    {
        int old;
        TaskCount.TryGetValue(type, out old);
        TaskCount[type] = old + count;
    }
}
